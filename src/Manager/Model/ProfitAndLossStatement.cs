/*
 * Protobuf record with a single IncomeStatementType field at tag 1.
 */
using ProtoBuf;
using Manager.Model.Obsolete.Obsolete18;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatement : Object
    {
        [ProtoMember(1)] public IncomeStatementType Obsolete_Type;
    }
}
