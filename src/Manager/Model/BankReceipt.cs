/*
 * Stores a bank receipt and turns it into ledger postings for a GeneralLedgerContext. It mirrors a
 * bank payment with the signs reversed. Each kept line posts its rounded, tax-inclusive amount
 * negated, and one final posting puts the positive total on the bank account, so the postings sum
 * to zero.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model.Enums;
using Manager.Model.Master;
using Manager.Query;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BankReceipt : Object, ITransaction
    {
        [ProtoMember(1)] public DateTime? Date;
        [ProtoMember(2)] public Guid? BankAccount;
        [ProtoMember(3)] public string Description;
        [ProtoMember(4)] public TransactionLine[] Lines;
        [ProtoMember(5)] public string Reference;
        [ProtoMember(6)] public string Payer;
        [ProtoMember(7)] public Dictionary<Guid, string> CustomFields;
        [ProtoMember(8)] public bool AmountsIncludeTax;
        [ProtoMember(9)] public BankClearStatus BankClearStatus;
        [ProtoMember(10)] public DateTime? BankClearDate;

        /// <summary>
        /// Posts as a cash receipt does, on the bank account: one negated posting a kept line and
        /// the total on the bank account, or Suspense without one.
        /// </summary>
        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            // A receipt with no date or no lines posts nothing at all.
            if (!Date.HasValue || Lines == null)
                return new Transaction[0];

            Guid? currency = null;
            // Only a bank account the context knows supplies a currency. Otherwise currency stays
            // null and the digits are 2.
            if (BankAccount.HasValue && context.BankAccounts.ContainsKey(BankAccount.Value))
                currency = context.BankAccounts[BankAccount.Value].Currency;
            var digits = Currencies.GetDecimalDigits(currency);

            var total = 0m;
            var results = new List<Transaction>();
            foreach (var line in Lines)
            {
                if (line == null) continue;
                var amount = line.Amount;
                // On OverflowException the multiplication is dropped, and the line keeps its plain
                // Amount.
                try
                {
                    if (line.Qty.HasValue) amount *= line.Qty.Value;
                }
                catch (OverflowException) { }
                // Rounded before tax, so tax applies to the rounded value.
                amount = context.Round(amount, currency);
                // Tax is added only when amounts exclude it and the context holds the tax code.
                if (!AmountsIncludeTax && line.TaxCode.HasValue && context.TaxCodes.ContainsKey(line.TaxCode.Value))
                    amount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(amount, digits, false).Sum(x => x.Amount);
                total += amount;
                // Zero-amount lines post only when their quantity is non-zero; they still count
                // toward the total above.
                if (amount == 0m && (line.Qty ?? 0m) == 0)
                    continue;

                // Item lines go to the item's sale account; quantity, amount and proposed amount
                // are negated so that the lines credit.
                results.Add(new Transaction
                {
                    Account = line.Item.HasValue ? context.GetSaleAccountFromItem(line.Item.Value) : line.Account ?? ChartOfAccounts.Suspense,
                    BillableExpenseCustomer = line.BillableExpenseCustomer,
                    Invoice = line.Invoice,
                    Qty = line.Qty * -1,
                    Date = Date.Value,
                    Contact = Payer,
                    Reference = Reference,
                    Description = !string.IsNullOrWhiteSpace(line.Description) ? line.Description : Description,
                    Tax = line.TaxCode,
                    Type = TransactionType.BankReceipt,
                    Key = Key,
                    TransactionAmount = amount * -1,
                    TransactionCurrency = currency,
                    TrackingCode = line.TrackingCode,
                    MemberAccount = line.MemberAccount,
                    Disbursement = line.Disbursement,
                    IsCashTransaction = true,
                    ProposedAccountAmount = line.ProposedAccountAmount * -1
                });
            }

            // Example: a 100 line whose known tax code yields tax T posts -(100 + T) above, and
            // +(100 + T) here on the bank account, or on Suspense when BankAccount is null.
            results.Add(new Transaction
            {
                Date = Date.Value,
                Reference = Reference,
                Description = Description,
                Type = TransactionType.BankReceipt,
                Key = Key,
                Account = BankAccount ?? ChartOfAccounts.Suspense,
                Contact = Payer,
                TransactionAmount = total,
                TransactionCurrency = currency,
                IsCashTransaction = true
            });
            return results.ToArray();
        }
    }
}
