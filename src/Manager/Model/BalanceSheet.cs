/*
 * Protobuf-serialized record with one field stored as member 1.
 */
using ProtoBuf;
using Manager.Model.Obsolete.Obsolete18;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BalanceSheet : Object
    {
        [ProtoMember(1)] public BalanceSheetType Obsolete_Type;
    }
}
