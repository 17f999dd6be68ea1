/*
 * Builds the list of disbursements for an entity from its ledger. Transactions from journal
 * entries, bank and cash payments and receipts, purchase invoices and expense claims are
 * generated, sanitized and split for tax by the entity's general ledger context. Only those posted
 * to the billable expenses asset account with a disbursement key are kept. Each becomes an Item
 * with a mapped transaction type, a status taken from the matching billable expense, and customer
 * and tracking code names looked up by key.
 */
using Manager.Utilities;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Query
{
    public static class Disbursements
    {
        public static Item[] GetDisbursements(this ApplicationData objects, Guid entityId)
        {
            // One context serves transaction generation, sanitizing, tax splitting, account-amount
            // population and the billable-expense status lookup below.
            var context = objects.GetGeneralLedgerContext(entityId);

            //Create a list of all the disbursements
            var disbursements = objects
                .Get(entityId)
                .OfType<Model.ITransaction>()
                .Where(x =>
                    x is Model.JournalEntry ||
                    x is Model.BankPayment ||
                    x is Model.BankReceipt ||
                    x is Model.CashPayment ||
                    x is Model.CashReceipt ||
                    x is Model.PurchaseInvoice ||
                    x is Model.ExpenseClaim)
                .SelectMany(x => x.GetTransactions(context) ?? new Transaction[0])
                .Select(x => context.Sanitize(x))
                .SelectMany(x => context.CalculateTaxes(x))
                .Where(x => Model.ChartOfAccounts.BillableExpensesAssetAccount == x.Account && x.Disbursement.HasValue)
                .Select(x => context.PopulateAccountAmount(x))
                .ToArray();

            // ToDictionary throws on duplicate keys; these two dictionaries provide name lookups
            // by key for each item.
            var trackingCodes = objects
                .Get(entityId)
                .OfType<Model.TrackingCode>()
                .ToDictionary(x => x.Key);

            var customers = objects.Get(entityId)
                .OfType<Model.Customer>()
                .ToDictionary(x => x.Key);

            var results = new List<Item>();

            foreach (var disbursement in disbursements)
            {
                // The query's transaction type is mapped onto this class's own enum; any type not
                // listed keeps the BankPayment default.
                var transactionType = TransactionType.BankPayment;
                switch (disbursement.Type)
                {
                    case Manager.Query.TransactionType.BankPayment:
                        transactionType = TransactionType.BankPayment;
                        break;
                    case Manager.Query.TransactionType.BankReceipt:
                        transactionType = TransactionType.BankReceipt;
                        break;
                    case Manager.Query.TransactionType.CashPayment:
                        transactionType = TransactionType.CashPayment;
                        break;
                    case Manager.Query.TransactionType.CashReceipt:
                        transactionType = TransactionType.CashReceipt;
                        break;
                    case Manager.Query.TransactionType.JournalEntry:
                        transactionType = TransactionType.JournalEntry;
                        break;
                    case Manager.Query.TransactionType.ExpenseClaim:
                        transactionType = TransactionType.ExpenseClaim;
                        break;
                    case Manager.Query.TransactionType.PurchaseInvoice:
                        transactionType = TransactionType.PurchaseInvoice;
                        break;
                }

                // Status stays Uninvoiced unless the billable expense is found. Written off also
                // needs a write-off date, and invoiced needs a sales invoice that still exists in
                // the context. The earlier filter guarantees Disbursement has a value here.
                var disbursementStatus = ItemStatus.Uninvoiced;

                if (context.BillableExpenses.ContainsKey(disbursement.Disbursement.Value))
                {
                    var be = context.BillableExpenses[disbursement.Disbursement.Value];

                    if (be.Status == Manager.Model.Enums.DisbursementStatus.WrittenOff && be.WriteOffDate != null)
                    {
                        disbursementStatus = ItemStatus.WrittenOff;
                    }
                    else if (be.Status == Manager.Model.Enums.DisbursementStatus.Invoiced && be.SalesInvoice != null && context.SalesInvoices.ContainsKey(be.SalesInvoice.Value))
                    {
                        disbursementStatus = ItemStatus.Invoiced;
                    }
                }

                // Amount and Currency come from the account side filled in by
                // PopulateAccountAmount, not from the transaction amount. Description joins
                // contact and description with " - " and skips blank parts, so "Supplier" and
                // "Travel" give "Supplier - Travel", while "Supplier" and "" give "Supplier".
                results.Add(new Item
                {
                    Amount = disbursement.AccountAmount,
                    Currency = disbursement.AccountCurrency,
                    CustomerKey = disbursement.BillableExpenseCustomer,
                    Date = disbursement.Date,
                    Description = string.Join(" - ", new[] {
                        disbursement.Contact,
                        disbursement.Description
                    }.Where(x => !string.IsNullOrWhiteSpace(x))
                    .ToArray()),
                    Key = disbursement.Disbursement.Value,
                    Transaction = disbursement.Key.Value,
                    CustomerName = ((disbursement.BillableExpenseCustomer != null) && (customers.ContainsKey(disbursement.BillableExpenseCustomer.Value)))
                        ? customers[disbursement.BillableExpenseCustomer.Value].Name
                        : null,
                    TransactionType = transactionType,
                    Status = disbursementStatus,
                    TrackingCodeKey = disbursement.TrackingCode,
                    TrackingCodeName = ((disbursement.TrackingCode != null) && (trackingCodes.ContainsKey(disbursement.TrackingCode.Value)))
                        ? trackingCodes[disbursement.TrackingCode.Value].Name
                        : null
                });
            }

            return results.ToArray();
        }

        /// <summary>
        /// The transaction kinds that can yield a disbursement, exposed on Item instead of the
        /// query-wide type.
        /// </summary>
        public enum TransactionType
        {
            BankPayment,
            BankReceipt,
            CashPayment,
            CashReceipt,
            JournalEntry,
            ExpenseClaim,
            PurchaseInvoice
        }

        /// <summary>
        /// One row per disbursement posting: Key is the disbursement key, and Transaction is the
        /// key of the document that produced it.
        /// </summary>
        public sealed class Item
        {
            public Guid Key;
            public Guid Transaction;
            public TransactionType TransactionType;
            public DateTime Date;
            public Guid? CustomerKey;
            public string CustomerName;
            public Guid? Currency;
            public string Description;
            public decimal Amount;
            public ItemStatus Status;

            public Guid? TrackingCodeKey;
            public string TrackingCodeName;
        }

        /// <summary>
        /// Derived from the billable expense's stored status, as set in GetDisbursements.
        /// </summary>
        public enum ItemStatus
        {
            Uninvoiced,
            Invoiced,
            WrittenOff
        }
    }
}
