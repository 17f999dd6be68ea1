/*
 * Protobuf record of an optional date and an array of TransactionLine entries.
 */
using ProtoBuf;
using System;

namespace Manager.Model.Obsolete.Obsolete33
{
    [ProtoContract]
    public sealed class Payment : Object
    {
        [ProtoMember(1)] public DateTime? Date;
        [ProtoMember(2)] public TransactionLine[] Lines;
    }
}
