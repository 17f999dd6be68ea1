/*
 * Converts a set of older chart-of-accounts objects into the newer group, subtotal, account and
 * control-account objects, and returns only the new objects. Groups and subtotals are built first,
 * and their keys are gathered in a set. Every account built afterwards keeps its old group key
 * only when that key is in the set; otherwise it falls back to a fixed default group key for its
 * side of the chart. Ordinary ledger accounts are sorted into a statement type by their category,
 * and control accounts by matching their key against known ChartOfAccounts keys. Default Income
 * and Expenses groups are appended last, once the built accounts show they are needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Manager.Model;
using Manager.Model.Enums;

using SQLite;

using Obsolete = Manager.Model.Obsolete;

namespace Manager
{
    internal static partial class Upgrade
    {
        /// <summary>
        /// Returns a new list and only reads the input array, though each built account holds a
        /// reference back to the old object it came from. Output order is balance sheet groups,
        /// profit and loss groups with subtotals, ledger accounts, control accounts, then the
        /// default groups. An empty array yields an empty list, since every Any check is false and
        /// every loop is empty.
        /// </summary>
        private static IEnumerable<Model.Object> Upgrade131(Model.Object[] objects)
        {
            var r = new List<Model.Object>();

            // Holds the keys of every group and subtotal created here, from both statements.
            // Account group references are checked against this set, so it must be fully filled
            // before the account loops below run.
            var groups = new HashSet<System.Guid>();
            // Classified groups are migrated only when at least one balance sheet is of the
            // Classified type. If none is, no balance sheet groups exist, and asset and liability
            // accounts fall back to their default Assets or Liabilities group.
            if (objects.OfType<BalanceSheet>().Any(x => x.Obsolete_Type == Obsolete.Obsolete18.BalanceSheetType.Classified))
            {
                foreach (var i in objects.OfType<Obsolete.Obsolete18.ClassifiedBalanceSheetAssetGroup>().ToArray())
                {
                    // An old asset group keeps its key and uses its Position as the new Code,
                    // placed under the Assets side.
                    r.Add(new BalanceSheetGroup()
                    {
                        Code = i.Position,
                        Name = i.Name,
                        Key = i.Key,
                        Group = Model.Enums.ChartOfAccountGroups.Assets
                    });
                    groups.Add(i.Key);
                }

                // Liability groups are handled the same way, under the Liabilities side.
                foreach (var i in objects.OfType<Obsolete.Obsolete18.ClassifiedBalanceSheetLiabilityGroup>().ToArray())
                {
                    r.Add(new BalanceSheetGroup()
                    {
                        Code = i.Position,
                        Name = i.Name,
                        Key = i.Key,
                        Group = Model.Enums.ChartOfAccountGroups.Liabilities
                    });
                    groups.Add(i.Key);
                }
            }

            // Multi-step totals and groups are migrated only if some profit and loss statement is
            // of the MultiStep type.
            if (objects.OfType<ProfitAndLossStatement>().Any(x => x.Obsolete_Type == Obsolete.Obsolete18.IncomeStatementType.MultiStep))
            {
                // A running code shared by groups and subtotals, so that together they form one
                // numbered sequence starting at 1.
                var g = 1;
                // Totals are ordered by Position, with a missing Position sorted last through
                // Int32.MaxValue, then by Name to break ties.
                foreach (var i in objects.OfType<Obsolete.Obsolete18.MultiStepIncomeStatementTotal>()
                    .OrderBy(x => x.Position ?? Int32.MaxValue).ThenBy(x => x.Name).ToArray())
                {
                    // Only groups whose total key equals this total's key are taken, ordered the
                    // same way, so a group that points at no existing total is never emitted.
                    foreach (var j in objects.OfType<Obsolete.Obsolete18.MultiStepIncomeStatementGroup>()
                        .Where(x => x.MultiStepIncomeStatementTotal == i.Key)
                        .OrderBy(x => x.Position ?? Int32.MaxValue).ThenBy(x => x.Name).ToArray())
                    {
                        // The old Position is not kept here; the code comes from the running
                        // counter instead.
                        r.Add(new ProfitAndLossStatementGroup()
                        {
                            Code = g,
                            Name = j.Name,
                            Key = j.Key,
                            IsExpense = j.IsExpense
                        });
                        groups.Add(j.Key);
                        g++;
                    }

                    // Each subtotal follows its own groups. With total A holding groups X and Y
                    // and total B holding Z, the codes come out X=1, Y=2, A=3, Z=4, B=5, whatever
                    // Position values they had.
                    r.Add(new ProfitAndLossStatementSubtotal()
                    {
                        Code = g,
                        Key = i.Key,
                        Name = i.Name
                    });
                    // Subtotal keys join the set as well, so an account that points at a total key
                    // keeps it as its group.
                    groups.Add(i.Key);
                    g++;
                }
            }
            // Ledger accounts are split into five category branches, each producing a profit and
            // loss or balance sheet account. A category matching none of the five produces no
            // account.
            foreach (var i in objects.OfType<Obsolete.Obsolete18.GeneralLedgerAccount>().ToArray())
            {
                if (i.Category == Obsolete.Obsolete18.ChartOfAccountsCategory.Income)
                {
                    // The nested conditional keeps the old multi-step group key only when it is
                    // non-null and present in the set. A null key, or one with no migrated group,
                    // gives the default Income group key.
                    r.Add(new ProfitAndLossStatementAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Group = i.MultiStepIncomeStatementGroup != null ? groups.Contains(i.MultiStepIncomeStatementGroup.Value) ? (i.MultiStepIncomeStatementGroup.Value) : Model.Enums.ChartOfAccountGroups.Income : Model.Enums.ChartOfAccountGroups.Income,
                        Obsolete_GeneralLedgerAccount = i
                    });
                }
                else if (i.Category == Obsolete.Obsolete18.ChartOfAccountsCategory.Expenses)
                {
                    // Same lookup as income, with Expenses as the fallback.
                    r.Add(new ProfitAndLossStatementAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Group = i.MultiStepIncomeStatementGroup != null ? groups.Contains(i.MultiStepIncomeStatementGroup.Value) ? (i.MultiStepIncomeStatementGroup.Value) : Model.Enums.ChartOfAccountGroups.Expenses : Model.Enums.ChartOfAccountGroups.Expenses,
                        Obsolete_GeneralLedgerAccount = i
                    });
                }
                else if (i.Category == Obsolete.Obsolete18.ChartOfAccountsCategory.Assets)
                {
                    // Balance sheet accounts also carry currency, starting balance and its type.
                    // The asset group lookup uses the classified asset group reference rather than
                    // the multi-step one.
                    r.Add(new BalanceSheetAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Obsolete_Currency = i.Currency,
                        Obsolete_HasStartingBalance = i.HasStartingBalance,
                        StartingBalance = i.StartingBalance,
                        StartingBalanceType = i.StartingBalanceType,
                        Group = i.ClassifiedBalanceSheetAssetGroup != null ? groups.Contains(i.ClassifiedBalanceSheetAssetGroup.Value) ? (i.ClassifiedBalanceSheetAssetGroup.Value) : Model.Enums.ChartOfAccountGroups.Assets : Model.Enums.ChartOfAccountGroups.Assets,
                        Obsolete_GeneralLedgerAccount = i
                    });
                }
                else if (i.Category == Obsolete.Obsolete18.ChartOfAccountsCategory.Liabilities)
                {
                    // Liabilities look up the classified liability group and fall back to
                    // Liabilities.
                    r.Add(new BalanceSheetAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Obsolete_Currency = i.Currency,
                        Obsolete_HasStartingBalance = i.HasStartingBalance,
                        StartingBalance = i.StartingBalance,
                        StartingBalanceType = i.StartingBalanceType,
                        Group = i.ClassifiedBalanceSheetLiabilityGroup != null ? groups.Contains(i.ClassifiedBalanceSheetLiabilityGroup.Value) ? (i.ClassifiedBalanceSheetLiabilityGroup.Value) : Model.Enums.ChartOfAccountGroups.Liabilities : Model.Enums.ChartOfAccountGroups.Liabilities,
                        Obsolete_GeneralLedgerAccount = i
                    });
                }
                else if (i.Category == Obsolete.Obsolete18.ChartOfAccountsCategory.Equity)
                {
                    // Equity accounts have no group reference to check and always go to the Equity
                    // group.
                    r.Add(new BalanceSheetAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Obsolete_Currency = i.Currency,
                        Obsolete_HasStartingBalance = i.HasStartingBalance,
                        StartingBalance = i.StartingBalance,
                        StartingBalanceType = i.StartingBalanceType,
                        Group = Model.Enums.ChartOfAccountGroups.Equity,
                        Obsolete_GeneralLedgerAccount = i
                    });
                }
            }

            // Control accounts are mostly classified without a category test: their Key is matched
            // against fixed ChartOfAccounts keys to choose the account type and fallback group.
            foreach (var i in objects.OfType<Obsolete.Obsolete18.ControlAccount>().ToArray())
            {
                if (i.Key == ChartOfAccounts.BillableExpensesIncomeAccount || i.Key == ChartOfAccounts.BillableTimeInvoiced || i.Key == ChartOfAccounts.BillableTimeMovement || i.Key == ChartOfAccounts.InventorySales || i.Key == ChartOfAccounts.LatePaymentFees)
                {
                    // These income-side keys become profit and loss control accounts, with Income
                    // as the fallback group.
                    r.Add(new ProfitAndLossStatementControlAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Group = i.MultiStepIncomeStatementGroup != null ? groups.Contains(i.MultiStepIncomeStatementGroup.Value) ? (i.MultiStepIncomeStatementGroup.Value) : Model.Enums.ChartOfAccountGroups.Income : Model.Enums.ChartOfAccountGroups.Income,
                        Obsolete_ControlAccount = i
                    });
                }
                else if (i.Key == ChartOfAccounts.CurrencyGainLoss || i.Key == ChartOfAccounts.BillableExpensesExpenseAccount || i.Key == ChartOfAccounts.FixedAssetDepreciation || i.Key == ChartOfAccounts.FixedAssetsLossOnDisposal || i.Key == ChartOfAccounts.IntangibleAssetsAmortization || i.Key == ChartOfAccounts.IntangibleAssetsGainLossOnDisposal || i.Key == ChartOfAccounts.InventoryPurchases || i.Key == ChartOfAccounts.WagesAndSalaries || i.Key == ChartOfAccounts.RoundingExpense)
                {
                    // Expense-side keys use the same multi-step lookup, with Expenses as the
                    // fallback.
                    r.Add(new ProfitAndLossStatementControlAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Group = i.MultiStepIncomeStatementGroup != null ? groups.Contains(i.MultiStepIncomeStatementGroup.Value) ? (i.MultiStepIncomeStatementGroup.Value) : Model.Enums.ChartOfAccountGroups.Expenses : Model.Enums.ChartOfAccountGroups.Expenses,
                        Obsolete_ControlAccount = i
                    });
                }
                else if (i.Key == ChartOfAccounts.AccountsReceivable || i.Key == ChartOfAccounts.BillableExpensesAssetAccount || i.Key == ChartOfAccounts.BillableTimeUnbilled || i.Key == ChartOfAccounts.Obsolete_CashAtBank || i.Key == ChartOfAccounts.Obsolete_CashOnHand || i.Key == ChartOfAccounts.Obsolete_SupplierCredits || i.Key == ChartOfAccounts.InventoryOnHand || i.Key == ChartOfAccounts.FixedAssets || i.Key == ChartOfAccounts.IntangibleAssets || i.Key == ChartOfAccounts.FixedAssetsAccumulatedDepreciation || i.Key == ChartOfAccounts.IntangibleAssetsAccumulatedAmortization || i.Key == ChartOfAccounts.WithholdingTax || i.Key == ChartOfAccounts.WithholdingTaxReceivable || (i.Key == ChartOfAccounts.CapitalAccounts && i.Category != null && i.Category == Obsolete.Obsolete18.ChartOfAccountsCategory.Assets))
                {
                    // CapitalAccounts reaches this asset branch only when its Category is Assets.
                    // Unlike balance sheet ledger accounts, no currency is copied for control
                    // accounts.
                    r.Add(new BalanceSheetControlAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Obsolete_HasStartingBalance = i.HasStartingBalance,
                        StartingBalance = i.StartingBalance,
                        StartingBalanceType = i.StartingBalanceType,
                        Group = i.ClassifiedBalanceSheetAssetGroup != null ? groups.Contains(i.ClassifiedBalanceSheetAssetGroup.Value) ? (i.ClassifiedBalanceSheetAssetGroup.Value) : Model.Enums.ChartOfAccountGroups.Assets : Model.Enums.ChartOfAccountGroups.Assets,
                        Obsolete_ControlAccount = i
                    });
                }
                else if (i.Key == ChartOfAccounts.Obsolete_CustomerCredits || i.Key == ChartOfAccounts.AccountsPayable || i.Key == ChartOfAccounts.TaxLiability || i.Key == ChartOfAccounts.PayrollLiabilities || i.Key == ChartOfAccounts.ExpenseClaims || i.Key == ChartOfAccounts.EmployeeClearingAccount || (i.Key == ChartOfAccounts.CapitalAccounts && i.Category != null && i.Category == Obsolete.Obsolete18.ChartOfAccountsCategory.Liabilities))
                {
                    // Liability keys, plus CapitalAccounts with Category Liabilities, use the
                    // classified liability group lookup.
                    r.Add(new BalanceSheetControlAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Obsolete_HasStartingBalance = i.HasStartingBalance,
                        StartingBalance = i.StartingBalance,
                        StartingBalanceType = i.StartingBalanceType,
                        Group = i.ClassifiedBalanceSheetLiabilityGroup != null ? groups.Contains(i.ClassifiedBalanceSheetLiabilityGroup.Value) ? (i.ClassifiedBalanceSheetLiabilityGroup.Value) : Model.Enums.ChartOfAccountGroups.Liabilities : Model.Enums.ChartOfAccountGroups.Liabilities,
                        Obsolete_ControlAccount = i
                    });
                }
                else
                {
                    // Any other key lands here, including CapitalAccounts whose Category is null
                    // or neither Assets nor Liabilities, and goes to Equity with no group lookup.
                    r.Add(new BalanceSheetControlAccount()
                    {
                        Code = i.Code,
                        Key = i.Key,
                        Name = i.Name,
                        TaxCode = i.TaxCode,
                        Obsolete_HasStartingBalance = i.HasStartingBalance,
                        StartingBalance = i.StartingBalance,
                        StartingBalanceType = i.StartingBalanceType,
                        Group = Model.Enums.ChartOfAccountGroups.Equity,
                        Obsolete_ControlAccount = i
                    });
                }
            }

            // This check looks at the accounts built above in r. The default Income group with
            // code 1 is added only when a built account or control account points at the Income
            // group key.
            if (r.OfType<ProfitAndLossStatementAccount>().Any(x => x.Group == Model.Enums.ChartOfAccountGroups.Income) || r.OfType<ProfitAndLossStatementControlAccount>().Any(x => x.Group == Model.Enums.ChartOfAccountGroups.Income))
            {
                // The name comes from the localized strings rather than from any old object.
                r.Add(new ProfitAndLossStatementGroup()
                {
                    Key = Model.Enums.ChartOfAccountGroups.Income,
                    Name = Globalization.Strings.Income,
                    Code = 1
                });
            }
            // The default Expenses group is added under the same kind of check, with code 2 and
            // IsExpense set, which the Income group leaves at its default.
            if (r.OfType<ProfitAndLossStatementAccount>().Any(x => x.Group == Model.Enums.ChartOfAccountGroups.Expenses) || r.OfType<ProfitAndLossStatementControlAccount>().Any(x => x.Group == Model.Enums.ChartOfAccountGroups.Expenses))
            {
                r.Add(new ProfitAndLossStatementGroup()
                {
                    Key = Model.Enums.ChartOfAccountGroups.Expenses,
                    Name = Globalization.Strings.Expenses,
                    Code = 2,
                    IsExpense = true
                });
            }

            // Only newly built objects are returned; the old objects in the input are not part of
            // the result.
            return r;
        }
    }
}
