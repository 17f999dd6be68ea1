/*
 * Builds a flat list of cash-account movements for one entity: receipts, payments, transfer legs
 * and starting balances, each as an Item with a signed amount, a currency and a category text. It
 * first fills lookup tables that map ledger accounts, subsidiary-ledger records and items to
 * display labels. It then walks each dated transaction type in turn and reads those tables to
 * label every row. Receipt and payment totals come from their lines after quantity, rounding and
 * any added tax, while payments and transfer credit legs are negated. Rows dated before the start
 * date stay in the list with a zero amount, and GetCategories joins a transaction's line labels
 * into one category string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Model.Master;

namespace Manager.Query
{
    public static class CashTransactions
    {
        /// <summary>
        /// Rows come back grouped by kind: receipts, then payments, then transfers, then starting
        /// balances, with no sorting here. A receipt or payment whose CashAccount is not a cash
        /// account key still produces a row, with a null AccountName and the base currency.
        /// </summary>
        public static Item[] GetCashTransactions(this ApplicationData objects, Guid entityId)
        {
            var result = new List<Item>();
            var generalLedgerContext = GeneralLedgerContext.GetGeneralLedgerContext(objects, entityId);
            var baseCurrency = BaseCurrency.GetBaseCurrency(objects, entityId);
            var startDate = StartDate.GetStartDate(objects, entityId);
            // ToDictionary throws if two records share a key, so each lookup assumes unique keys
            // per type.
            var cashAccounts = objects.Get(entityId).OfType<CashAccount>().ToDictionary(x => x.Key);
            var bankAccounts = objects.Get(entityId).OfType<BankAccount>().ToDictionary(x => x.Key);
            var accounts = GeneralLedgerAccounts2.GetAccounts(objects, entityId).ToDictionary(x => x.Key);
            // Item key to the label used for receipt lines; only receipts read this table.
            var inventoryItemsSales = new Dictionary<Guid, string>();
            // Item key to the label used for payment lines; only payments read this table.
            var inventoryItemsPurchases = new Dictionary<Guid, string>();
            // Any ledger account, subsidiary record or inventory item key, mapped to the category
            // label shown for it. Add throws if the same key is added twice across the loops
            // below.
            var itemAccounts = new Dictionary<Guid, String>();
            // Only accounts without a control account type are labelled directly with their own
            // name; control accounts show up through their subsidiary records below.
            foreach (var account in accounts.Values.Where(x=>x.ControlAccountType == null))
            {
                itemAccounts.Add(account.Key, account.Name);
            }
            // Label is "control account name — bank account name". The control account's name is
            // used only when the record points to an existing account of type BankAccounts;
            // otherwise the CashAtBank string is used, e.g. a bank account "Main" with no control
            // account becomes CashAtBank + " — Main".
            foreach (var account in objects.Get(entityId).OfType<BankAccount>())
            {
                var carryForwardAccountName = Strings.CashAtBank;
                GeneralLedgerAccounts2.Account controlAccount;
                if(account.ControlAccount.HasValue && accounts.ContainsKey(account.ControlAccount.Value))
                {
                    controlAccount = accounts[account.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == ControlAccountType.BankAccounts)
                    {
                        carryForwardAccountName = controlAccount.Name;
                    }
                }
                itemAccounts.Add(account.Key, carryForwardAccountName+" — "+account.Name);
            }
            // Same pattern as bank accounts, matching the CashAccounts type and falling back to
            // the CashOnHand string.
            foreach (var account in objects.Get(entityId).OfType<CashAccount>())
            {
                var carryForwardAccountName = Strings.CashOnHand;
                GeneralLedgerAccounts2.Account controlAccount;
                if (account.ControlAccount.HasValue && accounts.ContainsKey(account.ControlAccount.Value))
                {
                    controlAccount = accounts[account.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == ControlAccountType.CashAccounts)
                    {
                        carryForwardAccountName = controlAccount.Name;
                    }
                }
                itemAccounts.Add(account.Key, carryForwardAccountName + " — " + account.Name);
            }
            // Same pattern, matching the Customers type and falling back to the
            // Accounts_receivable string.
            foreach (var account in objects.Get(entityId).OfType<Customer>())
            {
                var carryForwardAccountName = Strings.Accounts_receivable;
                GeneralLedgerAccounts2.Account controlAccount;
                if (account.ControlAccount.HasValue && accounts.ContainsKey(account.ControlAccount.Value))
                {
                    controlAccount = accounts[account.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == ControlAccountType.Customers)
                    {
                        carryForwardAccountName = controlAccount.Name;
                    }
                }
                itemAccounts.Add(account.Key, carryForwardAccountName + " — " + account.Name);
            }
            // Same pattern, matching the Suppliers type and falling back to the Accounts_payable
            // string.
            foreach (var account in objects.Get(entityId).OfType<Supplier>())
            {
                var carryForwardAccountName = Strings.Accounts_payable;
                GeneralLedgerAccounts2.Account controlAccount;
                if (account.ControlAccount.HasValue && accounts.ContainsKey(account.ControlAccount.Value))
                {
                    controlAccount = accounts[account.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == ControlAccountType.Suppliers)
                    {
                        carryForwardAccountName = controlAccount.Name;
                    }
                }
                itemAccounts.Add(account.Key, carryForwardAccountName + " — " + account.Name);
            }
            {
                // Employees, capital accounts and expense-claim payers always use one fixed chart
                // account. The indexer throws if that account is missing from the chart while any
                // such record exists.
                foreach (var account in objects.Get(entityId).OfType<Employee>())
                {
                    var carryForwardAccountName = accounts[ChartOfAccounts.EmployeeClearingAccount].Name;
                    itemAccounts.Add(account.Key, carryForwardAccountName+" — "+account.Name);
                }
            }
            {
                foreach (var account in objects.Get(entityId).OfType<CapitalAccount>())
                {
                    var carryForwardAccountName = accounts[ChartOfAccounts.CapitalAccounts].Name;
                    itemAccounts.Add(account.Key, carryForwardAccountName + " — " + account.Name);
                }
            }
            {
                foreach (var account in objects.Get(entityId).OfType<ExpenseClaimsPayer>())
                {
                    var carryForwardAccountName = accounts[ChartOfAccounts.ExpenseClaims].Name;
                    itemAccounts.Add(account.Key, carryForwardAccountName + " — " + account.Name);
                }
            }
            // Same pattern as bank accounts, matching the SpecialAccounts type and falling back to
            // the SpecialAccounts string.
            foreach (var account in objects.Get(entityId).OfType<SpecialAccount>())
            {
                var carryForwardAccountName = Strings.SpecialAccounts;
                GeneralLedgerAccounts2.Account controlAccount;
                if (account.ControlAccount.HasValue && accounts.ContainsKey(account.ControlAccount.Value))
                {
                    controlAccount = accounts[account.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == ControlAccountType.SpecialAccounts)
                    {
                        carryForwardAccountName = controlAccount.Name;
                    }
                }
                itemAccounts.Add(account.Key, carryForwardAccountName + " — " + account.Name);
            }
            // Same pattern, matching the FixedAssets type and falling back to the Fixed_assets
            // string.
            foreach (var account in objects.Get(entityId).OfType<FixedAsset>())
            {
                var carryForwardAccountName = Strings.Fixed_assets;
                GeneralLedgerAccounts2.Account controlAccount;
                if (account.ControlAccount.HasValue && accounts.ContainsKey(account.ControlAccount.Value))
                {
                    controlAccount = accounts[account.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == ControlAccountType.FixedAssets)
                    {
                        carryForwardAccountName = controlAccount.Name;
                    }
                }
                itemAccounts.Add(account.Key, carryForwardAccountName + " — " + account.Name);
            }
            // Same pattern, matching the IntangibleAssets type and falling back to the
            // Intangible_assets string.
            foreach (var account in objects.Get(entityId).OfType<IntangibleAsset>())
            {
                var carryForwardAccountName = Strings.Intangible_assets;
                GeneralLedgerAccounts2.Account controlAccount;
                if (account.ControlAccount.HasValue && accounts.ContainsKey(account.ControlAccount.Value))
                {
                    controlAccount = accounts[account.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == ControlAccountType.IntangibleAssets)
                    {
                        carryForwardAccountName = controlAccount.Name;
                    }
                }
                itemAccounts.Add(account.Key, carryForwardAccountName + " — " + account.Name);
            }
            // Each inventory item goes into all three tables. The general and purchase tables get
            // the inventory-on-hand label, and the sales table gets the income label.
            foreach (var account in objects.Get(entityId).OfType<InventoryItem>())
            {
                var carryForwardAccountName = Strings.Inventory_on_hand;
                var salesAccountName = Strings.InventorySales;
                GeneralLedgerAccounts2.Account controlAccount;
                if (account.ControlAccount.HasValue && accounts.ContainsKey(account.ControlAccount.Value))
                {
                    controlAccount = accounts[account.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == ControlAccountType.InventoryItems)
                    {
                        carryForwardAccountName = controlAccount.Name;
                    }
                }
                // The income account name replaces InventorySales only when the item opts into a
                // custom income account, that account exists and it is not itself a control
                // account.
                if (account.CustomIncomeAccount && account.IncomeAccount.HasValue && accounts.ContainsKey(account.IncomeAccount.Value))
                {
                    var assignedAccount = accounts[account.IncomeAccount.Value];
                    if (!assignedAccount.ControlAccountType.HasValue)
                    {
                        salesAccountName = assignedAccount.Name;
                    }
                }
                itemAccounts.Add(account.Key, carryForwardAccountName+" — "+account.Name);
                inventoryItemsPurchases.Add(account.Key, carryForwardAccountName + " — " + account.Name);
                inventoryItemsSales.Add(account.Key, salesAccountName + " — " + account.Name);
            }
            // Non-inventory items enter the sale or purchase table only when flagged and linked to
            // an existing account, and the label is the bare account name with no item name. An
            // assigned control account yields the Suspense label instead. Items left out fall back
            // in GetCategories to the line's own account, or Suspense.
            foreach (var account in objects.Get(entityId).OfType<NonInventoryItem>())
            {
                if (account.IsSaleItem && account.SaleAccount.HasValue && accounts.ContainsKey(account.SaleAccount.Value))
                {
                    var salesAccountName = Strings.Suspense;
                    var assignedAccount = accounts[account.SaleAccount.Value];
                    if (!assignedAccount.ControlAccountType.HasValue)
                    {
                        salesAccountName = assignedAccount.Name;
                    }
                    inventoryItemsSales.Add(account.Key, salesAccountName);
                }
                if (account.IsPurchaseItem && account.PurchaseAccount.HasValue && accounts.ContainsKey(account.PurchaseAccount.Value))
                {
                    var purchaseAccountName = Strings.Suspense;
                    var assignedAccount = accounts[account.PurchaseAccount.Value];
                    if (!assignedAccount.ControlAccountType.HasValue)
                    {
                        purchaseAccountName = assignedAccount.Name;
                    }
                    inventoryItemsPurchases.Add(account.Key, purchaseAccountName);
                }
            }
            // Skips undated receipts and the one whose key equals Serialization.CashReceipt;
            // Date.Value below relies on this filter.
            foreach (CashReceipt cashReceipt in objects.Get(entityId).OfType<CashReceipt>().Where(x => x.Date.HasValue && x.Key != Serialization.CashReceipt).ToArray())
            {
                CashAccount account = null;
                if (cashReceipt.CashAccount.HasValue && cashAccounts.ContainsKey(cashReceipt.CashAccount.Value))
                {
                    account = cashAccounts[cashReceipt.CashAccount.Value];
                }
                // Currency stays null when the entity has no base currency. Otherwise the cash
                // account's own currency wins, and the base currency is used when the account has
                // none or was not found.
                Guid? currency = baseCurrency;
                if (currency.HasValue && account != null)
                {
                    currency = account.Currency ?? baseCurrency.Value;
                }
                // The digit count is passed only to the tax calculation; rounding of the line
                // itself goes through generalLedgerContext.Round.
                var digits = Currencies.GetDecimalDigits(currency);
                var amount = decimal.Zero;
                if (cashReceipt.Lines != null)
                {
                    foreach (var line in cashReceipt.Lines)
                    {
                        var lineAmount = line.Amount;
                        // If Amount × Qty overflows decimal, the exception fires before
                        // assignment, so the line keeps its unmultiplied Amount. Example: Amount
                        // 10, Qty 3 gives 30, and a missing Qty leaves 10.
                        try
                        {
                            if (line.Qty.HasValue)
                            {
                                lineAmount *= line.Qty.Value;
                            }
                        }
                        catch (OverflowException)
                        {
                        }
                        // Rounding happens before tax so that tax is worked out on the rounded net
                        // line amount.
                        lineAmount = generalLedgerContext.Round(lineAmount, currency);
                        // Tax is added on top only when amounts are entered net of tax and the tax
                        // code is known. With AmountsIncludeTax the line amount is already gross
                        // and is used as is.
                        if(!cashReceipt.AmountsIncludeTax && line.TaxCode.HasValue && generalLedgerContext.TaxCodes.ContainsKey(line.TaxCode.Value))
                        {
                            lineAmount += generalLedgerContext.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(lineAmount, digits, false).Sum(x => x.Amount);
                        }
                        amount += lineAmount;
                    }
                }
                // Receipts stay positive and take their category from the sales-side item labels.
                result.Add(new Item
                {
                    Amount = amount,
                    Account = cashReceipt.CashAccount,
                    AccountName = account == null ? null : account.Name,
                    Contact = cashReceipt.Payer,
                    Description = cashReceipt.Description,
                    Reference = cashReceipt.Reference,
                    Date = cashReceipt.Date.Value,
                    Transaction = cashReceipt.Key,
                    Type = ItemType.CashReceipt,
                    Category = GetCategories(cashReceipt.Lines, inventoryItemsSales, itemAccounts),
                    Currency = currency,
                    CustomFields = cashReceipt.CustomFields
                });
            }
            // Mirrors the receipt loop, filtering on Serialization.CashPayment and using the
            // purchase-side item labels.
            foreach (CashPayment cashPayment in objects.Get(entityId).OfType<CashPayment>().Where(x => x.Date.HasValue && x.Key != Serialization.CashPayment).ToArray())
            {
                CashAccount account = null;
                if (cashPayment.CashAccount.HasValue && cashAccounts.ContainsKey(cashPayment.CashAccount.Value))
                {
                    account = cashAccounts[cashPayment.CashAccount.Value];
                }
                Guid? currency = baseCurrency;
                if (currency.HasValue && account != null)
                {
                    currency = account.Currency ?? baseCurrency.Value;
                }
                var digits = Currencies.GetDecimalDigits(currency);
                var amount = decimal.Zero;
                if (cashPayment.Lines != null)
                {
                    foreach (var line in cashPayment.Lines)
                    {
                        var lineAmount = line.Amount;
                        try
                        {
                            if (line.Qty.HasValue)
                            {
                                lineAmount *= line.Qty.Value;
                            }
                        }
                        catch (OverflowException)
                        {
                        }
                        lineAmount = generalLedgerContext.Round(lineAmount, currency);
                        if (!cashPayment.AmountsIncludeTax && line.TaxCode.HasValue && generalLedgerContext.TaxCodes.ContainsKey(line.TaxCode.Value))
                        {
                            lineAmount += generalLedgerContext.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(lineAmount, digits, false).Sum(x => x.Amount);
                        }
                        amount += lineAmount;
                    }
                }
                // Payments are stored as negative amounts so that inflows and outflows can be
                // summed directly.
                result.Add(new Item
                {
                    Amount = amount * decimal.MinusOne,
                    Account = cashPayment.CashAccount,
                    AccountName = account == null ? null : account.Name,
                    Contact = cashPayment.Payee,
                    Description = cashPayment.Description,
                    Reference = cashPayment.Reference,
                    Date = cashPayment.Date.Value,
                    Transaction = cashPayment.Key,
                    Type = ItemType.CashPayment,
                    Category = GetCategories(cashPayment.Lines, inventoryItemsPurchases, itemAccounts),
                    Currency = currency,
                    CustomFields = cashPayment.CustomFields
                });
            }
            // A transfer yields one row per leg whose account is a cash account, so zero, one or
            // two rows. A bank-account leg produces no row, but on the credit side it can still
            // set the currency.
            foreach (InterAccountTransfer transfer in objects.Get(entityId).OfType<InterAccountTransfer>().Where(x => x.Date.HasValue && x.Key != Serialization.InterAccountTransfer).ToArray())
            {
                // Credit-side currency: first taken from a bank account, then overwritten if the
                // credit account is a cash account. It stays null when there is no base currency
                // or the credit account is neither kind.
                Guid? currency = null;
                if (baseCurrency.HasValue && transfer.CreditAccount.HasValue && bankAccounts.ContainsKey(transfer.CreditAccount.Value))
                {
                    currency = bankAccounts[transfer.CreditAccount.Value].Currency ?? baseCurrency.Value;
                }
                if (transfer.CreditAccount.HasValue && cashAccounts.ContainsKey(transfer.CreditAccount.Value))
                {
                    var cashAccount = cashAccounts[transfer.CreditAccount.Value];
                    if (baseCurrency.HasValue)
                    {
                        currency = cashAccount.Currency ?? baseCurrency.Value;
                    }
                    // The credit leg is an outflow, so it is negated. Its category is the label of
                    // the opposite (debit) account, or Suspense if that account is unknown.
                    var item = new Item
                    {
                        Amount = generalLedgerContext.Round(transfer.CreditAmount * decimal.MinusOne, currency),
                        Account = transfer.CreditAccount.Value,
                        AccountName = cashAccount.Name,
                        Description = transfer.Description,
                        Reference = transfer.Reference,
                        Date = transfer.Date.Value,
                        Transaction = transfer.Key,
                        Type = ItemType.Transfer,
                        Category = transfer.DebitAccount.HasValue && itemAccounts.ContainsKey(transfer.DebitAccount.Value) ? itemAccounts[transfer.DebitAccount.Value] : Strings.Suspense,
                        Currency = currency
                    };
                    result.Add(item);
                }
                if (transfer.DebitAccount.HasValue && cashAccounts.ContainsKey(transfer.DebitAccount.Value))
                {
                    var cashAccount = cashAccounts[transfer.DebitAccount.Value];
                    // Holds the debit cash account's currency, worked out the same way as
                    // currency.
                    Guid? add = null;
                    if (baseCurrency.HasValue)
                    {
                        add = cashAccount.Currency ?? baseCurrency.Value;
                    }
                    // The debit leg first takes CreditAmount, rounded in the credit currency, as a
                    // positive inflow. Its category is the credit account's label.
                    var item = new Item
                    {
                        Amount = generalLedgerContext.Round(transfer.CreditAmount, currency),
                        Account = transfer.DebitAccount.Value,
                        AccountName = cashAccount.Name,
                        Description = transfer.Description,
                        Reference = transfer.Reference,
                        Date = transfer.Date.Value,
                        Transaction = transfer.Key,
                        Type = ItemType.Transfer,
                        Category = transfer.CreditAccount.HasValue && itemAccounts.ContainsKey(transfer.CreditAccount.Value) ? itemAccounts[transfer.CreditAccount.Value] : Strings.Suspense,
                        Currency = add
                    };
                    // When the two legs differ in currency, the debit leg uses DebitAmount in its
                    // own currency. Example: credit 100 in one currency and debit 90 in another
                    // give rows of -100 and +90. In one currency both rows are ±CreditAmount. A
                    // credit account that is neither bank nor cash leaves currency null, so a
                    // non-null add also switches to DebitAmount.
                    if (add != currency)
                    {
                        item.Amount = generalLedgerContext.Round(transfer.DebitAmount, add);
                    }
                    result.Add(item);
                }
            }
            // Added only when a start date exists and the balance is non-zero. Transaction holds
            // the cash account key, because no transaction object exists for it. As on the other
            // rows, an account with no currency of its own takes the base currency.
            if(startDate.HasValue) foreach (var pair in cashAccounts.Where(x => x.Value.StartingBalance != decimal.Zero))
            {
                Guid? currency = null;
                if (baseCurrency.HasValue) currency = pair.Value.Currency ?? baseCurrency.Value;
                result.Add(new Item
                {
                    Amount = generalLedgerContext.Round(pair.Value.StartingBalance, currency),
                    Account = pair.Key,
                    AccountName = pair.Value.Name,
                    Description = Strings.StartingBalance,
                    Category = Strings.StartingBalanceEquity,
                    Date = startDate.Value,
                    Transaction = pair.Key,
                    Type = ItemType.StartingBalance,
                    Currency = currency
                });
            }
            // Rows before the start date are zeroed, not removed, so they still list but add
            // nothing to balances. Starting-balance rows fall on the start date itself and keep
            // their amounts.
            if (startDate.HasValue) foreach (Item item in result.Where(x => x.Date < startDate))
            {
                item.Amount = decimal.Zero;
            }
            
            return result.ToArray();
        }

        /// <summary>
        /// Returns one label per non-zero line. The item label takes precedence over the line's
        /// account label, and Suspense is used when neither is known. Distinct keeps first-seen
        /// order before joining with " , ", e.g. lines for item A, account B and account B give
        /// "labelA , labelB". Null lines give an empty string.
        /// </summary>
        private static String GetCategories(TransactionLine[] lines, Dictionary<Guid, string> items, Dictionary<Guid, string> accounts)
        {
            var categories = new List<string>();
            if (lines != null)
            {
                foreach (var line in lines)
                {
                    // The if/else chain below is the body of this check, so a zero-amount line
                    // adds no category even when it names an item or account.
                    if(line.Amount != decimal.Zero)
                    if (line.Item.HasValue && items.ContainsKey(line.Item.Value))
                    {
                        categories.Add(items[line.Item.Value]);
                    }
                    else if (line.Account.HasValue && accounts.ContainsKey(line.Account.Value))
                    {
                        categories.Add(accounts[line.Account.Value]);
                    }
                    else
                    {
                        categories.Add(Strings.Suspense);
                    }
                }
            }
            return String.Join(" , ",categories.Distinct().ToArray());
        }

        /// <summary>
        /// Kind of row in the result; StartingBalance rows carry no Contact, Reference or
        /// CustomFields.
        /// </summary>
        public enum ItemType
        {
            StartingBalance,
            CashReceipt,
            CashPayment,
            Transfer
        }
        /// <summary>
        /// Mutable result row: Amount is changed after creation for differing-currency transfers
        /// and for rows before the start date.
        /// </summary>
        public sealed class Item
        {
            public Guid Transaction;
            public ItemType Type;
            /// <summary>
            /// Copied from the transaction, so it can be null, or a key with no matching cash
            /// account, for receipts and payments.
            /// </summary>
            public Guid? Account;
            public String AccountName;
            public DateTime Date;
            /// <summary>
            /// Null whenever the entity has no base currency, and also for transfer credit legs
            /// whose account is neither bank nor cash.
            /// </summary>
            public Guid? Currency;
            /// <summary>
            /// Signed: positive for money into the cash account, negative for money out, zero
            /// before the start date.
            /// </summary>
            public decimal Amount;
            public String Contact;
            public String Description;
            public String Reference;
            /// <summary>
            /// For receipts and payments a " , "-joined set of line labels; for transfers the
            /// opposite account's label; for starting balances the StartingBalanceEquity string.
            /// </summary>
            public String Category;
            /// <summary>
            /// Set only for receipts and payments; null on transfer and starting-balance rows.
            /// </summary>
            public Dictionary<Guid,String> CustomFields;
        }
    }
}
