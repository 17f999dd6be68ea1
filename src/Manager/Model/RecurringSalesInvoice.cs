using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
    /// <summary>
    /// Recurring Sales Invoice
    /// </summary>
	[ProtoContract]
	[Attributes.Subscription("To", "if (!data) return; self.BillingAddress(data.BillingAddress || '');")]
	[Attributes.Subscription("Discount", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
	[Attributes.Subscription("DiscountType", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
	public sealed class RecurringSalesInvoice : Model.Object
    {
        /// <summary>
        /// Customer
        /// </summary>
		[ProtoMember(1)]
        public Guid? To;
        /// <summary>
        /// Address on the sales invoice
        /// </summary>
		[ProtoMember(2)]
        public string BillingAddress;
        /// <summary>
        /// The transaction lines
        /// </summary>
		[ProtoMember(3)]
        public TransactionLine[] Lines;
        /// <summary>
        /// True if amounts include tax
        /// </summary>
		[ProtoMember(4)]
        public bool AmountsIncludeTax;
        /// <summary>
        /// Invoice summary
        /// </summary>
		[ProtoMember(5)]
        public string InvoiceSummary;
        /// <summary>
        /// Notes (obsolete)
        /// </summary>
		[ProtoMember(6)]
        public string Obsolete_Notes;
        /// <summary>
        /// HTML Theme
        /// </summary>
		[ProtoMember(7)]
        public Guid? HtmlTheme;
        /// <summary>
        /// True if total or payable is marked as rounded (obsolete)
        /// </summary>
		[ProtoMember(8)]
        public bool Obsolete_TotalRounded;
        /// <summary>
        /// Period type
        /// </summary>
		[ProtoMember(9)]
        public Enums.Period PeriodType;
        /// <summary>
        /// Period number
        /// </summary>
		[ProtoMember(10)]
        public int? PeriodNumber;
        /// <summary>
        /// Date of the next invoice
        /// </summary>
		[ProtoMember(11)]
        public DateTime? NextInvoice;
        /// <summary>
        /// Rounding method
        /// </summary>
		[ProtoMember(12)]
        public Enums.RoundingMethod RoundingMethod;
        /// <summary>
        /// Number of days until the invoice is due
        /// </summary>
		[ProtoMember(13)]
        public int? DueDateDays;
        /// <summary>
        /// Late payment fees
        /// </summary>
		[ProtoMember(14)]
        public Enums.LatePaymentFees LatePaymentFees;
        /// <summary>
        /// Late payment fees applicable as a percentage
        /// </summary>
		[ProtoMember(15)]
        public decimal? LatePaymentFeesPercentage;
        /// <summary>
        /// True if total or payable is to be rounded
        /// </summary>
		[ProtoMember(16)]
        public bool Rounding;
        /// <summary>
        /// Custom fields
        /// </summary>
		[ProtoMember(17)]
        public Dictionary<Guid, string> CustomFields;
        /// <summary>
        /// True if discounts are applicable
        /// </summary>
		[ProtoMember(18)]
        public bool Discount;
        /// <summary>
        /// Type of discount
        /// </summary>
		[ProtoMember(19)]
        public Enums.DiscountType DiscountType;
        /// <summary>
        /// Tax deducted at source (withholding tax)
        /// </summary>
		[ProtoMember(20)]
        public decimal? TdsRate;
        /// <summary>
        /// Tax deducted at source is applicable per line or on total
        /// </summary>
		[ProtoMember(21)]
        public Enums.WithholdingTaxType WithholdingTaxType;
        /// <summary>
        /// Tax deducted at source total
        /// </summary>
		[ProtoMember(22)]
        public decimal? WithholdingTaxAmount;
        /// <summary>
        /// True if Tax deducted at source is applicable
        /// </summary>
		[ProtoMember(23)]
        public bool WithholdingTax;
        /// <summary>
        /// Whether to use a custom theme
        /// </summary>
		[ProtoMember(24)]
        public bool CustomTheme;
        /// <summary>
        /// Theme id if using custom themes
        /// </summary>
		[ProtoMember(25)]
        public Guid? Theme;
        /// <summary>
        /// Returns a suitable string to refer to this record as text
        /// </summary>
        /// <returns></returns>
		public override string ToString()
        {
            // While Key is still Guid.Empty the record gets the "new" label. Any other key gets
            // one fixed label that holds no customer or date, so every stored recurring sales
            // invoice reads the same as text.
            if (Key == Guid.Empty)
                return Globalization.Strings.NewRecurringSalesInvoice;
            return Globalization.Strings.RecurringSalesInvoice;
        }
        /// <summary>
        /// Returns true if the record refers to the given key
        /// </summary>
        /// <param name="key">Key of the resource</param>
        /// <returns>True if the record refers to the given key</returns>
		public override bool Contains(Guid key)
        {
            // To is nullable, so a record with no customer never matches here, whatever key is
            // passed.
            if (To == key)
                return true;
            // Lines and individual entries in it may be null and are skipped. Each remaining line
            // decides for itself through its own Contains, and the first match ends the search.
            if (Lines != null)
                foreach (var i in Lines)
                    if (i != null && i.Contains(key))
                        return true;
            // A custom field counts as a reference only when its value has visible text. An entry
            // that is present but empty or whitespace does not make the record refer to that key.
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            // Only the customer, the lines and filled custom fields are checked; no other field of
            // this record is compared with the key.
            return false;
        }
    }
}
