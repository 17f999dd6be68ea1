/*
 * Models a supplier purchase invoice that is serialized with protobuf and turned into ledger
 * transactions. GetTransactions prices each line through quantity, percentage and fixed discounts,
 * rounding and tax when amounts exclude it, then emits an entry per non-empty line. It spreads
 * positive freight-in amounts over inventory item entries in proportion to their values and
 * finally posts the negated total to the supplier or Suspense. Replace and Contains rewrite or
 * detect references to other records by key, and GetDueDate falls back to the issue date.
 */
using Manager.Globalization;
using Manager.Model.Attributes;
using Manager.Model.Enums;
using Manager.Query;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
    /// <summary>
    /// Changing Discount or DiscountType runs this script text, which clears every line's Discount
    /// and DiscountAmount.
    /// </summary>
    [ProtoContract]
    [Subscription("Discount", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    [Subscription("DiscountType", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    public sealed class PurchaseInvoice : Object, ITransaction
    {
        [ProtoMember(1)]
        public DateTime? IssueDate;

        [ProtoMember(2)]
        public String Reference;

        /// <summary>
        /// Supplier key; GetTransactions uses it as the contact only when context.Suppliers
        /// contains it, otherwise entries go to Suspense.
        /// </summary>
        [ProtoMember(3)]
        public Guid? From;

        /// <summary>
        /// May be null; Replace and Contains skip null entries, and a null array makes
        /// GetTransactions post nothing.
        /// </summary>
        [ProtoMember(4)]
        public TransactionLine[] Lines;

        [ProtoMember(5)]
        public DateTime? DueDate;

        /// <summary>
        /// When true, line amounts are taken as tax-inclusive and GetTransactions adds no tax on
        /// top of them.
        /// </summary>
        [ProtoMember(7)]
        public Boolean AmountsIncludeTax;

        [ProtoMember(8)]
        public Dictionary<Guid, String> CustomFields;

        [ProtoMember(9)]
        public String Description;

        [ProtoMember(11)]
        public Decimal ConversionBalance;

        [ProtoMember(12)]
        public String PurchaseOrderNumber;

        [ProtoMember(13)]
        public Guid? InventoryLocation;

        [ProtoMember(14)]
        public Boolean Discount;

        [ProtoMember(15)]
        public DiscountType DiscountType;

        [ProtoMember(6)]
        public String Obsolete_Notes;

        [ProtoMember(16)]
        public Boolean CustomTheme;

        [ProtoMember(17)]
        public Guid? Theme;

        public override String ToString()
        {
            if (this.Key == Guid.Empty)
            {
                return Strings.NewPurchaseInvoice;
            }

            return (Strings.PurchaseInvoice + " " + this.Reference).Trim();
        }

        /// <summary>
        /// Null only when both DueDate and IssueDate are null; without a due date the invoice is
        /// due on its issue date.
        /// </summary>
        public DateTime? GetDueDate()
        {
            return this.DueDate ?? this.IssueDate;
        }

        /// <summary>
        /// Only line Item keys are rewritten; From, InventoryLocation and custom fields keep their
        /// keys. Returns true if at least one line changed.
        /// </summary>
        public override Boolean Replace(Guid oldKey, Guid newKey)
        {
            Boolean updated = false;

            if (this.Lines != null)
            {
                foreach (TransactionLine line in this.Lines)
                {
                    if (line != null && line.Item == oldKey)
                    {
                        line.Item = newKey;
                        updated = true;
                    }
                }
            }

            return updated;
        }

        public override Boolean Contains(Guid key)
        {
            if (this.From == key)
            {
                return true;
            }

            if (this.InventoryLocation == key)
            {
                return true;
            }

            if (this.Lines != null)
            {
                foreach (TransactionLine line in this.Lines)
                {
                    if (line != null && line.Contains(key))
                    {
                        return true;
                    }
                }
            }

            // A custom field keyed by this Guid counts as a reference only when its stored value
            // is non-blank.
            if (this.CustomFields != null && this.CustomFields.ContainsKey(key))
            {
                if (!string.IsNullOrWhiteSpace(this.CustomFields[key]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Explicit interface member, reachable only through an ITransaction reference; it returns
        /// null rather than an empty array when there is nothing to post.
        /// </summary>
        Manager.Query.Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            // Without an issue date there is no posting date, so the invoice produces no entries.
            if (this.IssueDate == null)
            {
                return null;
            }

            if (this.Lines == null)
            {
                return null;
            }

            // Starts from the base currency and its decimal places; a known supplier with its own
            // currency overrides both below.
            Guid? currency = context.BaseCurrency;
            Int32 decimalDigits = Manager.Model.Master.Currencies.GetDecimalDigits(currency);

            // Fallback used when From is null or not in context.Suppliers, so the balancing entry
            // still has an account and a name.
            Guid contact = ChartOfAccounts.Suspense;
            String contactName = Strings.Suspense;

            if (this.From.HasValue && context.Suppliers.ContainsKey(this.From.Value))
            {
                contact = this.From.Value;
                contactName = context.Suppliers[this.From.Value].Name;

                // The supplier currency is consulted only when a base currency exists; with none,
                // currency stays null, and a supplier with no Currency keeps the base.
                if (currency.HasValue)
                {
                    currency = context.Suppliers[this.From.Value].Currency ?? currency.Value;
                    decimalDigits = Manager.Model.Master.Currencies.GetDecimalDigits(currency);
                }
            }

            List<Manager.Query.Transaction> result = new List<Manager.Query.Transaction>();

            // With goods receipts enabled, entries carry From as their InventoryLocation; without
            // them, the invoice's own InventoryLocation is used.
            var invoiceLocation = this.From;

            if (!context.GoodsReceipts)
            {
                invoiceLocation = this.InventoryLocation;
            }

            Decimal total = 0;

            foreach (TransactionLine line in this.Lines)
            {
                String description = String.IsNullOrWhiteSpace(line.Description) ? this.Description : line.Description;
                Decimal amount = line.Amount;

                if (line.Qty.HasValue)
                {
                    amount *= line.Qty.Value;
                }

                // The percentage discount applies after quantity: Qty 2 at 100 with 10% gives (200
                // / 100) × 90 = 180.
                if (amount != 0 && line.Discount.HasValue && line.Discount.Value != 0)
                {
                    amount = (amount / 100) * (100 - line.Discount.Value);
                }

                // A fixed DiscountAmount comes off after the percentage, so 180 less 5 gives 175.
                if (line.DiscountAmount.HasValue)
                {
                    amount -= line.DiscountAmount.Value;
                }

                // Rounding to the currency happens before tax, so tax is computed on the rounded
                // net amount.
                amount = context.Round(amount, currency);

                // Tax is added only for exclusive amounts and a tax code the context knows; an
                // unknown code adds nothing.
                if (!this.AmountsIncludeTax && line.TaxCode.HasValue && context.TaxCodes.ContainsKey(line.TaxCode.Value))
                {
                    amount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(amount, decimalDigits, false).Sum(x => x.Amount);
                }

                total += amount;

                // A line with zero amount and no or zero quantity posts nothing; a zero amount
                // with a quantity still posts, carrying its Qty.
                if (amount == 0 && (line.Qty ?? 0) == 0)
                {
                    continue;
                }

                // An item overrides the line's Account with the item's purchase account; with
                // neither, the line goes to Suspense.
                Guid account = line.Account ?? ChartOfAccounts.Suspense;

                if (line.Item.HasValue)
                {
                    account = context.GetPurchaseAccountFromItem(line.Item.Value);
                }

                Manager.Query.Transaction transaction = new Manager.Query.Transaction
                {
                    Account = account,
                    BillableExpenseCustomer = line.BillableExpenseCustomer,
                    Contact = contactName,
                    Date = this.IssueDate.Value,
                    Description = description,
                    Disbursement = line.Disbursement,
                    TransactionAmount = amount,
                    Type = TransactionType.PurchaseInvoice,
                    Key = this.Key,
                    Qty = line.Qty,
                    Tax = line.TaxCode,
                    InventoryLocation = invoiceLocation,
                    MemberAccount = line.MemberAccount,
                    TrackingCode = line.TrackingCode,
                    TransactionCurrency = currency,
                    Reference = this.Reference,
                    ProposedAccountAmount = line.ProposedAccountAmount,
                };

                result.Add(transaction);

            }

            // Each positive freight-in entry is redistributed onto inventory item entries in
            // proportion to their amounts, then removed.
            Manager.Query.Transaction[] freightIns = result.Where(x => x.Account == Manager.Model.Master.InBuiltInventoryItems.FreightIn && x.TransactionAmount > 0).ToArray();

            foreach (Manager.Query.Transaction freightIn in freightIns)
            {
                // Recomputed for each freight-in, so allocations added for an earlier freight-in,
                // which post to item accounts, count as item amounts for the next.
                Manager.Query.Transaction[] items = result.Where(x => context.InventoryItems.ContainsKey(x.Account) && x.TransactionAmount > 0).ToArray();

                // With no positive inventory item entries, the freight-in entry stays as posted.
                if (items.Any())
                {
                    Decimal totalItems = items.Sum(x => x.TransactionAmount);

                    foreach (Manager.Query.Transaction item in items)
                    {
                        Decimal balance = 0;
                        // The item equal to the remaining totalItems takes all leftover freight,
                        // so rounding residue lands on it and the shares sum exactly. Example at 2
                        // digits: freight 10 over items 30 and 70; the first gets Round(30 ×
                        // 10/100) = 3.00, leaving freight 7 and total 70; the second equals 70 and
                        // gets 7.
                        if (item.TransactionAmount == totalItems)
                        {
                            balance = freightIn.TransactionAmount;
                        }
                        else
                        {
                            balance = Math.Round(item.TransactionAmount * (freightIn.TransactionAmount / totalItems), decimalDigits);
                        }

                        // Both remainders shrink together, so the next share is based on what is
                        // still unallocated.
                        freightIn.TransactionAmount -= balance;
                        totalItems -= item.TransactionAmount;

                        Manager.Query.Transaction freight = new Manager.Query.Transaction
                        {
                            Account = item.Account,
                            Contact = contactName,
                            Date = this.IssueDate.Value,
                            Description = Strings.FreightIn,
                            TransactionAmount = balance,
                            Type = TransactionType.PurchaseInvoice,
                            Key = this.Key,
                            Tax = freightIn.Tax,
                            TrackingCode = freightIn.TrackingCode,
                            TransactionCurrency = currency,
                            Reference = this.Reference,
                        };

                        result.Add(freight);
                    }

                    result.Remove(freightIn);
                }
            }

            // Balancing entry: the negated total goes to the supplier or Suspense and alone
            // carries Invoice = Key; lines totaling 175 post −175 here. Freight redistribution
            // moves amounts between entries without changing the total.
            result.Add(new Manager.Query.Transaction
            {
                Account = contact,
                Invoice = this.Key,
                Reference = this.Reference,
                Contact = contactName,
                Key = this.Key,
                Type = TransactionType.PurchaseInvoice,
                Date = this.IssueDate.Value,
                Description = this.Description,
                TransactionAmount = total * -1,
                TransactionCurrency = currency
            });

            return result.ToArray();
        }
    }
}
