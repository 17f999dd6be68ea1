/*
 * Builds a flat list of a business's general ledger accounts from its stored records. User
 * accounts come from BalanceSheetAccount and ProfitAndLossStatementAccount records. Built-in
 * control accounts come from stored control-account records, and a blank record with only its key
 * is added for each built-in key that has none, so every built-in control account appears whether
 * or not it was stored. Balance sheet control accounts take the kind of record they hold from the
 * static table, and every name comes from the record or its GetName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model;
using Manager.Model.Enums;

namespace Manager.Query
{
    public static class GeneralLedgerAccounts2
    {
        /// <summary>
        /// ControlAccountType is set on an account that holds records of that kind, such as the
        /// bank accounts under Cash at bank; it is null for every other account.
        /// </summary>
        public sealed class Account
        {
            public Guid Key;
            public string Name;
            /// <summary>
            /// Set only for balance sheet accounts: a stored one gives its own type when marked as
            /// a control account, and a control account gives the table's value. Profit and loss
            /// accounts always leave it null.
            /// </summary>
            public ControlAccountType? ControlAccountType;
        }

        /// <summary>
        /// The built-in balance sheet control accounts that hold records, with the kind they hold.
        /// </summary>
        static readonly Dictionary<Guid, ControlAccountType?> balanceSheetControlAccounts = new Dictionary<Guid, ControlAccountType?>
        {
            { ChartOfAccounts.AccountsPayable, ControlAccountType.Suppliers },
            { ChartOfAccounts.AccountsReceivable, ControlAccountType.Customers },
            { ChartOfAccounts.BillableExpensesAssetAccount, null },
            { ChartOfAccounts.BillableTimeUnbilled, null },
            { ChartOfAccounts.CapitalAccounts, null },
            { ChartOfAccounts.CashAtBank, ControlAccountType.BankAccounts },
            { ChartOfAccounts.CashOnHand, ControlAccountType.CashAccounts },
            { ChartOfAccounts.EmployeeClearingAccount, ControlAccountType.Employees },
            { ChartOfAccounts.ExpenseClaims, null },
            { ChartOfAccounts.FixedAssets, ControlAccountType.FixedAssets },
            { ChartOfAccounts.FixedAssetsAccumulatedDepreciation, null },
            { ChartOfAccounts.IntangibleAssets, ControlAccountType.IntangibleAssets },
            { ChartOfAccounts.IntangibleAssetsAccumulatedAmortization, null },
            { ChartOfAccounts.InventoryOnHand, ControlAccountType.InventoryItems },
            { ChartOfAccounts.PayrollLiabilities, null },
            { ChartOfAccounts.RetainedEarnings, null },
            { ChartOfAccounts.SpecialAccounts, ControlAccountType.SpecialAccounts },
            { ChartOfAccounts.TaxLiability, null },
            { ChartOfAccounts.WithholdingTax, null },
            { ChartOfAccounts.WithholdingTaxReceivable, null },
        };

        /// <summary>
        /// Built-in profit and loss control accounts; they hold no kind of record, so a plain list
        /// of keys is enough.
        /// </summary>
        static readonly Guid[] profitAndLossStatementControlAccounts =
        {
            ChartOfAccounts.BillableExpensesExpenseAccount, ChartOfAccounts.BillableExpensesIncomeAccount, ChartOfAccounts.BillableTimeInvoiced,
            ChartOfAccounts.BillableTimeMovement, ChartOfAccounts.CurrencyGainLoss, ChartOfAccounts.FixedAssetDepreciation,
            ChartOfAccounts.FixedAssetsLossOnDisposal, ChartOfAccounts.IntangibleAssetsAmortization, ChartOfAccounts.IntangibleAssetsGainLossOnDisposal,
            ChartOfAccounts.InventoryPurchases, ChartOfAccounts.InventorySales, ChartOfAccounts.LatePaymentFees,
            ChartOfAccounts.RoundingExpense, ChartOfAccounts.WagesAndSalaries
        };

        /// <summary>
        /// Every account of the chart: the stored accounts, then the control accounts, each
        /// built-in one named by its stored record or else by its default name.
        /// </summary>
        public static Account[] GetAccounts(this ApplicationData objects, Guid entityId)
        {
            // The same records are filtered four times below, once for each kind of account.
            var records = objects.Get(entityId);

            // ToDictionary throws if two stored records share a key. Stored records are taken
            // first, so for a built-in key the stored record, not a blank one, supplies the name.
            var balanceSheet = records.OfType<BalanceSheetControlAccount>().ToDictionary(x => x.Key);
            // If only CashAtBank is stored, each of the other nineteen keys in the table gets a
            // blank record.
            foreach (var key in balanceSheetControlAccounts.Keys.Where(x => !balanceSheet.ContainsKey(x)))
                balanceSheet.Add(key, new BalanceSheetControlAccount { Key = key });

            var profitAndLoss = records.OfType<ProfitAndLossStatementControlAccount>().ToDictionary(x => x.Key);
            // Of the fourteen built-in keys, each that has no stored record gets a blank one here.
            foreach (var key in profitAndLossStatementControlAccounts.Where(x => !profitAndLoss.ContainsKey(x)))
                profitAndLoss.Add(key, new ProfitAndLossStatementControlAccount { Key = key });

            // Result order: stored balance sheet accounts, stored profit and loss accounts,
            // balance sheet control accounts, then profit and loss control accounts. A stored
            // balance sheet control account whose key is not in the table still appears, with a
            // null ControlAccountType.
            return records.OfType<BalanceSheetAccount>()
                .Select(x => new Account { Key = x.Key, Name = x.Name, ControlAccountType = x.ControlAccount ? x.ControlAccountType : null })
                .Concat(records.OfType<ProfitAndLossStatementAccount>().Select(x => new Account { Key = x.Key, Name = x.Name }))
                .Concat(balanceSheet.Values.Select(x => new Account
                {
                    Key = x.Key,
                    Name = x.GetName(),
                    ControlAccountType = balanceSheetControlAccounts.ContainsKey(x.Key) ? balanceSheetControlAccounts[x.Key] : null
                }))
                .Concat(profitAndLoss.Values.Select(x => new Account { Key = x.Key, Name = x.GetName() }))
                .ToArray();
        }
    }
}
