using ProtoBuf;
using System;

namespace Manager.Model
{
    /// <summary>
    /// One line of a transaction or a template. Disbursement is the line's own disbursement id,
    /// not a reference to another record.
    /// </summary>
    [ProtoContract]
    public sealed class TransactionLine
    {
        [ProtoMember(1)] public Guid? Account;
        [ProtoMember(2)] public Guid? Item;
        [ProtoMember(3)] public string Description;
        [ProtoMember(4)] public decimal Amount;
        [ProtoMember(5)] public decimal? Qty;
        [ProtoMember(6)] public decimal? Discount;
        [ProtoMember(7)] public decimal? DiscountAmount;
        [ProtoMember(8)] public decimal? Debit;
        [ProtoMember(9)] public decimal? Credit;
        [ProtoMember(10)] public Guid? TaxCode;
        [ProtoMember(11)] public Guid? TrackingCode;
        [ProtoMember(12)] public Guid? MemberAccount;
        [ProtoMember(13)] public Guid? Invoice;
        [ProtoMember(14)] public Guid? BillableExpenseCustomer;
        [ProtoMember(15)] public Guid? Disbursement;
        [ProtoMember(16)] [Obsolete("The disbursement id this line had before Upgrade160 gave it its own.")] public Guid? Obsolete_Disbursement;
        [ProtoMember(17)] public decimal? ProposedAccountAmount;

        /// <summary>
        /// True when the line refers to the key as its account, item, tax code, tracking code,
        /// member account, invoice or billable expense customer.
        /// </summary>
        public bool Contains(Guid key)
        {
            return Account == key || Item == key || TaxCode == key || TrackingCode == key
                || MemberAccount == key || Invoice == key || BillableExpenseCustomer == key;
        }
    }
}
