/*
 * Protobuf-serialized cash account. Currency and ControlAccount are optional keys, and
 * StartingBalance sits beside two Obsolete_ fields under fixed member numbers.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CashAccount : Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public Guid? Currency;
        [ProtoMember(3)] public Guid? ControlAccount;
        [ProtoMember(4)] public decimal StartingBalance;
        [ProtoMember(5)] public bool Obsolete_HasStartingBalance;
        [ProtoMember(6)] public decimal Obsolete_StartingBalance;
    }
}
