/*
 * Protobuf record of an account with an optional code, a name, an optional tax code, a category
 * and a starting balance, plus three optional Guid fields whose names match the group classes of
 * this namespace; Serialization maps a fixed id to it.
 */
using ProtoBuf;
using System;
using Manager.Model.Enums;

namespace Manager.Model.Obsolete.Obsolete18
{
    [ProtoContract]
    public sealed class ControlAccount : Object
    {
        [ProtoMember(1)] public int? Code;
        [ProtoMember(2)] public string Name;
        [ProtoMember(3)] public Guid? TaxCode;
        [ProtoMember(4)] public ChartOfAccountsCategory? Category;
        [ProtoMember(5)] public bool HasStartingBalance;
        [ProtoMember(6)] public decimal StartingBalance;
        [ProtoMember(7)] public StartingBalanceType StartingBalanceType;
        [ProtoMember(8)] public Guid? MultiStepIncomeStatementGroup;
        [ProtoMember(9)] public Guid? ClassifiedBalanceSheetAssetGroup;
        [ProtoMember(10)] public Guid? ClassifiedBalanceSheetLiabilityGroup;
    }
}
