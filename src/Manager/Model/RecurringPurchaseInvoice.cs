/*
 * Protobuf-serialized template for a purchase invoice that repeats on a period schedule, holding
 * supplier, lines, discount, theme, due-day and custom field settings. Subscription attributes
 * attach JavaScript snippets keyed by property name. The Supplier script copies the supplier's
 * billing address, or an empty string when it has none. The Discount and DiscountType scripts
 * clear every line's discount and discount amount. Contains reports whether this record refers to
 * a given key.
 */
using Manager.Globalization;
using Manager.Model.Attributes;
using Manager.Model.Enums;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    [Subscription("Supplier", "if (!data) return; self.BillingAddress(data.BillingAddress || '');")]
    [Subscription("Discount", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    [Subscription("DiscountType", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    public sealed class RecurringPurchaseInvoice : Model.Object
    {
        [ProtoMember(1)] public Guid? Supplier;
        [ProtoMember(2)] public Model.TransactionLine[] Lines;
        [ProtoMember(3)] public Boolean AmountsIncludeTax;
        [ProtoMember(4)] public String Description;
        [ProtoMember(5)] public string Obsolete_Notes;
        [ProtoMember(6)] public Guid? HtmlTheme;
        [ProtoMember(7)] public Period PeriodType;
        [ProtoMember(8)] public int? PeriodNumber;
        [ProtoMember(9)] public DateTime? NextInvoice;
        [ProtoMember(10)] public int? DueDateDays;
        [ProtoMember(11)] public System.Collections.Generic.Dictionary<Guid, string> CustomFields;
        [ProtoMember(12)] public bool Discount;
        [ProtoMember(13)] public DiscountType DiscountType;
        [ProtoMember(14)] public bool CustomTheme;
        [ProtoMember(15)] public Guid? Theme;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewRecurringPurchaseInvoice;
            return Strings.RecurringPurchaseInvoice;
        }

        /// <summary>
        /// Matches when Supplier equals key, when any non-null line's own Contains matches, or when
        /// CustomFields has key with a non-blank value. A custom field entry with a blank value
        /// does not count as a reference.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (this.Supplier == key)
                return true;
            if (Lines != null)
                foreach (var t in Lines)
                    if (t != null && t.Contains(key))
                        return true;
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            return false;
        }
    }
}
