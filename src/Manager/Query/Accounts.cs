/*
 * Builds a flat list of accounts for one entity in the object store, each row holding a key, a
 * display name and sometimes a type tag. GetAccounts2 first indexes control accounts and balance
 * sheet accounts by key, and collects the keys of the customer, supplier and employee control
 * accounts. It then walks active customers, suppliers and employees, prefixing each one's name
 * with the name of the control account it resolves to. Capital accounts, profit and loss accounts,
 * non-control balance sheet accounts and, when any tax code exists, one tax liability row follow
 * in that order. Each pass queries the store again through objects.Get(entityId).
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Manager.Model;

using Manager;
using Manager.Globalization;
using Manager.Model.Enums;

namespace Manager.Query
{
    /// <summary>
    /// Provides extension methods for listing Accounts in an object store.
    /// </summary>
    public static class Accounts
    {
        /// <summary>
        /// One returned row; Type is set only for capital accounts, to "CapitalAccount", and stays
        /// null for every other row.
        /// </summary>
        public class Account
        {
            public Guid Key;
            public string Name;

            public string Type;
        }

        /// <summary>
        /// Returns all Credit/Debit nominal accounts in the object store, including Customer, Supplier, Employee,
        /// Capital accounts, Profit and Loss accounts and the Tax liability account.
        /// </summary>
        public static Account[] GetAccounts2(this ApplicationData objects, Guid entityId)
        {
            List<Account> accounts = new List<Account>();

            // ToDictionary throws ArgumentException if two objects of the type share a key, so
            // each key must appear once per type.
            Dictionary<Guid, BalanceSheetControlAccount> controlAccounts =
                objects.Get(entityId).OfType<BalanceSheetControlAccount>().ToDictionary(x => x.Key);

            Dictionary<Guid, BalanceSheetAccount> nominalAccounts =
                objects.Get(entityId).OfType<BalanceSheetAccount>().ToDictionary(x => x.Key);

            // Keys of balance sheet accounts flagged as customer control accounts; the set is
            // handed to GetControlAccount for every customer below.
            HashSet<Guid> customerControlAccounts = new HashSet<Guid>(objects.Get(entityId).OfType<BalanceSheetAccount>()
                .Where((x) => x.ControlAccount && x.ControlAccountType == ControlAccountType.Customers)
                .Select((x) => x.Key));

            HashSet<Guid> supplierControlAccounts = new HashSet<Guid>(objects.Get(entityId).OfType<BalanceSheetAccount>()
                .Where((x) => x.ControlAccount && x.ControlAccountType == ControlAccountType.Suppliers)
                .Select((x) => x.Key));

            HashSet<Guid> employeeControlAccounts = new HashSet<Guid>(objects.Get(entityId).OfType<BalanceSheetAccount>()
                .Where((x) => x.ControlAccount && x.ControlAccountType == ControlAccountType.Employees)
                .Select((x) => x.Key));

            foreach (Customer customer in objects.Get(entityId).OfType<Customer>().Where((x) => x.Inactive == false))
            {
                Guid controlAccountKey = customer.GetControlAccount(customerControlAccounts);

                string customersControlAccount = Strings.Accounts_receivable;

                // A name is resolved in three steps: start from the default, replace it with a
                // matching balance sheet account name, then with a control account name, which
                // wins when the key is in both dictionaries. A blank result falls back to the
                // default. For example, with the key present in both and the control account named
                // "", the name ends as Strings.Accounts_receivable.
                if (nominalAccounts.ContainsKey(controlAccountKey))
                {
                    customersControlAccount = nominalAccounts[controlAccountKey].Name;
                }

                if (controlAccounts.ContainsKey(controlAccountKey))
                {
                    customersControlAccount = controlAccounts[controlAccountKey].Name;
                }

                if (string.IsNullOrWhiteSpace(customersControlAccount))
                {
                    customersControlAccount = Strings.Accounts_receivable;
                }

                // The display name is "{control account name} — {NameWithCode}", joined by an em
                // dash.
                accounts.Add(new Account { Key = customer.Key, Name = customersControlAccount + " — " + customer.NameWithCode});
            }

            foreach (Supplier supplier in objects.Get(entityId).OfType<Supplier>().Where((x) => x.Inactive == false))
            {
                Guid controlAccountKey = supplier.GetControlAccount(supplierControlAccounts);

                // Starts empty rather than at the default, but the whitespace check below still
                // yields Strings.Accounts_payable when nothing matches.
                string suppliersControlAccount = string.Empty;

                if (nominalAccounts.ContainsKey(controlAccountKey))
                {
                    suppliersControlAccount = nominalAccounts[controlAccountKey].Name;
                }

                if (controlAccounts.ContainsKey(controlAccountKey))
                {
                    suppliersControlAccount = controlAccounts[controlAccountKey].Name;
                }

                if (string.IsNullOrWhiteSpace(suppliersControlAccount))
                {
                    suppliersControlAccount = Strings.Accounts_payable;
                }

                accounts.Add(new Account { Key = supplier.Key, Name = suppliersControlAccount + " — " + supplier.NameWithCode });
            }
            
            foreach (Employee employee in objects.Get(entityId).OfType<Employee>().Where((x) => x.Inactive == false))
            {
                // Every employee uses the fixed clearing account key, so all employee rows share
                // one prefix; the suffix is Name, not NameWithCode.
                Guid controlAccountKey = ChartOfAccounts.EmployeeClearingAccount;

                string employeesControlAccount = Strings.EmployeeClearingAccount;

                if (nominalAccounts.ContainsKey(controlAccountKey))
                {
                    employeesControlAccount = nominalAccounts[controlAccountKey].Name;
                }

                if (controlAccounts.ContainsKey(controlAccountKey))
                {
                    employeesControlAccount = controlAccounts[controlAccountKey].Name;
                }

                if (string.IsNullOrWhiteSpace(employeesControlAccount))
                {
                    employeesControlAccount = Strings.EmployeeClearingAccount;
                }

                accounts.Add(new Account { Key = employee.Key, Name = employeesControlAccount + " — " + employee.Name });
            }
            
            // Capital accounts look only in controlAccounts for their prefix, not in
            // nominalAccounts.
            foreach (CapitalAccount account in objects.Get(entityId).OfType<CapitalAccount>())
            {
                Guid controlAccountKey = ChartOfAccounts.CapitalAccounts;

                string capitalAccountsControlAccount = Strings.CapitalAccounts;

                if (controlAccounts.ContainsKey(controlAccountKey))
                {
                    capitalAccountsControlAccount = controlAccounts[controlAccountKey].Name;
                }

                if (string.IsNullOrWhiteSpace(capitalAccountsControlAccount))
                {
                    capitalAccountsControlAccount = Strings.CapitalAccounts;
                }

                accounts.Add(new Account { Key = account.Key, Name = capitalAccountsControlAccount + " — " + account.Name, Type = "CapitalAccount" });
            }
            
            // Profit and loss accounts are listed under their own names, with no prefix.
            foreach (ProfitAndLossStatementAccount account in objects.Get(entityId).OfType<ProfitAndLossStatementAccount>())
            {
                accounts.Add(new Account { Key = account.Key, Name = account.Name });
            }

            // Control accounts are left out here because their postings appear through the
            // customer, supplier and employee rows above.
            foreach (BalanceSheetAccount account in objects.Get(entityId).OfType<BalanceSheetAccount>().Where((x) => x.ControlAccount == false))
            {
                accounts.Add(new Account { Key = account.Key, Name = account.Name });
            }

            // Only one tax row is added, however many tax codes exist, and its key is the fixed
            // ChartOfAccounts.TaxLiability value.
            if (objects.Get(entityId).OfType<TaxCode>().Any() || objects.Get(entityId).OfType<InBuiltTaxCode>().Any())
            {
                Guid controlAccountKey = ChartOfAccounts.TaxLiability;

                string taxControlAccount = Strings.Tax_liability;

                if (controlAccounts.ContainsKey(controlAccountKey))
                {
                    taxControlAccount = controlAccounts[controlAccountKey].Name;
                }

                if (string.IsNullOrWhiteSpace(taxControlAccount))
                {
                    taxControlAccount = Strings.Tax_liability;
                }

                accounts.Add(new Account { Key = controlAccountKey, Name = taxControlAccount });
            }
            
            // Row order follows the passes above: customers, suppliers, employees, capital, profit
            // and loss, balance sheet, tax.
            return accounts.ToArray();
        }
    }
}
