/*
 * Protobuf-serialized profit and loss control account. Its display name is its own Name or, when
 * that is blank, a fixed localized label chosen by matching Key against known ChartOfAccounts
 * keys. ToString and NameWithCode both go through GetName, so every label uses the same fallback.
 */
using Manager.Globalization;
using Manager.Model.Obsolete.Obsolete18;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementControlAccount : Model.Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public int? Code;
        [ProtoMember(3)] public Guid? Group;
        [ProtoMember(8)] public Guid? TaxCode;
        [ProtoMember(9)] public ControlAccount Obsolete_ControlAccount;

        public string GetName()
        {
            // A Name that is null, empty or whitespace-only falls through to the key lookup. A
            // non-blank Name therefore always overrides the built-in label.
            if (!string.IsNullOrWhiteSpace(this.Name))
                return this.Name;
            else if (Key == ChartOfAccounts.BillableExpensesExpenseAccount)
                return Strings.Billable_expenses_unrecoverable;
            else if (Key == ChartOfAccounts.BillableExpensesIncomeAccount)
                return Strings.Billable_expenses_markup;
            else if (Key == ChartOfAccounts.BillableTimeInvoiced)
                return Strings.Billable_time_invoiced;
            else if (Key == ChartOfAccounts.BillableTimeMovement)
                return Strings.BillableTime_Movement;
            else if (Key == ChartOfAccounts.CurrencyGainLoss)
                return Strings.CurrencyGainsLosses;
            else if (Key == ChartOfAccounts.FixedAssetDepreciation)
                return Strings.FixedAssetDepreciation;
            else if (Key == ChartOfAccounts.FixedAssetsLossOnDisposal)
                return Strings.FixedAssetsLossOnDisposal;
            else if (Key == ChartOfAccounts.IntangibleAssetsAmortization)
                return Strings.IntangibleAssetAmortization;
            else if (Key == ChartOfAccounts.IntangibleAssetsGainLossOnDisposal)
                return Strings.IntangibleAssetsLossOnDisposal;
            else if (Key == ChartOfAccounts.InventoryPurchases)
                return Strings.InventoryCost;
            else if (Key == ChartOfAccounts.InventorySales)
                return Strings.InventorySales;
            else if (Key == ChartOfAccounts.LatePaymentFees)
                return Strings.LatePaymentFees;
            else if (Key == ChartOfAccounts.RoundingExpense)
                return Strings.RoundingExpense;
            else if (Key == ChartOfAccounts.WagesAndSalaries)
                return Strings.WagesAndSalaries;
            // If Name is blank and Key matches none of the listed accounts, the result is an empty
            // string rather than null, and callers get no label at all.
            return string.Empty;
        }

        public override string ToString()
        {
            return GetName();
        }

        public string NameWithCode
        {
            get
            {
                // For example, Code 5100 with a blank Name and Key equal to RoundingExpense gives
                // "5100 - " followed by the localized rounding-expense label. With a blank Name
                // and an unknown Key, it gives just "5100 - ".
                if (this.Code != null)
                    return Code.Value.ToString() + " - " + GetName();
                else
                    return GetName();
            }
        }
    }
}
