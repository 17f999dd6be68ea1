/*
 * protobuf-net contract holding one flag per settings area, each under a fixed tag; a flag whose
 * tag is missing from stored data reads as false. Obsolete_OpeningBalances and OpeningBalances are
 * separate members under tags 20 and 29, so setting one never sets the other.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete15
{
    [ProtoContract]
    public sealed class Settings : Object
    {
        [ProtoMember(1)]
        public bool SalesInvoiceItems;

        [ProtoMember(2)]
        public bool TaxCodes;

        [ProtoMember(3)]
        public bool BusinessLogo;

        [ProtoMember(4)]
        public bool PurchaseInvoiceItems;

        [ProtoMember(5)]
        public bool CurrencyPrefixSuffix;

        [ProtoMember(6)]
        public bool WindowFacedEnvelope;

        [ProtoMember(7)]
        public bool CapitalAccounts;

        [ProtoMember(8)]
        public bool EmailSettings;

        [ProtoMember(9)]
        public bool SalesQuoteTemplate;

        [ProtoMember(10)]
        public bool SalesInvoiceTemplate;

        [ProtoMember(11)]
        public bool PurchaseOrderTemplate;

        /// <summary>
        /// Tag 12 is skipped: tag 13 follows 11 here.
        /// </summary>
        [ProtoMember(13)]
        public bool BusinessDetails;

        [ProtoMember(14)]
        public bool CustomFields;

        [ProtoMember(15)]
        public bool TrackingCodes;

        [ProtoMember(16)]
        public bool ClassifiedBalanceSheet;

        [ProtoMember(17)]
        public bool PaymentAdviceCutaway;

        [ProtoMember(18)]
        public bool ExchangeRates;

        [ProtoMember(19)]
        public bool BaseCurrency;

        /// <summary>
        /// Under tag 20, apart from OpeningBalances at tag 29; stored data sets each only from its
        /// own tag.
        /// </summary>
        [ProtoMember(20)]
        public bool Obsolete_OpeningBalances;

        [ProtoMember(21)]
        public bool HtmlThemes;

        [ProtoMember(22)]
        public bool ExpenseClaimPayers;

        [ProtoMember(23)]
        public bool MultiStepIncomeStatement;

        /// <summary>
        /// Tag 24 is skipped, so tags run 23 then 25.
        /// </summary>
        [ProtoMember(25)]
        public bool EmailTemplates;

        [ProtoMember(26)]
        public bool RecurringSalesInvoices;

        [ProtoMember(27)]
        public bool PayslipItems;

        [ProtoMember(28)]
        public bool LockDate;

        [ProtoMember(29)]
        public bool OpeningBalances;

        [ProtoMember(30)]
        public bool ViewTemplates;

        [ProtoMember(31)]
        public bool AutomaticCreditAllocations;

        [ProtoMember(32)]
        public bool InventoryKits;

        /// <summary>
        /// Highest tag in this class is 33; a new flag needs a tag number not already used above.
        /// </summary>
        [ProtoMember(33)]
        public bool BankRules;
    }
}
