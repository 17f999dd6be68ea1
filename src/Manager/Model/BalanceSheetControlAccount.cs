/*
 * Stores a balance sheet control account for protobuf serialization, with a display name and group
 * that fall back to built-in defaults when not set explicitly. GetName returns the stored Name
 * unless it is blank. Otherwise it picks a localized label by comparing Key against the fixed
 * ChartOfAccounts keys. NameWithCode and ToString both build on GetName. GetGroup works the same
 * way: it returns the explicit Group if there is one, else picks Liabilities, Assets or Equity
 * from the Key, and falls back to Equity for any other key.
 */
using Manager.Globalization;
using Manager.Model.Enums;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BalanceSheetControlAccount : Object
    {
        /// <summary>
        /// When null, empty or whitespace, GetName substitutes a built-in label chosen from Key.
        /// </summary>
        [ProtoMember(1)]
        public string Name;

        /// <summary>
        /// Optional numeric code that NameWithCode puts in front of the name.
        /// </summary>
        [ProtoMember(2)]
        public int? Code;

        /// <summary>
        /// An explicit group here takes precedence over every key-based default in GetGroup.
        /// </summary>
        [ProtoMember(3)]
        public Guid? Group;

        [ProtoMember(5)]
        public decimal StartingBalance;

        [ProtoMember(6)]
        public Enums.StartingBalanceType StartingBalanceType;

        [ProtoMember(8)]
        public Guid? TaxCode;





        /// <summary>
        /// The tag numbers are not in declaration order (9, 4 and 10 follow 8). Protobuf matches
        /// fields by these numbers, so each field must keep its number for stored data to read back
        /// into the right field.
        /// </summary>
        [ProtoMember(9)]
        public Manager.Model.Obsolete.Obsolete18.ControlAccount Obsolete_ControlAccount;

        [ProtoMember(4)]
        public bool Obsolete_HasStartingBalance;



        [ProtoMember(10)]
        public decimal Obsolete_StartingBalance;


        /// <summary>
        /// Example: 1230 - Motor Vehicles - Accumulated Depreciation
        /// </summary>
        public string NameWithCode
        {
            // Builds "code - name" from Code and GetName. For example, Code 1230 with Name
            // "Vehicles" gives "1230 - Vehicles". Without a Code the result is GetName alone.
            get
            {
                if (this.Code.HasValue)
                    return this.Code.Value.ToString() + " - " + this.GetName();
                return this.GetName();
            }
        }

        /// <summary>
        /// Resolves the account's group: an explicit Group wins, otherwise a chain of equality
        /// tests against Key picks the group. For example, with Group null and Key equal to
        /// ChartOfAccounts.CashAtBank, the result is Assets.
        /// </summary>
        public Guid GetGroup()
        {
            if (this.Group.HasValue)
                return this.Group.Value;
            if (this.Key == ChartOfAccounts.AccountsPayable)
            {
                return ChartOfAccountGroups.Liabilities;
            }
            if (this.Key == ChartOfAccounts.AccountsReceivable)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.BillableExpensesAssetAccount)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.BillableTimeUnbilled)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.CapitalAccounts)
            {
                return ChartOfAccountGroups.Equity;
            }
            if (this.Key == ChartOfAccounts.CashAtBank)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.CashOnHand)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.EmployeeClearingAccount)
            {
                return ChartOfAccountGroups.Liabilities;
            }
            if (this.Key == ChartOfAccounts.ExpenseClaims)
            {
                return ChartOfAccountGroups.Liabilities;
            }
            if (this.Key == ChartOfAccounts.FixedAssets)
            {
                return ChartOfAccountGroups.Assets;
            }
            // The accumulated depreciation and amortization accounts are grouped under Assets, the
            // same as the asset accounts they accompany.
            if (this.Key == ChartOfAccounts.FixedAssetsAccumulatedDepreciation)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.IntangibleAssets)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.IntangibleAssetsAccumulatedAmortization)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.InventoryOnHand)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.PayrollLiabilities)
            {
                return ChartOfAccountGroups.Liabilities;
            }
            if (this.Key == ChartOfAccounts.RetainedEarnings)
            {
                return ChartOfAccountGroups.Equity;
            }
            if (this.Key == ChartOfAccounts.SpecialAccounts)
            {
                return ChartOfAccountGroups.Equity;
            }
            // Both withholding tax keys map to Assets, while TaxLiability below maps to
            // Liabilities.
            if (this.Key == ChartOfAccounts.WithholdingTax)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.WithholdingTaxReceivable)
            {
                return ChartOfAccountGroups.Assets;
            }
            if (this.Key == ChartOfAccounts.TaxLiability)
            {
                return ChartOfAccountGroups.Liabilities;
            }
            // Any key not listed above falls through to Equity, including Guid.Empty.
            return ChartOfAccountGroups.Equity;
        }

        /// <summary>
        /// A Name made only of whitespace counts as missing. The key list here matches the one in
        /// GetGroup, so a new built-in account needs an entry in both chains. Without one, its name
        /// resolves to the empty string and its group to Equity.
        /// </summary>
        public string GetName()
        {
            if (!string.IsNullOrWhiteSpace(this.Name))
                return this.Name;
            if (this.Key == ChartOfAccounts.AccountsPayable)
            {
                return Strings.Accounts_payable;
            }
            if (this.Key == ChartOfAccounts.AccountsReceivable)
            {
                return Strings.Accounts_receivable;
            }
            if (this.Key == ChartOfAccounts.BillableExpensesAssetAccount)
            {
                return Strings.Billable_expenses;
            }
            if (this.Key == ChartOfAccounts.BillableTimeUnbilled)
            {
                return Strings.Billable_time;
            }
            if (this.Key == ChartOfAccounts.CapitalAccounts)
            {
                return Strings.CapitalAccounts;
            }
            if (this.Key == ChartOfAccounts.CashAtBank)
            {
                return Strings.CashAtBank;
            }
            if (this.Key == ChartOfAccounts.CashOnHand)
            {
                return Strings.CashOnHand;
            }
            if (this.Key == ChartOfAccounts.EmployeeClearingAccount)
            {
                return Strings.EmployeeClearingAccount;
            }
            if (this.Key == ChartOfAccounts.ExpenseClaims)
            {
                return Strings.Expense_claims;
            }
            if (this.Key == ChartOfAccounts.FixedAssets)
            {
                return Strings.Fixed_assets;
            }
            if (this.Key == ChartOfAccounts.FixedAssetsAccumulatedDepreciation)
            {
                return Strings.FixedAssetsAccumulatedDepreciation;
            }
            if (this.Key == ChartOfAccounts.IntangibleAssets)
            {
                return Strings.Intangible_assets;
            }
            if (this.Key == ChartOfAccounts.IntangibleAssetsAccumulatedAmortization)
            {
                return Strings.IntangibleAssetsAccumulatedAmortization;
            }
            if (this.Key == ChartOfAccounts.InventoryOnHand)
            {
                return Strings.Inventory_on_hand;
            }
            if (this.Key == ChartOfAccounts.PayrollLiabilities)
            {
                return Strings.PayrollLiabilities;
            }
            if (this.Key == ChartOfAccounts.RetainedEarnings)
            {
                return Strings.Retained_earnings;
            }
            if (this.Key == ChartOfAccounts.SpecialAccounts)
            {
                return Strings.SpecialAccounts;
            }
            // The TaxLiability key is labelled with the TaxPayable string.
            if (this.Key == ChartOfAccounts.TaxLiability)
            {
                return Strings.TaxPayable;
            }
            if (this.Key == ChartOfAccounts.WithholdingTax)
            {
                return Strings.WithholdingTax;
            }
            if (this.Key == ChartOfAccounts.WithholdingTaxReceivable)
            {
                return Strings.WithholdingTaxReceivable;
            }
            // For an unknown key with a blank Name the result is string.Empty. NameWithCode then
            // yields only the code and separator, e.g. Code 1230 gives "1230 - ".
            return string.Empty;
        }

        /// <summary>
        /// Uses GetName rather than NameWithCode, so the code prefix does not appear here.
        /// </summary>
        public override string ToString()
        {
            return this.GetName();
        }
    }
}
