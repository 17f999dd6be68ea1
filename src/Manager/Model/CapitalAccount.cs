/*
 * Protobuf-serialized record of a name and a starting balance with its StartingBalanceType, plus
 * two Obsolete_ fields; the member numbers fix the stored layout.
 */
using ProtoBuf;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CapitalAccount : Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public decimal StartingBalance;
        [ProtoMember(3)] public StartingBalanceType StartingBalanceType;
        [ProtoMember(4)] public bool Obsolete_HasStartingBalance;
        [ProtoMember(5)] public decimal Obsolete_StartingBalance;
    }
}
