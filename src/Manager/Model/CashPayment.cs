/*
 * Models a cash payment as a protobuf-serialized record and turns it into ledger transactions.
 * GetTransactions builds one transaction per line that has a non-zero amount or a quantity. Each
 * amount is scaled by quantity, rounded in the cash account's currency and, when amounts exclude
 * tax, grossed up by the line's tax code. It then adds a balancing transaction on the cash account
 * for the negated total. Contains and Replace let callers find and rewrite references to other
 * objects by key.
 */
namespace Manager.Model
{
    using Manager.Globalization;
    using Manager.Model.Enums;
    using Manager.Query;

    using ProtoBuf;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    [ProtoContract] public sealed class CashPayment : Object, ITransaction
    {
        [ProtoMember(1)] public DateTime? Date;
        [ProtoMember(2)] public Guid? CashAccount;
        [ProtoMember(3)] public string Description;
        [ProtoMember(4)]
        public TransactionLine[] Lines;
        [ProtoMember(5)] public string Reference;
        [ProtoMember(6)] public string Payee;
        [ProtoMember(7)] public Dictionary<Guid, string> CustomFields;

        [ProtoMember(13)]
        public Guid? InventoryLocation;

        [ProtoMember(15)] public bool AmountsIncludeTax;

        [ProtoMember(16)] public bool CustomTheme;
        [ProtoMember(17)] public Guid? Theme;

        [ProtoMember(14)] internal Model.Obsolete.Obsolete33.Payment Obsolete_Payment;
        [ProtoMember(9)] public string Obsolete_Notes;

        public override string ToString()
        {
            // A Key of Guid.Empty marks a payment not yet saved, which is shown with the
            // new-transaction label.
            return Key == Guid.Empty
                ? Strings.NewCashTransaction
                : Strings.Cash_payment;
        }

        public override bool Replace(Guid oldKey, Guid newKey)
        {
            var result = false;

            if (this.Lines != null)
            {
                foreach (var line in this.Lines)
                {
                    if (line == null) continue;
                    // Only line item references are rewritten; accounts, tax codes and other
                    // fields keep their old keys.
                    if (line.Item.HasValue && line.Item == oldKey)
                    {
                        line.Item = newKey;
                        result = true;
                    }
                }
            }

            return result;
        }

        public override bool Contains(Guid key)
        {
            // The lifted comparison with a null CashAccount or InventoryLocation is false, so
            // unset fields never match.
            if (this.CashAccount == key)
            {
                return true;
            }

            if (this.InventoryLocation == key)
            {
                return true;
            }

            if (this.Lines != null)
            {
                foreach (var line in this.Lines)
                {
                    if (line != null && line.Contains(key))
                    {
                        return true;
                    }
                }
            }

            // A custom field counts only when its stored value is not blank, so an empty value
            // does not tie the payment to that field.
            if (this.CustomFields?.ContainsKey(key) == true && !string.IsNullOrWhiteSpace(this.CustomFields[key])) return true;

            return false;
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an ITransaction
        /// reference.
        /// </summary>
        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            // Without a date or lines nothing is posted, not even the cash-account side.
            if (!this.Date.HasValue) return new Transaction[0];
            if (this.Lines == null) return new Transaction[0];

            var description = this.Description;

            Guid? currency = null;
            // An unset or unknown cash account leaves currency null, and that null is passed on as
            // is to the digit lookup and to rounding.
            if (this.CashAccount.HasValue && context.CashAccounts.ContainsKey(this.CashAccount.Value))
            {
                currency = context.CashAccounts[this.CashAccount.Value].Currency;
            }
            var digits = Master.Currencies.GetDecimalDigits(currency);

            var transactionAmount = 0m;
            var results = new System.Collections.Generic.List<Transaction>();

            foreach (var line in this.Lines)
            {
                if (line == null) continue;
                // A line description with non-blank text wins; otherwise the payment's description
                // is used.
                var borrow = !string.IsNullOrWhiteSpace(line.Description) ? line.Description : description;

                var amount = line.Amount;

                // If multiplying by quantity overflows, the exception is swallowed before
                // assignment and the unscaled amount is kept; otherwise 12.50 with Qty 4 becomes
                // 50.00.
                try
                {
                    if (line.Qty.HasValue) amount *= line.Qty.Value;
                }
                catch (OverflowException) { }

                // Rounding comes before tax, so tax is computed on the rounded net amount.
                amount = context.Round(amount, currency);

                // When entered amounts exclude tax, the tax code's calculated amounts are added to
                // give the gross line amount. For example, 100 net whose tax code returns
                // components of 6 and 4 becomes 110. Unknown tax codes add nothing.
                if (!this.AmountsIncludeTax && line.TaxCode.HasValue
                    && context.TaxCodes.ContainsKey(line.TaxCode.Value))
                {
                    amount += context.TaxCodes[line.TaxCode.Value]
                        .CalculateTaxAmounts(amount, digits, false).Sum(x => x.Amount);
                }

                transactionAmount += amount;

                // A line is dropped only when both its amount and its quantity are zero or absent.
                // A zero-amount line that has a quantity is still posted.
                if (amount == 0m && (line.Qty ?? 0m) == 0)
                {
                    continue;
                }

                // A missing account falls back to Suspense, but an item on the line overrides any
                // account with that item's purchase account from the context.
                var account = line.Account ?? ChartOfAccounts.Suspense;

                if (line.Item.HasValue)
                {
                    account = context.GetPurchaseAccountFromItem(line.Item.Value);
                }

                var transaction = new Transaction
                {
                    Account = account,
                    BillableExpenseCustomer = line.BillableExpenseCustomer,
                    Invoice = line.Invoice,
                    Qty = line.Qty,
                    Date = this.Date.Value,
                    Contact = this.Payee,
                    Reference = this.Reference,
                    Description = borrow,
                    Tax = line.TaxCode,
                    Type = TransactionType.CashPayment,
                    Key = Key,
                    TransactionAmount = amount,
                    TransactionCurrency = currency,
                    TrackingCode = line.TrackingCode,
                    MemberAccount = line.MemberAccount,
                    Disbursement = line.Disbursement,
                    IsCashTransaction = true,
                    InventoryLocation = this.InventoryLocation,
                    ProposedAccountAmount = line.ProposedAccountAmount
                };

                results.Add(transaction);
            }

            // The balancing entry posts the negated sum of all line amounts to the cash account,
            // or to Suspense. Skipped lines have zero amount, so the set sums to zero; for
            // example, lines of 50 and 110 give -160.
            var primaryTransaction = new Transaction
            {
                Date = this.Date.Value,
                Reference = this.Reference,
                Description = this.Description,
                Type = TransactionType.CashPayment,
                Key = Key,
                Account = this.CashAccount ?? ChartOfAccounts.Suspense,
                Contact = this.Payee,
                TransactionAmount = transactionAmount * -1,
                TransactionCurrency = currency,
                IsCashTransaction = true
            };

            results.Add(primaryTransaction);

            return results.ToArray();
        }
    }
}
