/*
 * protobuf-net contract for a ledger account: name, category, optional code, tax code and
 * currency, a starting balance with its type, and optional report group Guids. Stored data is
 * matched only by tag, so the order of declaration has no effect on reading.
 */
using ProtoBuf;
using System;
using Manager.Model.Enums;

namespace Manager.Model.Obsolete.Obsolete18
{
    /// <summary>
    /// Tags 3 and 5 are those of the first stored accounts and keep their members.
    /// </summary>
    [ProtoContract]
    public sealed class GeneralLedgerAccount : Object
    {
        [ProtoMember(3)]
        public string Name;

        [ProtoMember(5)]
        public ChartOfAccountsCategory Category;

        /// <summary>
        /// These nullable members stay null when their tag is absent from stored data.
        /// </summary>
        [ProtoMember(1)] public int? Code;
        [ProtoMember(2)] public Guid? TaxCode;
        [ProtoMember(4)] public Guid? Currency;
        [ProtoMember(6)] public bool HasStartingBalance;
        [ProtoMember(7)] public decimal StartingBalance;
        [ProtoMember(8)] public StartingBalanceType StartingBalanceType;
        [ProtoMember(9)] public Guid? MultiStepIncomeStatementGroup;
        [ProtoMember(10)] public Guid? ClassifiedBalanceSheetAssetGroup;
        [ProtoMember(11)] public Guid? ClassifiedBalanceSheetLiabilityGroup;
    }
}
