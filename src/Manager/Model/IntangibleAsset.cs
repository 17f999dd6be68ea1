/*
 * Protobuf-serialized intangible asset: a name, an optional control account, and starting cost and
 * accumulated amortization, plus three Obsolete_ fields. Member numbers fix where each value sits
 * in stored data.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class IntangibleAsset : Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public Guid? ControlAccount;
        [ProtoMember(3)] public decimal StartingBalanceCost;
        [ProtoMember(4)] public decimal StartingBalanceAccumulatedAmortization;
        [ProtoMember(5)] public bool Obsolete_HasStartingBalance;
        [ProtoMember(6)] public decimal Obsolete_StartingBalanceCost;
        [ProtoMember(7)] public decimal Obsolete_StartingBalanceAccumulatedAmortization;
    }
}
