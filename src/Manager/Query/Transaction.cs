/*
 * A flat, mutable record of one ledger posting, shared across queries. Documents such as cash
 * payments create these with a transaction amount and currency. In the disbursement list they then
 * pass through the context's sanitizing, tax-splitting and account-amount steps before
 * AccountAmount is read. Fields a source does not set keep their defaults.
 */
using Manager.Model;
using Manager.Model.Enums;
using Manager.Utilities;

using System;
using System.Collections.Generic;

namespace Manager.Query
{
    public sealed class Transaction
    {
        /// <summary>
        /// The transaction key that was used to create this transaction
        /// </summary>
        public Guid? Key;
        public TransactionType? Type;
        public string Reference;
        public DateTime Date;
        public string Description;
        public string EquityDescription;
        public string Contact;
        public bool IsCashTransaction;
        public bool IsPrimary;

        public decimal BaseAmount;
        public decimal BaseTaxAmount;
        /// <summary>
        /// Signed: in a cash payment, line postings carry their gross amounts and the cash-account
        /// posting carries the negated total.
        /// </summary>
        public decimal TransactionAmount;
        public Guid? TransactionCurrency;
        public decimal AccountAmount;
        public Guid? AccountCurrency;
        /// <summary>
        /// Null when the source line had no quantity.
        /// </summary>
        public decimal? Qty;

        public decimal[] TransactionTaxAmounts;
        public bool IsTaxTransaction;
        public Guid? Item;
        public Guid Account;
        public Guid? Tax;
        /// <summary>
        /// Tracking codes are used to track profitability reporting
        /// </summary>
        public Guid? TrackingCode;
        public Guid? InventoryLocation;

        public Dictionary<Guid, string> CustomFields;
        public string TaxComponent;
        public Guid? Invoice;
        public Guid? MemberAccount;
        public Guid? BillableExpenseCustomer;
        public Guid? WithholdingTaxCustomer;

        public Guid? BillableTimeSalesInvoice;
        public Guid? BillableTimeCustomer;
        public Guid? BillableExpenseSalesInvoice;
        public Guid? DepreciatedFixedAsset;
        public Guid? AmortizedIntangibleAsset;
        public decimal? InventoryItemSalePrice;

        /// <summary>
        /// Set on postings tied to a billable expense; the disbursement list keeps only postings
        /// where it has a value.
        /// </summary>
        public Guid? Disbursement;

        public bool IsOpeningBalance;
        public bool IsAutomaticEntry;
        public bool IntraAccountTransaction;

        public decimal? ProposedAccountAmount;
    }
}
