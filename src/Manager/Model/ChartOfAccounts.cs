/*
 * Static keys of the built-in ledger accounts, each a readonly Guid set once when the class is
 * first used. Code names them by field, as BankPayment and BankReceipt do with Suspense and the
 * example does with BillableExpensesAssetAccount and AccountsReceivable. Stored records and
 * postings hold the values themselves, so a changed value would no longer match them.
 */
using System;

namespace Manager.Model
{
    /// <summary>
    /// The keys of the built-in accounts. Records and postings refer to them, so each keeps its
    /// value.
    /// </summary>
    public static class ChartOfAccounts
    {
        /// <summary>
        /// Being static readonly stops reassignment. Guid is a value type, so readers get a copy
        /// that cannot alter the field.
        /// </summary>
        public static readonly Guid AccountsPayable = new Guid("361e1684-c169-488e-a654-abbfc7ac7f53");
        /// <summary>
        /// The example passes this key to GetControlAccountName.
        /// </summary>
        public static readonly Guid AccountsReceivable = new Guid("c69f34f5-5b27-4151-b072-2482c12c60c8");
        /// <summary>
        /// The example posts billable lines here, each with a Disbursement key and, in the stored
        /// payment, a customer to bill.
        /// </summary>
        public static readonly Guid BillableExpensesAssetAccount = new Guid("de4714fe-ce5a-4c19-b240-4d8e3e8637ac");
        public static readonly Guid BillableExpensesExpenseAccount = new Guid("7b22ce92-828c-4f66-8489-63633857cf57");
        public static readonly Guid BillableExpensesIncomeAccount = new Guid("1db21d30-ddd5-4719-97ff-a2d426ef5e9e");
        public static readonly Guid BillableTimeInvoiced = new Guid("7a183d26-524f-4d5b-97e1-450a2c3ee42c");
        public static readonly Guid BillableTimeMovement = new Guid("10cbaee9-a439-42fc-834f-09b30b8a9468");
        public static readonly Guid BillableTimeUnbilled = new Guid("5cb4dd4e-06a7-41b1-a110-47367525af68");
        public static readonly Guid CapitalAccounts = new Guid("58011c27-165e-48a5-80d5-5e35cfe14597");
        public static readonly Guid CashAtBank = new Guid("6e53a0b8-e650-4ddd-971b-fb7c609fca6d");
        public static readonly Guid CashOnHand = new Guid("547d3aa2-7422-4b7e-96a2-5a140e50c642");
        public static readonly Guid CurrencyGainLoss = new Guid("a812d69d-8aae-4649-8c76-d878707a3f31");
        public static readonly Guid EmployeeClearingAccount = new Guid("efe555fb-0084-4f80-a9c7-78af48bcd8ce");
        public static readonly Guid ExpenseClaims = new Guid("9a8281cc-4592-449a-8f62-25ccb2d9fb2b");
        public static readonly Guid FixedAssetDepreciation = new Guid("0fb4d02e-4aee-4f51-8903-5bf6973e4f3f");
        public static readonly Guid FixedAssets = new Guid("03c279d0-a881-43e2-a4d2-76c654f5ab94");
        public static readonly Guid FixedAssetsAccumulatedDepreciation = new Guid("a26c5f47-e882-4581-bb41-0cc9f2e1d66d");
        public static readonly Guid FixedAssetsLossOnDisposal = new Guid("0db7ad8b-edf2-4951-86f2-3c75e36cb23b");
        public static readonly Guid IntangibleAssets = new Guid("1104aece-9023-46ca-b659-f822a0c8b334");
        public static readonly Guid IntangibleAssetsAccumulatedAmortization = new Guid("235ce542-e1df-4e0b-80ea-ae383b0c196a");
        public static readonly Guid IntangibleAssetsAmortization = new Guid("506d58d6-6623-4ba7-8c67-c883630f57da");
        public static readonly Guid IntangibleAssetsGainLossOnDisposal = new Guid("08b8b082-5361-4d8e-b80b-0dc6d1e59a31");
        public static readonly Guid InventoryOnHand = new Guid("62570886-74dc-416b-8d41-dc3d59dd5f8c");
        public static readonly Guid InventoryPurchases = new Guid("c4b30998-0f13-41e8-b0b8-46c04ac5f033");
        public static readonly Guid InventorySales = new Guid("ac52a96c-e5b6-428a-9f5b-7ce77c686d3e");
        public static readonly Guid LatePaymentFees = new Guid("9a413a09-c666-4783-af9a-241b8b220fe6");
        /// <summary>
        /// The Obsolete_ keys are fields like the others and keep their values the same way.
        /// </summary>
        public static readonly Guid Obsolete_CashAtBank = new Guid("fac0ffc4-f710-49e8-81ad-decf95c2e1be");
        public static readonly Guid Obsolete_CashOnHand = new Guid("e682f2a6-54b4-4d5b-96bf-a8611f6c0543");
        public static readonly Guid Obsolete_CustomerCredits = new Guid("29e73c92-e67b-4395-b547-63097cb9af3d");
        public static readonly Guid Obsolete_SupplierCredits = new Guid("29162b09-3553-4223-b577-fa8670dfe082");
        public static readonly Guid PayrollLiabilities = new Guid("e803652a-81f3-44a3-99e3-df074ad801a7");
        public static readonly Guid RetainedEarnings = new Guid("a4a9da08-bc89-4e1b-8e56-33f6f63af589");
        public static readonly Guid RoundingExpense = new Guid("fd2afd82-e193-41bf-96d7-4fa05100b3e3");
        public static readonly Guid SpecialAccounts = new Guid("4e905261-189c-4295-90b3-cca6ce50e131");
        public static readonly Guid StartingBalanceEquity = new Guid("0c22ea79-1c6f-41e5-858c-199220a6f6b7");
        /// <summary>
        /// The fallback account. BankPayment and BankReceipt post a line with no item and no
        /// account here, and also their balancing posting when BankAccount is null.
        /// </summary>
        public static readonly Guid Suspense = new Guid("432a403a-a33e-4db6-a98b-9bc41687f66f");
        public static readonly Guid TaxLiability = new Guid("54331ef4-d2de-4df8-81da-08eae1e4892a");
        public static readonly Guid WagesAndSalaries = new Guid("0bad5f4f-8b96-4a2a-ba72-f65ec1e811cb");
        public static readonly Guid WithholdingTax = new Guid("393c64e7-8e7b-4f20-a136-09c41dade509");
        public static readonly Guid WithholdingTaxReceivable = new Guid("55c01df5-babc-464e-b0ab-fb30fbf74b9f");
    }
}
