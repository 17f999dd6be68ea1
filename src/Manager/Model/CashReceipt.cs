/*
 * Stores a cash receipt and turns it into ledger transactions. Contains reports whether the
 * receipt refers to a key through its cash account, inventory location, lines or non-blank custom
 * fields. GetTransactions walks the lines and emits one negated entry per kept line while summing
 * every line amount. It then adds a final cash account entry for that sum, so the emitted amounts
 * net to zero. The context supplies cash account currencies, rounding, tax codes and the
 * item-to-sales-account mapping.
 */
using Manager.Globalization;
using Manager.Model.Enums;
using Manager.Model.Master;
using Manager.Query;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CashReceipt : Object, ITransaction
    {

        [ProtoMember(1)]
        public DateTime? Date;

        [ProtoMember(2)]
        public Guid? CashAccount;

        [ProtoMember(3)]
        public string Description;

        [ProtoMember(4)]
        public TransactionLine[] Lines;

        [ProtoMember(5)]
        public string Reference;

        [ProtoMember(6)]
        public string Payer;

        [ProtoMember(8)]
        public Dictionary<Guid, string> CustomFields;

        [ProtoMember(14)]
        public Guid? InventoryLocation;

        [ProtoMember(16)]
        public bool AmountsIncludeTax;

        [ProtoMember(17)]
        public bool CustomTheme;

        [ProtoMember(18)]
        public Guid? Theme;



        [ProtoMember(15)]
        internal Manager.Model.Obsolete.Obsolete33.Receipt Obsolete_Receipt;

        [ProtoMember(10)]
        public string Obsolete_Notes;


        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewCashTransaction;
            return Strings.Cash_receipt;
        }

        /// <summary>
        /// Null lines are skipped, and each remaining line decides through its own Contains.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (CashAccount == key)
                return true;
            if (InventoryLocation == key)
                return true;
            if (Lines != null)
            {
                foreach (var i in Lines)
                {
                    if (i != null && i.Contains(key))
                        return true;
                }
            }
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            return false;
        }

        /// <summary>
        /// Returns no transactions when Date is missing or Lines is null, so an incomplete receipt
        /// posts nothing.
        /// </summary>
        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            if (!Date.HasValue)
            {
                return new Transaction[0];
            }
            if (Lines == null)
            {
                return new Transaction[0];
            }

            var description = this.Description;
            var cashAccountCurrency = default(Guid?);
            // The currency stays null when CashAccount is unset or absent from
            // context.CashAccounts. Both rounding and the decimal digit lookup then receive null.
            if (CashAccount.HasValue && context.CashAccounts.ContainsKey(CashAccount.Value))
            {
                cashAccountCurrency = context.CashAccounts[CashAccount.Value].Currency;
            }
            var decimalDigits = Currencies.GetDecimalDigits(cashAccountCurrency);
            var total = decimal.Zero;
            var transactions = new List<Transaction>();
            foreach (var i in this.Lines)
            {
                if (i == null) continue;
                var descr = !string.IsNullOrWhiteSpace(i.Description) ? i.Description : description;
                // The line amount is the unit amount times Qty when Qty is set, rounded for the
                // currency before any tax is added. For example, Amount 12.50 with Qty 4 gives
                // 50.00.
                var amount = i.Amount;
                if (i.Qty.HasValue)
                    amount *= i.Qty.Value;
                amount = context.Round(amount, cashAccountCurrency);
                // Tax is added only when amounts exclude tax and the tax code is known to the
                // context. The added value is the sum of the amounts from CalculateTaxAmounts. For
                // example, 50.00 with tax parts summing to 5.00 becomes 55.00.
                if (!this.AmountsIncludeTax && i.TaxCode.HasValue && context.TaxCodes.ContainsKey(i.TaxCode.Value))
                {
                    amount += context.TaxCodes[i.TaxCode.Value].CalculateTaxAmounts(amount, decimalDigits, false).Sum(x => x.Amount);
                }
                // The total is accumulated before the zero check. A line dropped below has amount
                // 0, so the cash entry still matches the kept lines.
                total += amount;
                // A zero-amount line is dropped only when its quantity is also zero or missing.
                // Zero amount with Qty 2 is still posted so the quantity is recorded.
                if (amount == 0)
                {
                    if ((i.Qty ?? 0) == 0)
                        continue;
                }
                // Uses the line's account, or Suspense when none is set. If the line names an
                // item, the item's sales account from the context replaces it.
                var account = i.Account ?? ChartOfAccounts.Suspense;
                if (i.Item != null)
                    account = context.GetSaleAccountFromItem(i.Item.Value);




                // Amount, quantity and ProposedAccountAmount are negated here while the cash entry
                // below stays positive. The description falls back to the receipt's own when the
                // line's is blank.
                transactions.Add(new Transaction
                {
                    Account = account,
                    BillableExpenseCustomer = i.BillableExpenseCustomer,
                    Invoice = i.Invoice,
                    Date = this.Date.Value,
                    Contact = this.Payer,
                    Reference = this.Reference,
                    Description = descr,
                    Tax = i.TaxCode,
                    Type = TransactionType.CashReceipt,
                    Key = this.Key,
                    TransactionAmount = (amount) * -1,
                    TransactionCurrency = cashAccountCurrency,
                    Qty = i.Qty * -1,
                    TrackingCode = i.TrackingCode,
                    MemberAccount = i.MemberAccount,
                    Disbursement = i.Disbursement,
                    IsCashTransaction = true,
                    InventoryLocation = this.InventoryLocation,
                    ProposedAccountAmount = i.ProposedAccountAmount * -1,
                });
            }

            // The cash side posts the summed total to CashAccount, or to Suspense when none is
            // set. It is added even if every line was skipped, in which case the total is zero.
            transactions.Add(new Transaction
            {
                Account = CashAccount ?? ChartOfAccounts.Suspense,
                Date = this.Date.Value,
                Reference = this.Reference,
                Description = this.Description,
                Type = TransactionType.CashReceipt,
                Key = this.Key,
                Contact = Payer,
                TransactionAmount = total,
                TransactionCurrency = cashAccountCurrency,
                IsCashTransaction = true
            });

            return transactions.ToArray();
        }
    }
}
