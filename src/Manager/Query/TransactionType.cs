/*
 * Kinds of ledger transaction, opening balance kinds first and then entries and documents; members
 * take implicit values counted from 0 in declaration order.
 */
namespace Manager.Query
{
    public enum TransactionType
    {
        BankAccountOpeningBalance,
        CashAccountOpeningBalance,
        GeneralLedgerAccountOpeningBalance,
        InventoryItemOpeningBalance,
        FixedAssetOpeningBalance,
        FixedAssetAccumulatedDepreciationOpeningBalance,
        IntangibleAssetOpeningBalance,
        IntangibleAssetAccumulatedAmortizationOpeningBalance,
        CapitalAccountOpeningBalance,
        SuspenseOpeningBalance,
        CustomerAdvancePaymentsOpeningBalance,
        SupplierAdvancePaymentsOpeningBalance,
        AccountsReceivableOpeningBalance,
        AccountsPayableOpeningBalance,
        EmployeeOpeningBalance,
        ControlAccountOpeningBalance,
        SpecialAccountOpeningBalance,
        /// <summary>
        /// Values are positional: the 17 opening balance kinds above take 0 to 16, so JournalEntry
        /// is 17, and inserting a member earlier shifts every later value.
        /// </summary>
        JournalEntry,
        BankPayment,
        BankReceipt,
        CashPayment,
        CashReceipt,
        Transfer,
        ExpenseClaim,
        SalesInvoice,
        CreditNote,
        PurchaseInvoice,
        BillableTimeEntry,
        FixedAssetDepreciation,
        IntangibleAssetAmortization,
        Payslip,
        DebitNote,
        ProductionOrder,
        WithholdingTaxReceipt,
        DeliveryNote,
        GoodsReceipt,
        InventoryTransfer,
        CashBasisSalesInvoice,
        CashBasisPurchaseInvoice,
        FixedAssetDisposal,
        IntangibleAssetDisposal,
        ExchangeGainLoss,
        ExchangeGainLossAccountAdjustment,
        BillableTimeAdjustment,
        DisbursementWriteOff,
        InventoryWriteOff,
        /// <summary>
        /// Last member, value 46; it shares its name with the Manager.Model.Enums.LatePaymentFees
        /// type but lives in another namespace.
        /// </summary>
        LatePaymentFees
    }
}
