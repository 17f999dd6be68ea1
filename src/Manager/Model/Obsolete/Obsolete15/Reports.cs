/*
 * protobuf-net contract holding one flag per report, each under a fixed tag. A tag absent from
 * stored data leaves its flag false, and a stored tag with no member here is read into no field of
 * this class. The tag numbers, not the field names or order, tie each flag to its stored value.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete15
{
    [ProtoContract]
    public sealed class Reports : Object
    {
        /// <summary>
        /// Numbering starts at 1 and skips 2, so a stored tag 2 lands in no flag here.
        /// </summary>
        [ProtoMember(1)]
        public bool GeneralLedgerSummary;

        [ProtoMember(3)]
        public bool AgedReceivables;

        [ProtoMember(4)]
        public bool AgedPayables;

        [ProtoMember(5)]
        public bool TaxAudit;

        [ProtoMember(6)]
        public bool TaxSummary;

        [ProtoMember(7)]
        public bool GeneralLedgerTransactions;

        [ProtoMember(8)]
        public bool CapitalAccountsSummary;

        [ProtoMember(9)]
        public bool TrialBalance;

        [ProtoMember(10)]
        public bool RemittanceAdvices;

        [ProtoMember(11)]
        public bool InventoryProfitMargin;

        [ProtoMember(12)]
        public bool InventoryValueMovement;

        [ProtoMember(13)]
        public bool StatementOfChangesInEquity;

        [ProtoMember(14)]
        public bool FixedAssetSummary;

        [ProtoMember(15)]
        public bool CashSummary;

        [ProtoMember(16)]
        public bool CustomerStatements;

        [ProtoMember(17)]
        public bool InventoryQuantityMovement;

        [ProtoMember(18)]
        public bool TaxTransactions;

        [ProtoMember(19)]
        public bool TaxReconciliation;

        /// <summary>
        /// Tags jump from 19 to 40; tags 20 to 39 have no flag in this class.
        /// </summary>
        [ProtoMember(40)]
        public bool WorkInProgressReport;

        [ProtoMember(41)]
        public bool OpeningBalancesReport;

        [ProtoMember(42)]
        public bool PayslipSummary;

        [ProtoMember(43)]
        public bool PayslipDeductionsSummary;

        [ProtoMember(44)]
        public bool PayslipContributionsSummary;

        [ProtoMember(45)]
        public bool ExpenseClaimsSummary;
    }
}
