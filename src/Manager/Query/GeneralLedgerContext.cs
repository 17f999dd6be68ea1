using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model;
using Manager.Model.Master;

namespace Manager.Query
{
    public static class GeneralLedgerContext
    {
        /// <summary>
        /// Reads a business's records once, for the postings of its transactions.
        /// </summary>
        public static Context GetGeneralLedgerContext(this ApplicationData objects, Guid entityId)
        {
            var records = objects.Get(entityId);
            var tabs = records.OfType<Tabs>().SingleOrDefault(x => x.Key == Serialization.Tabs);
            return new Context
            {
                BaseCurrency = objects.GetBaseCurrency(entityId),
                GoodsReceipts = tabs != null && tabs.GoodsReceipts,
                TaxCodes = objects.GetTaxCodes(entityId).ToDictionary(x => x.Key),
                BalanceSheetAccounts = records.OfType<BalanceSheetAccount>().ToDictionary(x => x.Key),
                BalanceSheetControlAccounts = records.OfType<BalanceSheetControlAccount>().ToDictionary(x => x.Key),
                BankAccounts = records.OfType<BankAccount>().ToDictionary(x => x.Key),
                CashAccounts = records.OfType<CashAccount>().ToDictionary(x => x.Key),
                BankPayments = records.OfType<BankPayment>().ToDictionary(x => x.Key),
                BankReceipts = records.OfType<BankReceipt>().ToDictionary(x => x.Key),
                Customers = records.OfType<Customer>().ToDictionary(x => x.Key),
                Suppliers = records.OfType<Supplier>().ToDictionary(x => x.Key),
                Employees = records.OfType<Employee>().ToDictionary(x => x.Key),
                SalesInvoices = records.OfType<SalesInvoice>().ToDictionary(x => x.Key),
                PurchaseInvoices = records.OfType<PurchaseInvoice>().ToDictionary(x => x.Key),
                CapitalAccounts = records.OfType<CapitalAccount>().ToDictionary(x => x.Key),
                FixedAssets = records.OfType<FixedAsset>().ToDictionary(x => x.Key),
                IntangibleAssets = records.OfType<IntangibleAsset>().ToDictionary(x => x.Key),
                InventoryItems = records.OfType<InventoryItem>().ToDictionary(x => x.Key),
                SpecialAccounts = records.OfType<SpecialAccount>().ToDictionary(x => x.Key),
                BillableExpenses = records.OfType<BillableExpense>().ToDictionary(x => x.Key),
                nonInventoryItems = records.OfType<NonInventoryItem>().ToDictionary(x => x.Key),
                exchangeRates = records.OfType<ExchangeRate>().Where(x => x.Currency.HasValue && x.Rate.HasValue).OrderByDescending(x => x.Date).ToArray()
            };
        }

        public sealed class Context
        {
            public Guid? BaseCurrency;
            /// <summary>
            /// The Goods Receipts tab is on, so purchase invoices post to the supplier's location.
            /// </summary>
            public bool GoodsReceipts;
            public Dictionary<Guid, TaxCode> TaxCodes;
            public Dictionary<Guid, BalanceSheetAccount> BalanceSheetAccounts;
            public Dictionary<Guid, BalanceSheetControlAccount> BalanceSheetControlAccounts;
            public Dictionary<Guid, BankAccount> BankAccounts;
            public Dictionary<Guid, CashAccount> CashAccounts;
            public Dictionary<Guid, BankPayment> BankPayments;
            public Dictionary<Guid, BankReceipt> BankReceipts;
            public Dictionary<Guid, Customer> Customers;
            public Dictionary<Guid, Supplier> Suppliers;
            public Dictionary<Guid, Employee> Employees;
            public Dictionary<Guid, SalesInvoice> SalesInvoices;
            public Dictionary<Guid, PurchaseInvoice> PurchaseInvoices;
            public Dictionary<Guid, CapitalAccount> CapitalAccounts;
            public Dictionary<Guid, FixedAsset> FixedAssets;
            public Dictionary<Guid, IntangibleAsset> IntangibleAssets;
            public Dictionary<Guid, InventoryItem> InventoryItems;
            public Dictionary<Guid, SpecialAccount> SpecialAccounts;
            public Dictionary<Guid, BillableExpense> BillableExpenses;

            internal Dictionary<Guid, NonInventoryItem> nonInventoryItems;
            /// <summary>
            /// Newest first.
            /// </summary>
            internal ExchangeRate[] exchangeRates;

            /// <summary>
            /// Rounds half away from zero to the currency's decimal digits.
            /// </summary>
            public decimal Round(decimal amount, Guid? currency)
            {
                return Math.Round(amount, Currencies.GetDecimalDigits(currency), MidpointRounding.AwayFromZero);
            }

            /// <summary>
            /// An inventory item's purchases post to the item itself, a non-inventory item's to
            /// its purchase account, the built-in freight-in item to itself and anything else to
            /// Suspense.
            /// </summary>
            public Guid GetPurchaseAccountFromItem(Guid item)
            {
                if (InventoryItems.ContainsKey(item) || item == InBuiltInventoryItems.FreightIn)
                    return item;
                if (nonInventoryItems.ContainsKey(item))
                    return nonInventoryItems[item].PurchaseAccount ?? ChartOfAccounts.Suspense;
                return ChartOfAccounts.Suspense;
            }

            /// <summary>
            /// An inventory item's sales post to its income account, a non-inventory item's to
            /// its sale account, the built-in freight-in item to itself and anything else to
            /// Suspense.
            /// </summary>
            public Guid GetSaleAccountFromItem(Guid item)
            {
                if (InventoryItems.ContainsKey(item))
                    return InventoryItems[item].GetIncomeAccount();
                if (item == InBuiltInventoryItems.FreightIn)
                    return item;
                if (nonInventoryItems.ContainsKey(item))
                    return nonInventoryItems[item].SaleAccount ?? ChartOfAccounts.Suspense;
                return ChartOfAccounts.Suspense;
            }

            /// <summary>
            /// A posting with no currency is in the base currency, so it is given that one.
            /// </summary>
            public Transaction Sanitize(Transaction transaction)
            {
                transaction.TransactionCurrency = transaction.TransactionCurrency ?? BaseCurrency;
                return transaction;
            }

            /// <summary>
            /// Amounts include tax here. A posting with a known tax code gives its net posting and
            /// one posting a tax, to the code's or component's account, else to Tax liability;
            /// any other posting is given back as it is.
            /// </summary>
            public IEnumerable<Transaction> CalculateTaxes(Transaction transaction)
            {
                var result = new List<Transaction> { transaction };
                if (!transaction.Tax.HasValue || !TaxCodes.ContainsKey(transaction.Tax.Value))
                    return result;

                var taxes = TaxCodes[transaction.Tax.Value].CalculatePayableTaxAmounts(transaction.TransactionAmount, Currencies.GetDecimalDigits(transaction.TransactionCurrency));
                foreach (var tax in taxes)
                {
                    transaction.TransactionAmount -= tax.Item3;
                    result.Add(new Transaction
                    {
                        Key = transaction.Key,
                        Type = transaction.Type,
                        Date = transaction.Date,
                        Reference = transaction.Reference,
                        Description = transaction.Description,
                        Contact = transaction.Contact,
                        IsCashTransaction = transaction.IsCashTransaction,
                        Account = tax.Item2 ?? ChartOfAccounts.TaxLiability,
                        Tax = transaction.Tax,
                        TaxComponent = tax.Item1,
                        IsTaxTransaction = true,
                        TransactionAmount = tax.Item3,
                        TransactionCurrency = transaction.TransactionCurrency,
                        TrackingCode = transaction.TrackingCode
                    });
                }
                return result;
            }

            /// <summary>
            /// The account currency is that of the bank or cash account, customer, supplier,
            /// employee or special account posted to, else the base currency; with no base currency
            /// the account amount is the posting's amount. In another currency than the posting's, the account
            /// amount is the proposed one where the line gave it, else the posting's amount at the
            /// latest exchange rates on or before its date (an exchange rate is the base amount of
            /// one unit), or zero without such rates.
            /// </summary>
            public Transaction PopulateAccountAmount(Transaction transaction)
            {
                transaction.AccountCurrency = BaseCurrency.HasValue ? GetAccountCurrency(transaction.Account) ?? BaseCurrency : null;

                if (!BaseCurrency.HasValue || transaction.AccountCurrency == transaction.TransactionCurrency)
                {
                    transaction.AccountAmount = transaction.TransactionAmount;
                }
                else if (transaction.ProposedAccountAmount.HasValue)
                {
                    transaction.AccountAmount = transaction.ProposedAccountAmount.Value;
                }
                else
                {
                    var from = GetExchangeRate(transaction.TransactionCurrency, transaction.Date);
                    var to = GetExchangeRate(transaction.AccountCurrency, transaction.Date);
                    transaction.AccountAmount = from.HasValue && to.HasValue && to.Value != 0
                        ? Round(transaction.TransactionAmount * from.Value / to.Value, transaction.AccountCurrency)
                        : 0;
                }
                return transaction;
            }

            /// <summary>
            /// The currency of a record that is an account of its own; null is the base currency.
            /// </summary>
            Guid? GetAccountCurrency(Guid account)
            {
                if (BankAccounts.ContainsKey(account))
                    return BankAccounts[account].Currency;
                if (CashAccounts.ContainsKey(account))
                    return CashAccounts[account].Currency;
                if (Customers.ContainsKey(account))
                    return Customers[account].Currency;
                if (Suppliers.ContainsKey(account))
                    return Suppliers[account].Currency;
                if (Employees.ContainsKey(account))
                    return Employees[account].Currency;
                if (SpecialAccounts.ContainsKey(account))
                    return SpecialAccounts[account].Currency;
                return null;
            }

            decimal? GetExchangeRate(Guid? currency, DateTime date)
            {
                if (currency == BaseCurrency)
                    return 1;
                return exchangeRates.Where(x => x.Currency == currency && x.Date <= date).Select(x => x.Rate).FirstOrDefault();
            }
        }
    }
}
