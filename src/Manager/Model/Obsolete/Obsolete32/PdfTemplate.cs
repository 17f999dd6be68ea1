/*
 * Protobuf record holding one Guid; its type id is Serialization.PdfTemplate.
 */
using ProtoBuf;
using System;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class PdfTemplate : Object
    {
        [ProtoMember(1)] public Guid Value;
    }
}
