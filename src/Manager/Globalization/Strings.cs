/*
 * Holds the program's user-facing English text as public static string fields on one static class,
 * in no strict order. Most values are plain words or sentences. Some are composite format strings
 * with numbered placeholders such as {0} and {1}, which a caller fills in with a call such as
 * string.Format. The fields are neither const nor readonly, so any code can assign a new value at
 * run time, and every later read sees that value. Nothing here guards concurrent writes. There are
 * no methods, so the class holds values and does no work of its own.
 */
using System;
using System.Collections.Generic;

namespace Manager.Globalization
{
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited, and every member is read as
    /// Strings.Name. The field initializers run once, in the order written, before the first field
    /// is used, so a value read at start-up is already the literal shown here unless other code has
    /// reassigned it.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// This value is built by joining two literals with +, and the compiler folds them into one
        /// string. The space after "{0}." is what separates the two sentences once joined, so it
        /// must stay if the literal is split differently. {0} takes the lock date: formatting with
        /// the argument "X" gives "Lock date is in place as at X. You can only update or delete
        /// transactions dated after this date." The boundary agrees with LockDateDescription: dated
        /// on or before is locked, dated after can be changed.
        /// </summary>
        public static string LockDateExplanation = "Lock date is in place as at {0}. "
                                                 + "You can only update or delete transactions dated after this date.";
		/// <summary>
		/// Convert is the bare verb, while the next two fields are full phrases. Each is an
		/// independent field, so assigning a new value to one leaves the others unchanged.
		/// </summary>
		public static string Convert = "Convert";
		public static string ConvertIntoCashAccount = "Convert into cash account";
		/// <summary>
		/// This has the same wording as ConvertIntoCashAccount except for the account kind. The two
		/// must be edited separately to stay parallel.
		/// </summary>
		public static string ConvertIntoBankAccount = "Convert into bank account";
		public static string Invoices = "Invoices";
		public static string Themes = "Themes";
		/// <summary>
		/// CustomTheme and BuiltInTheme are a matching pair of kinds. NewTheme, like other "New
		/// ..." values here, uses title case, while these two use sentence case.
		/// </summary>
		public static string CustomTheme = "Custom theme";
		public static string BuiltInTheme = "Built-in theme";
		public static string NewTheme = "New Theme";
        /// <summary>
        /// Unspecified stands alone. UnspecifiedLocation below carries its own full wording and
        /// does not reuse this field, so changing this text does not change that one.
        /// </summary>
        public static string Unspecified = "Unspecified";
        public static string Theme = "Theme";
        /// <summary>
        /// The singular, plural and "New ..." forms of a term are kept as three separate fields, as
        /// they are for many terms in this class. Renaming the term in the interface means editing
        /// each field.
        /// </summary>
        public static string InventoryTransfers = "Inventory Transfers";
        public static string InventoryTransfer = "Inventory Transfer";
        public static string NewInventoryTransfer = "New Inventory Transfer";
        public static string UnspecifiedLocation = "Unspecified location";
        public static string Location = "Location";
        public static string InventoryLocation = "Inventory location";
        public static string InventoryLocations = "Inventory locations";
        public static string NewAttachment = "New Attachment";
        /// <summary>
        /// FromDate holds the same text as From further down, and ToDate the same as To. They are
        /// distinct fields with equal values. Reassigning one at run time does not affect its twin,
        /// and string equality between them holds only while both keep the text shown.
        /// </summary>
        public static string FromDate = "From";
        public static string ToDate = "To";
        public static string TaxReport = "Tax Report";
        public static string TaxReports = "Tax Reports";
        public static string AddNonInventoryCostIntoProduction = "Add non-inventory cost into production";
        public static string TestEmailSettings = "Test email settings";
        public static string TestMessage = "Test Message";
        public static string TestEmailSuccessfullySent = "Test message has been successfully sent.";
        public static string EmailSendingFormat = "Email sending format";
        public static string PlainText = "Plain text";
        /// <summary>
        /// The field is named PageSize but holds the text "Paper size". Go by the value when
        /// matching what appears on screen.
        /// </summary>
        public static string PageSize = "Paper size";
        public static string FreightIn = "Freight-in";
        /// <summary>
        /// {1} appears twice and {0} once, so the second argument is used for both the balance
        /// sheet date and the period end. Formatting with ("A", "B") gives "This summary is set to
        /// show balance sheet as at B and profit and loss statement for the period from A to B."
        /// Passing only one argument makes string.Format throw FormatException, because index 1
        /// would have no value.
        /// </summary>
        public static string SummaryDescription = "This summary is set to show balance sheet as at {1} and profit and loss statement for the period from {0} to {1}.";
        /// <summary>
        /// {0} takes the count and {1} the date. Formatting with (3, "D") gives "There are 3
        /// transactions dated after D therefore they are not accounted for in this view." With no
        /// format provider, the count is rendered in the current culture.
        /// </summary>
        public static string TransactionWarning = "There are {0} transactions dated after {1} therefore they are not accounted for in this view.";
        /// <summary>
        /// These names begin with an underscore because a C# identifier cannot start with a digit.
        /// The four fixed buckets cover 1-30, 31-60 and 61-90 days, then 90+. The ranges meet
        /// without overlap at 30/31 and 60/61, and the last is open-ended.
        /// </summary>
        public static string _1_30_days_overdue = "1-30 days overdue";
        /// <summary>
        /// This is a fixed singular text with no placeholder. The plural with a count is XXX_days,
        /// so the value 1 would need this field rather than XXX_days to read as singular.
        /// </summary>
        public static string _1_day = "1 day";
        public static string _31_60_days_overdue = "31-60 days overdue";
        public static string _61_90_days_overdue = "61-90 days overdue";
        public static string _90plus_days_overdue = "90+ days overdue";
        /// <summary>
        /// Unlike the fixed buckets above, this one takes the day count as {0}. Formatting with 45
        /// gives "45 days overdue".
        /// </summary>
        public static string _XXX_days_overdue = "{0} days overdue";
        /// <summary>
        /// The '#' is literal text. Composite formatting gives special meaning only to braces, so
        /// "PO #" passes through string.Format unchanged.
        /// </summary>
        public static string AbbreviatedPurchaseOrderNumber = "PO #";
        public static string Account = "Account";
        public static string Archived = "Archived";
        /// <summary>
        /// Accounting_fees and the following lower-case account-style names use sentence case,
        /// while report and screen titles such as Aged_payables use title case. New entries should
        /// follow whichever group they belong to.
        /// </summary>
        public static string Accounting_fees = "Accounting fees";
        public static string Accounting_Method = "Accounting method";
        public static string Accounts_payable = "Accounts payable";
        public static string Accounts_receivable = "Accounts receivable";
        public static string Accrual_basis = "Accrual basis";
        public static string Amortization = "Amortization";
        public static string AccumulatedAmortization = "Accumulated amortization";
        public static string AccumulatedDepreciation = "Accumulated depreciation";
        public static string ActualBalance = "Actual balance";
        public static string Add_Business = "Add Business";
        public static string AddComparativeColumn = "Add comparative column";
        public static string Additions = "Additions";
        public static string AddLine = "Add line";
        public static string Address = "Address";
        public static string Administrator = "Administrator";
        public static string Advertising_and_promotion = "Advertising and promotion";
        public static string Aged_payables = "Aged Payables";
        public static string Aged_receivables = "Aged Receivables";
        /// <summary>
        /// This is one fixed sentence that already includes the word "Error." The separate Error
        /// field is not part of it, so changing Error leaves this message untouched.
        /// </summary>
        public static string AllFieldsRequiredError = "Error. Please complete all fields.";
        public static string Allocation = "Allocation";
        public static string Amount = "Amount";
        public static string Amount_credited = "Amount credited";
        public static string Amount_paid = "Amount paid";
        public static string AmountsAreTaxInclusive = "Amounts are tax inclusive";
        public static string AmountToPay = "Amount to pay";
        public static string ApplicationData = "Application Data";
        public static string Are_you_sure = "Are you sure?";
        /// <summary>
        /// {0} receives whatever date text the caller supplies. Formatting with "X" gives "As at
        /// X". No date format is applied here, so the caller must convert a date to the wanted text
        /// first, or accept its default ToString under the current culture.
        /// </summary>
        public static string As_at_XXX = "As at {0}";
        public static string Assets = "Assets";
        public static string AtCost = "At cost";
        public static string AuthorizedBy = "Authorized by";
        public static string AvailableCredit = "Available credit";
        public static string Back = "Back";
        public static string Backup = "Backup";
        public static string Balance = "Balance";
        public static string Balance_due = "Balance due";
        /// <summary>
        /// The single placeholder follows "paid by". Formatting with "X" gives "Balance due if paid
        /// by X".
        /// </summary>
        public static string Balance_due_if_paid_by = "Balance due if paid by {0}";
        public static string Balance_sheet = "Balance Sheet";
        public static string BalanceAtBeginningOfPeriod = "Balance at beginning of period";
        public static string BalanceAtEndOfPeriod = "Balance at end of period";
        public static string Balanced = "Balanced";
        /// <summary>
        /// Bank_account and BankAccount both hold "Bank account". They are two fields with equal
        /// text and are independent once either is reassigned.
        /// </summary>
        public static string Bank_account = "Bank account";
        public static string Bank_charges = "Bank charges";
        public static string BankAccount = "Bank account";
        public static string LastReconciliation = "Last reconciliation";
        public static string BankReconciliation = "Bank Reconciliation";
        public static string BankReconciliations = "Bank Reconciliations";
        public static string BankReconciliationStatement = "Bank Reconciliation Statement";
        /// <summary>
        /// This is a fixed label with no placeholder, unlike ClosingBalanceAsPerBankStatement
        /// below, which asks a question and needs two arguments.
        /// </summary>
        public static string ClosingBalanceAsPerBank = "Closing balance as per bank statement";
        public static string ClosingBalanceAsPerBalanceSheet = "Closing balance as per balance sheet";
        /// <summary>
        /// This and the next field each take one argument after "as at". Formatting with "X" gives
        /// "No pending deposits as at X".
        /// </summary>
        public static string NoPendingDepositsAsAt = "No pending deposits as at {0}";
        public static string NoPendingWithdrawalsAsAt = "No pending withdrawals as at {0}";
        public static string BankRules = "Bank Rules";
        public static string BaseCurrency = "Base Currency";
        public static string Billable_expenses = "Billable expenses";
        public static string Billable_expenses_markup = "Billable expenses - markup";
        public static string Billable_expenses_unrecoverable = "Billable expenses - unrecoverable";
        public static string Billable_time = "Billable time";
        public static string Billable_time_invoiced = "Billable time - invoiced";
        public static string BillableExpense = "Billable expense";
        public static string BillableExpenses = "Billable Expenses";
        public static string BillableTime = "Billable Time";
        public static string BillableTime_Movement = "Billable time - movement";
        public static string BillableTimeAdjustment = "Billable time adjustment";
        public static string Billing_address = "Billing address";
        public static string BillOfMaterials = "Bill of materials";
        public static string BookValue = "Book value";
        public static string BulkUpdate = "Bulk Update";
        public static string Business_Name = "Business Name";
        public static string BusinessDetails = "Business Details";
        public static string Businesses = "Businesses";
        public static string BusinessIdentifier = "Business Identifier";
        /// <summary>
        /// The letters XXX in this value are literal text, not placeholders. Only braces are
        /// interpreted by string.Format, so this string formats to itself. This differs from fields
        /// whose names contain XXX, where the value uses {0}.
        /// </summary>
        public static string BusinessIdentifierExamples = "VAT XXX XXX XXX, TIN XXX XXX XXX, ABN XXX XXX XXX etc.";
        public static string BusinessLogo = "Business Logo";
        public static string By = "By";
        public static string Cancel = "Cancel";
        public static string CapitalAccount = "Capital Account";
        public static string CapitalAccounts = "Capital Accounts";
        public static string CapitalAccountsSummary = "Capital Accounts Summary";
        public static string CapitalSubaccounts = "Capital subaccounts";
        public static string Cash_basis = "Cash basis";
        public static string CashAccount = "Cash account";
        /// <summary>
        /// CashAccounts and BankAccounts are titles, while CashAccount and Bank_account above are
        /// lower-case labels. Case differs between singular and plural forms, so they cannot be
        /// derived from each other.
        /// </summary>
        public static string CashAccounts = "Cash Accounts";
        public static string BankAccounts = "Bank Accounts";
        public static string NewBankAccount = "New Bank Account";
        public static string CashAtTheBeginningOfThePeriod = "Cash at the beginning of the period";
        public static string CashAtTheEndOfThePeriod = "Cash at the end of the period";
        public static string CashSummary = "Cash Summary";
        public static string ChargeMonthly = "Charge monthly";
        public static string Chart_of_accounts = "Chart of Accounts";
        public static string Cleared = "Cleared";
        public static string Clone = "Clone";
        public static string Closing = "Closing";
        public static string Closing_balance = "Closing balance";
        /// <summary>
        /// ClosingBalanceBeforeImport and ClosingBalanceAfterImport are a matching pair, alongside
        /// the three NumberOfTransactions... counts further down. Each is a fixed label, and the
        /// numbers shown beside them come from elsewhere.
        /// </summary>
        public static string ClosingBalanceAfterImport = "Closing balance after import";
        /// <summary>
        /// {0} follows "of" and {1} follows "as at", so argument order matters. Formatting with
        /// ("A", "B") gives "What was the closing balance of A as at B as per bank statement?"
        /// Swapping the arguments swaps the two places in the sentence.
        /// </summary>
        public static string ClosingBalanceAsPerBankStatement = "What was the closing balance of {0} as at {1} as per bank statement?";
        public static string ClosingBalanceBeforeImport = "Closing balance before import";
        public static string ClosingBalances = "Closing balances";
        public static string Code = "Code";
        public static string Computer_equipment = "Computer equipment";
        public static string Contact = "Contact";
        public static string ContactDetails = "Contact details";
        /// <summary>
        /// This sentence has no full stop at the end, unlike most message sentences here.
        /// TradingNameDescription is built the same way. Anything joining them to other text must
        /// add its own punctuation.
        /// </summary>
        public static string ContactDetailsDescription = "Enter contact details as they should appear at the top of all invoices you print or send";
        public static string Contribution = "Contribution";
        public static string CopyTo = "Copy to";
        public static string CostAdjustmentToRecoverFromNegativeInventory = "Cost adjustment to recover from negative inventory";
        public static string Create = "Create";
        public static string CreateAndAddAnother = "Create & add another";
        public static string CreateNewBusiness = "Create New Business";
        public static string Credit = "Credit";
        public static string CreditLimit = "Credit limit";
        public static string CreditNote = "Credit Note";
        public static string CreditNotes = "Credit Notes";
        public static string Currency = "Currency";
        /// <summary>
        /// The parentheses are literal characters, and the field name does not match the wording.
        /// ForeignExchangeGain and ForeignExchangeLoss further down are separate single-direction
        /// texts.
        /// </summary>
        public static string CurrencyGainsLosses = "Foreign exchange gains (losses)";
        public static string Current = "Current";
        public static string Custom = "Custom";
        public static string ColumnName = "Column name";
        public static string Customer = "Customer";
        public static string Customers = "Customers";
        public static string CustomerStatement = "Customer Statement";
        public static string CustomerStatements = "Customer Statements";
        public static string CustomField = "Custom Field";
        public static string CustomFields = "Custom Fields";
        public static string ControlAccount = "Control account";
        /// <summary>
        /// The ampersand is stored as a raw character, as in Total_liabilities_and_equity and
        /// WagesAndSalaries. The text itself carries no escaping for any output format.
        /// </summary>
        public static string CashAndCashEquivalents = "Cash & cash equivalents";
        public static string CashAtBank = "Cash at bank";
        public static string CashOnHand = "Cash on hand";
        public static string Customize = "Customize";
        public static string Date = "Date";
        public static string DateFormat = "Date format";
        public static string NumberFormat = "Number format";
        public static string DateOfDisposal = "Date of disposal";
        /// <summary>
        /// Days is lower case so it can sit mid-sentence after a number the caller places before
        /// it. XXX_days instead builds the number and the word together from one argument.
        /// </summary>
        public static string Days = "days";
        public static string Debit = "Debit";
        public static string DebitNote = "Debit Note";
        public static string DebitNotes = "Debit Notes";
        public static string Deduction = "Deduction";
        public static string Delete = "Delete";
        public static string DeliveryAddress = "Delivery address";
        public static string DeliveryDate = "Delivery date";
        public static string DeliveryInstructions = "Delivery Instructions";
        public static string DeliveryNote = "Delivery Note";
        public static string DeliveryNotes = "Delivery Notes";
        public static string GoodsReceipts = "Goods Receipts";
        public static string GoodsReceipt = "Goods Receipt";
        public static string NewGoodsReceipt = "New Goods Receipt";
        public static string Depreciation = "Depreciation";
        public static string Description = "Description";
        public static string Discount = "Discount";
        public static string Disposals = "Disposals";
        public static string Disposed_intangible_asset = "Disposed intangible asset";
        public static string DisposedFixedAsset = "Disposed fixed asset";
        /// <summary>
        /// Formatting with "X" gives "Disposed on X".
        /// </summary>
        public static string DisposedOnXxx = "Disposed on {0}";
        public static string Donations = "Donations";
        public static string DoNotCharge = "Do not charge";
        public static string Drawings = "Drawings";
        public static string Due_date = "Due date";
        /// <summary>
        /// Due_in_XXX_days takes the count. The zero-day and one-day cases have their own fixed
        /// texts, Due_today and Due_tomorrow, so formatting this one with 0 or 1 gives different
        /// wording from those fields.
        /// </summary>
        public static string Due_in_XXX_days = "Due in {0} days";
        public static string Due_today = "Due today";
        public static string Due_tomorrow = "Due tomorrow";
        public static string Earnings = "Earnings";
        public static string Edit = "Edit";
        public static string TaxRate = "Tax rate";
        public static string Electricity = "Electricity";
        public static string EmailAddress = "Email address";
        public static string SendCopyToThisAddress = "Send a copy of every email to this address";
        public static string Emails = "Emails";
        public static string EmailSettings = "Email Settings";
        public static string EmailTemplates = "Email Templates";
        public static string FormDefaults = "Form Defaults";
        public static string Employee = "Employee";
        public static string EmployeeClearingAccount = "Employee clearing account";
        public static string Employees = "Employees";
        public static string EmployerContribution = "Employer contribution";
        /// <summary>
        /// Strings.Empty holds the word "Empty". It is not a zero-length string like string.Empty,
        /// and the two are different values that must not be swapped.
        /// </summary>
        public static string Empty = "Empty";
        public static string Entertainment = "Entertainment";
        public static string Equity = "Equity";
        public static string Error = "Error";
        public static string ExchangeRates = "Exchange Rates";
        public static string ExchangeRate = "Exchange rate";
        public static string Expense_claims = "Expense claims";
        public static string ExpenseClaim = "Expense Claim";
        public static string ExpenseClaimPayers = "Expense Claim Payers";
        public static string ExpenseClaims = "Expense Claims";
        public static string ExpenseClaimsSummary = "Expense Claims Summary";
        public static string Expenses = "Expenses";
        public static string Export = "Export";
        public static string Fax = "Fax";
        public static string FinancialStatements = "Financial Statements";
        public static string FinishedInventoryItem = "Finished item";
        public static string Fixed_assets = "Fixed assets";
        public static string Fixed_assets_depreciation = "Fixed assets - depreciation";
        public static string FixedAsset = "Fixed Asset";
        public static string FixedAssetDepreciation = "Fixed Asset Depreciation";
        public static string FixedAssetDisposal = "Fixed Asset Disposal";
        public static string FixedAssets = "Fixed Assets";
        public static string FixedAssetsAccumulatedDepreciation = "Fixed assets, accumulated depreciation";
        public static string FixedAssetsLossOnDisposal = "Fixed assets - loss on disposal";
        public static string FixedAssetSummary = "Fixed Asset Summary";
        public static string IntangibleAssetSummary = "Intangible Asset Summary";
        public static string Footer = "Footer";
        /// <summary>
        /// {0} is the period start and {1} the period end. Formatting with ("A", "B") gives "For
        /// the period from A to B". Supplying only one argument throws FormatException.
        /// </summary>
        public static string For_the_period_from_XXX_to_XXX = "For the period from {0} to {1}";
        public static string From = "From";
        public static string FullAccess = "Full access";
        public static string FundsContributed = "Funds contributed";
        public static string General_ledger = "General Ledger";
        public static string General_Ledger_Summary = "General Ledger Summary";
        public static string GeneralLedgerTransactions = "General Ledger Transactions";
        public static string GrossPay = "Gross pay";
        public static string Group = "Group";
        /// <summary>
        /// {0} is the number of hidden rows and {1} the text searched for. Formatting with (4,
        /// "abc") gives "4 rows hidden because they don't contain abc". The apostrophe needs no
        /// escaping in a regular C# string literal.
        /// </summary>
        public static string HiddenRowsCount = "{0} rows hidden because they don't contain {1}";
        public static string HideTotalAmount = "Hide total amount";
        public static string Host = "Host";
        public static string HourlyRate = "Hourly rate";
        public static string Hours = "Hours";
        public static string Import = "Import";
        public static string ImportBusiness = "Import Business";
        public static string ImportBankStatement = "Import bank statement";
        public static string ImportedFileInvalid = "The file you are trying to import is invalid";
        public static string Inactive = "Inactive";
        public static string Active = "Active";
        public static string InBuiltTaxCode = "In-built Tax Code";
        /// <summary>
        /// Formatting with "X" gives "Includes X".
        /// </summary>
        public static string Includes_XXX = "Includes {0}";
        public static string Income = "Income";
        public static string Inflows = "Inflows";
        public static string Intangible_assets = "Intangible assets";
        public static string IntangibleAsset = "Intangible Asset";
        public static string IntangibleAssetAmortization = "Intangible Asset Amortization";
        public static string IntangibleAssets = "Intangible Assets";
        public static string IntangibleAssetsAccumulatedAmortization = "Intangible assets, accumulated amortization";
        public static string IntangibleAssetsAmortization = "Intangible assets - amortization";
        public static string IntangibleAssetsLossOnDisposal = "Intangible assets - loss on disposal";
        public static string Interest_received = "Interest received";
        /// <summary>
        /// The wording does not say whether the username or the password failed. It is one fixed
        /// sentence used as a whole.
        /// </summary>
        public static string InvalidUsernameOrPassword = "Invalid username or password. Please try again.";
        public static string Inventory_on_hand = "Inventory on hand";
        public static string InventoryCost = "Inventory - cost";
        public static string InventoryItem = "Inventory Item";
        public static string InventoryItems = "Inventory Items";
        public static string InventoryKits = "Inventory Kits";
        public static string InventoryMovement = "Inventory Movement";
        public static string InventoryPriceList = "Inventory Price List";
        public static string InventoryProfitMargin = "Inventory Profit Margin";
        public static string InventoryQuantityMovement = "Inventory Quantity Movement";
        public static string InventoryQuantityByLocation = "Inventory Quantity by Location";
        public static string InventorySales = "Inventory - sales";
        public static string InventoryValueMovement = "Inventory Value Movement";
        public static string InventoryWriteOff = "Inventory Write-off";
        public static string InventoryWriteOffs = "Inventory Write-offs";
        public static string Invoice = "Invoice";
        public static string Invoiced = "Invoiced";
        public static string InvoiceDate = "Invoice date";
        public static string InvoiceNumber = "Invoice number";
        public static string InvoiceTotal = "Invoice total";
        public static string Issue_date = "Issue date";
        public static string Item = "Item";
        public static string ItemCode = "Item code";
        public static string ItemName = "Item name";
        public static string Journal_entries = "Journal Entries";
        public static string Journal_entry = "Journal Entry";
        public static string Label = "Label";
        public static string Language = "Language";
        public static string LatePaymentFees = "Late payment fees";
        public static string LearnMore = "Learn More";
        public static string Legal_fees = "Legal fees";
        /// <summary>
        /// Less and Add are single capitalised words with no placeholder. Any amount shown next to
        /// them is supplied separately.
        /// </summary>
        public static string Less = "Less";
        public static string Add = "Add";
        public static string Liabilities = "Liabilities";
        public static string LimitedAccess = "Limited access";
        public static string LockDate = "Lock Date";
        public static string Login = "Login";
        public static string Logout = "Logout";
        public static string AuditTrail = "Audit Trail";
        public static string ProductionOrder = "Production Order";
        public static string NewProductionOrder = "New Production Order";
        public static string ProductionOrders = "Production Orders";
        public static string Margin = "Margin";
        public static string Message_body = "Message body";
        public static string Minutes = "Minutes";
        public static string Mobile_number = "Mobile";
        public static string Motor_vehicle_expenses = "Motor vehicle expenses";
        /// <summary>
        /// This and TryCloudEditionForMultiUserAccessAndOtherBenefits are separate full sentences,
        /// each ending in a full stop. Showing both together needs a separator between them.
        /// </summary>
        public static string MultiUserAccessNotAvailableInDesktopEdition = "Multi-user access is not available in desktop edition.";
        public static string Folder = "Folder";
        public static string Folders = "Folders";
        public static string NewFolder = "New Folder";
        public static string Name = "Name";
        public static string Filter = "Filter";
        public static string Narration = "Narration";
        public static string Net = "Net";
        public static string Never = "Never";
        public static string Net_assets = "Net assets";
        public static string Total_assets = "Total assets";
        public static string Total_liabilities_and_equity = "Total liabilities & equity";
        /// <summary>
        /// Net_loss, Net_profit and Net_profit_loss are three distinct fixed texts. Nothing here
        /// chooses among them by the sign of an amount, so that choice lies with the caller.
        /// </summary>
        public static string Net_loss = "Net loss";
        public static string Net_movement = "Net movement";
        public static string Net_profit = "Net profit";
        public static string Net_profit_loss = "Net profit (loss)";
        public static string NetIncreaseOrDecreaseInCashHeld = "Net increase (decrease) in cash held";
        public static string NetPay = "Net pay";
        public static string NetPurchases = "Net Purchases";
        public static string NetSales = "Net Sales";
        public static string New_account = "New Account";
        public static string NewAmortizationEntry = "New Amortization Entry";
        public static string NewBillableTimeEntry = "New Billable Time";
        public static string NewCapitalAccount = "New Capital Account";
        public static string NewSpecialAccount = "New Special Account";
        public static string SpecialAccount = "Special Account";
        public static string SpecialAccounts = "Special Accounts";
        public static string NewCashAccount = "New Cash Account";
        public static string NewCashTransaction = "New Cash Transaction";
        public static string NewBankTransaction = "New Bank Transaction";
        public static string NewCreditNote = "New Credit Note";
        public static string NewCustomer = "New Customer";
        public static string NewCustomField = "New Custom Field";
        public static string NewCustomTaxCode = "New custom tax code";
        public static string NewDeliveryNote = "New Delivery Note";
        public static string NewDebitNote = "New Debit Note";
        public static string NewDepreciationEntry = "New Depreciation Entry";
        public static string NewExchangeRate = "New Exchange Rate";
        public static string NewExpenseClaim = "New Expense Claim";
        public static string NewFixedAsset = "New Fixed Asset";
        public static string NewGroup = "New Group";
        public static string NewInventoryItem = "New Inventory Item";
        public static string NewInventoryLocation = "New Inventory Location";
        public static string NewJournalEntry = "New Journal Entry";
        public static string NewPurchaseInvoice = "New Purchase Invoice";
        public static string NewPurchaseOrder = "New Purchase Order";
        public static string NewReport = "New Report";
        public static string NewBankReconciliation = "New Bank Reconciliation";
        public static string NewSalesInvoice = "New Sales Invoice";
        public static string NewSalesOrder = "New Sales Order";
        public static string NewSalesQuote = "New Sales Quote";
        public static string NewSupplier = "New Supplier";
        public static string NewTaxCode = "New Tax Code";
        public static string NewTrackingCode = "New Tracking Code";
        public static string NewUser = "New User";
        public static string NewWriteOff = "New Write-off";
        public static string Next = "Next";
        public static string No_due_date = "No due date";
        public static string NoMatchesFound = "No matches found";
        /// <summary>
        /// None and Never are plain words. They are not null or empty values, so a check for "no
        /// value" must compare against string.IsNullOrEmpty rather than these fields.
        /// </summary>
        public static string None = "None";
        public static string NoTax = "No tax";
        public static string Notes = "Notes";
        /// <summary>
        /// These three count labels are fixed texts with no placeholders, and each number is shown
        /// beside the label, not inside it. Compare XXX_Transactions, which puts a count into the
        /// text itself.
        /// </summary>
        public static string NumberOfTransactionsAlreadyImported = "Number of transactions already imported";
        public static string NumberOfTransactionsInTheFile = "Number of transactions in the file";
        public static string NumberOfTransactionsToImport = "Number of transactions to import";
        public static string OnlyAdminsCanRenameBusinessName = "Only administrators can rename business name.";
        public static string Opening = "Opening";
        public static string Opening_balance = "Opening balance";
        public static string Automatic = "Automatic";
        public static string Optional = "Optional";
        public static string QuoteNumber = "Quote number";
        public static string OrderNumber = "Order number";
        public static string OtherMovements = "Other movements";
        public static string Outflows = "Outflows";
        public static string Overdue = "Overdue";
        public static string Overdue_yesterday = "Overdue yesterday";
        public static string Overpaid = "Overpaid";
        /// <summary>
        /// {0} is the current page and {1} the page count. Formatting with (2, 5) gives "Page 2 of
        /// 5". Reversing the arguments gives "Page 5 of 2", since the format string does not check
        /// the values.
        /// </summary>
        public static string Page_XXX_of_XXX = "Page {0} of {1}";
        public static string Paid_in_full = "Paid in full";
        public static string PaidFrom = "Paid from";
        public static string PaidInAdvance = "Paid in advance";
        public static string Password = "Password";
        public static string Payee = "Payee";
        public static string Payer = "Payer";
        public static string BankTransaction = "Bank Transaction";
        public static string BankTransactions = "Bank Transactions";
        public static string CashTransaction = "Cash Transaction";
        public static string CashTransactions = "Cash Transactions";
        public static string Bank_payment = "Bank Payment";
        public static string Cash_payment = "Cash Payment";
        public static string Bank_receipt = "Bank Receipt";
        public static string Cash_receipt = "Cash Receipt";
        public static string Payments = "Payments";
        public static string PayrollLiabilities = "Payroll liabilities";
        public static string Payslip = "Payslip";
        public static string PayslipContributionsSummary = "Payslip Contributions Summary";
        public static string PayslipDeductionsSummary = "Payslip Deductions Summary";
        public static string PayslipEarningsSummary = "Payslip Earnings Summary";
        public static string PayslipItems = "Payslip Items";
        public static string Payslips = "Payslips";
        public static string PayslipSummary = "Payslip Summary";
        public static string Popular = "Popular";
        public static string SalesInvoiceTotalsByCustomer = "Sales Invoice Totals by Customer";
        public static string SalesInvoiceTotalsByItem = "Sales Invoice Totals by Item";
        public static string SalesInvoiceTotalsByCustomField = "Sales Invoice Totals by Custom Field";
        public static string Port = "Port";
        public static string Preferences = "Preferences";
        public static string Support = "Support";
        public static string Print = "Print";
        public static string Printing_and_stationery = "Printing and stationery";
        public static string Profit = "Profit";
        public static string Profit_and_loss_statement = "Profit and Loss Statement";
        public static string Profit_and_loss_statement_Actual_vs_Budget = "Profit and Loss Statement (Actual vs Budget)";
        public static string ProfitLossForThePeriod = "Profit (loss) for the period";
        public static string PurchaseCost = "Purchase cost";
        public static string AverageCost = "Average cost";
        public static string PurchaseInvoice = "Purchase Invoice";
        public static string PurchaseInvoices = "Purchase Invoices";
        /// <summary>
        /// This and the other "There is at least one ..." notices are fixed sentences with no count
        /// placeholder, so they read the same for one pending item or many.
        /// </summary>
        public static string There_is_at_least_one_recurring_invoice_pending_to_be_issued = "There is at least one recurring invoice pending to be issued";
        public static string There_is_at_least_one_recurring_journal_entry_pending_to_be_created = "There is at least one recurring journal entry pending to be created";
        public static string PurchaseOrder = "Purchase Order";
        public static string PurchaseOrders = "Purchase Orders";
        public static string PurchasePrice = "Purchase price";
        public static string Purchases = "Purchases";
        public static string Qty = "Qty";
        public static string QtyOnHand = "Qty on hand";
        public static string QtyToReceive = "Qty to receive";
        public static string QtyToDeliver = "Qty to deliver";
        public static string QtyToInvoice = "Qty to invoice";
        public static string QtyOwned = "Qty owned";
        public static string ValueOnHand = "Value on hand";
        public static string Quote = "Quote";
        public static string Rate = "Rate";
        public static string Withholding_tax_receipt = "Withholding tax receipt";
        public static string ReceivedIn = "Received in";
        public static string ReceiveMoney = "Receive money";
        public static string Reconciled = "Reconciled";
        public static string NotReconciled = "Not reconciled";
        public static string RecurringSalesInvoices = "Recurring Sales Invoices";
        public static string Reference = "Reference";
        public static string Refund = "Refund";
        public static string Remove_Business = "Remove Business";
        public static string Rename = "Rename";
        public static string Rent = "Rent";
        public static string Repairs_and_maintenance = "Repairs and maintenance";
        public static string Reports = "Reports";
        public static string RestrictedUser = "Restricted user";
        public static string Retained_earnings = "Retained earnings";
        public static string Role = "Role";
        public static string RoundDown = "Round down";
        public static string Percentage = "Percentage";
        public static string Budget = "Budget";
        public static string Actual = "Actual";
        public static string ExactAmount = "Exact amount";
        public static string Rounding = "Rounding";
        public static string RoundOffTheTotal = "Round off the total";
        public static string RoundingExpense = "Rounding expense";
        public static string RoundToNearest = "Round to nearest";
        public static string SalesPrice = "Sales price";
        public static string Sales = "Sales";
        public static string CostOfSales = "Cost of sales";
        public static string SalesInvoice = "Sales Invoice";
        public static string Line = "Line";
        public static string SalesInvoices = "Sales Invoices";
        public static string SalesOrder = "Sales Order";
        public static string SalesOrders = "Sales Orders";
        public static string SalesQuote = "Sales Quote";
        public static string NonInventoryItem = "Non-inventory Item";
        public static string NonInventoryItems = "Non-inventory Items";
        public static string NewNonInventoryItem = "New Non-inventory Item";
        public static string SalesQuotes = "Sales Quotes";
        public static string Search = "Search";
        /// <summary>
        /// The value has a space before three plain full stops rather than a single ellipsis
        /// character. Text comparisons against it must match that exactly.
        /// </summary>
        public static string Searching = "Searching ...";
        public static string SelectFileFromYourComputer = "Select file from your computer";
        public static string SelectInBuiltTaxCode = "Select in-built tax code";
        /// <summary>
        /// Send_email holds "Email", while Send holds "Send". The field name and text differ, so
        /// pick by the wording needed.
        /// </summary>
        public static string Send_email = "Email";
        public static string Send = "Send";
        public static string SetPeriod = "Set Period";
        public static string SetDate = "Set Date";
        public static string Settings = "Settings";
        public static string Plain = "Plain";
        public static string ShareOfProfit = "Share of profit";
        public static string ShowAccountCodes = "Show account codes";
        public static string FilterByCustomField = "Filter by custom field";
        public static string ShowBalancesForSpecifiedPeriod = "Show balances for specified period";
        public static string SmtpServerRequiresAutentication = "SMTP server requires autentication";
        public static string SpendMoney = "Spend money";
        public static string StartDate = "Start Date";
        public static string Statement = "Statement";
        public static string StatementOfChangesInEquity = "Statement of Changes in Equity";
        public static string Status = "Status";
        public static string SubAccount = "Sub Account";
        public static string Subject = "Subject";
        public static string Subtotal = "Sub-total";
        public static string Summary = "Summary";
        public static string Supplier = "Supplier";
        public static string Suppliers = "Suppliers";
        public static string SupplierStatements = "Supplier Statements";
        public static string Suspense = "Suspense";
        public static string Tax = "Tax";
        public static string Tax_Audit = "Tax Audit";
        public static string Tax_liability = "Tax liability";
        public static string Tax_summary = "Tax Summary";
        public static string TaxCode = "Tax Code";
        public static string TaxCodes = "Tax Codes";
        public static string TaxCollected = "Tax Collected";
        public static string TaxPaid = "Tax Paid";
        public static string TaxPayable = "Tax payable";
        public static string TaxReconciliation = "Tax Reconciliation";
        public static string TaxTransactions = "Tax Transactions";
        public static string Telephone = "Telephone";
        public static string Website = "Website";
        public static string Guides = "Guides";
        public static string Forum = "Forum";
        public static string TimeSpent = "Time spent";
        public static string Title = "Title";
        public static string Heading = "Heading";
        public static string To = "To";
        public static string Today = "Today";
        public static string Total = "Total";
        public static string Total_cost = "Total cost";
        public static string Total_credits = "Total credits";
        public static string Total_debits = "Total debits";
        public static string Total_equity = "Total equity";
        /// <summary>
        /// Formatting with "Assets" gives "Total Assets". The casing of the inserted word is kept
        /// as passed, so a lower-case argument gives "Total assets".
        /// </summary>
        public static string Total_XXX = "Total {0}";
        public static string TotalContributions = "Total contributions";
        public static string TotalDeductions = "Total deductions";
        public static string TotalPurchases = "Total Purchases";
        public static string TotalSales = "Total Sales";
        public static string TrackingCode = "Tracking Code";
        public static string TrackingCodes = "Tracking Codes";
        public static string TrackingExceptionReport = "Tracking Exception Report";
        public static string TradingName = "Trading name";
        public static string TradingNameDescription = "Enter trading name as it should appear at the top of all invoices you print or send";
        public static string Transaction = "Transaction";
        public static string Transactions = "Transactions";
        public static string TransferMoney = "Transfer money";
        public static string Transfer = "Transfer";
        public static string InterAccountTransfers = "Inter Account Transfers";
        public static string InterAccountTransfer = "Inter Account Transfer";
        public static string NewInterAccountTransfer = "New Inter Account Transfer";
        public static string Trial_balance = "Trial Balance";
        public static string TryCloudEditionForMultiUserAccessAndOtherBenefits = "Try cloud edition for multi-user access and other benefits.";
        public static string Type = "Type";
        public static string Layout = "Layout";
        public static string Unbalanced = "Unbalanced";
        public static string UncategorizedTransactions = "Uncategorized transactions";
        public static string Pending = "Pending";
        public static string StatementBalance = "Statement balance";
        public static string ClearedBalance = "Cleared balance";
        public static string PendingDeposits = "Pending deposits";
        public static string PendingWithdrawals = "Pending withdrawals";
        public static string Undo = "Undo";
        public static string Uninvoiced = "Uninvoiced";
        /// <summary>
        /// Unit_price is in sentence case, while UnitName uses title case, even though both name
        /// item properties.
        /// </summary>
        public static string Unit_price = "Unit price";
        public static string UnitName = "Unit Name";
        public static string Unnamed = "Unnamed";
        public static string UnpaidInvoices = "Unpaid invoices";
        public static string Until = "Until";
        public static string Update = "Update";
        /// <summary>
        /// This is a single long sentence pair with no placeholder, so no version number or file
        /// name is inserted into it.
        /// </summary>
        public static string Upgrade_necessary = "It appears you are trying to open a file which has been already accessed by newer version of Manager. Upgrade to the latest version of Manager and try to open this file again.";
        public static string UseCustomSmtpServer = "Use custom SMTP server";
        public static string User = "User";
        public static string Username = "Username";
        public static string UserPermissions = "User Permissions";
        public static string Users = "Users";
        /// <summary>
        /// UseSSL, UseCustomSmtpServer, Host and Port are independent labels. Nothing here ties
        /// them into a group or an order on screen.
        /// </summary>
        public static string UseSSL = "Use SSL";
        public static string View = "View";
        public static string There_is_at_least_one_recurring_payslip_pending_to_be_issued = "There is at least one recurring payslip pending to be issued";
        public static string There_is_at_least_one_invoice_with_pending_early_payment_discount = "There is at least one invoice with pending early payment discount";
		public static string WagesAndSalaries = "Wages & salaries";
        /// <summary>
        /// WriteOff and WriteOn are opposite terms, while WrittenOff is the past-tense status. All
        /// three are separate fields.
        /// </summary>
        public static string WriteOff = "Write-off";
        public static string WriteOn = "Write-on";
        public static string WrittenOff = "Written-off";
        /// <summary>
        /// {0} is the amount. With no format specifier in the placeholder, string.Format uses the
        /// argument's ToString under the current culture, so 150.5m gives "150.5 Cr" rather than
        /// "150.50 Cr". For fixed decimals, the caller formats the amount first or passes a
        /// preformatted string. XXX_Dr works the same way.
        /// </summary>
        public static string XXX_Cr = "{0} Cr";
        /// <summary>
        /// Formatting with 7 gives "7 days". There is no singular form, so the argument 1 gives "1
        /// days". The separate _1_day field holds "1 day".
        /// </summary>
        public static string XXX_days = "{0} days";
        public static string XXX_Dr = "{0} Dr";
        /// <summary>
        /// Formatting with 12 gives "12 transactions".
        /// </summary>
        public static string XXX_Transactions = "{0} transactions";
        /// <summary>
        /// XxxHours and XxxMinutes each take one number and append a single letter with no space.
        /// Formatting with 2 and 30 gives "2h" and "30m". Showing both together means formatting
        /// each field and joining the results.
        /// </summary>
        public static string XxxHours = "{0}h";
        public static string XxxMinutes = "{0}m";
        public static string Bank_rule = "Bank rule";
        public static string NewBankRule = "New Bank Rule";
        public static string NewSubaccount = "New Subaccount";
        public static string Merge = "Merge";
        public static string FindAndMerge = "Find & merge";
        public static string FindAndRecode = "Find & recode";
        public static string DoNotRecode = "Do not recode";
        /// <summary>
        /// This is a fixed sentence that does not say how many duplicates there are.
        /// </summary>
        public static string ThereAreDuplicatesInThisView = "There are duplicates in this view.";
        public static string Position = "Position";
        public static string ShowCustomFieldAsColumn = "Show custom field as a column";
        /// <summary>
        /// SingleLineText, ParagraphText, DropdownList and Image are parallel names for kinds of
        /// custom field. OptionsForDropdownList and OneOptionPerLine describe entering the list
        /// values, one per line of text.
        /// </summary>
        public static string SingleLineText = "Single line text";
        public static string ParagraphText = "Paragraph text";
        public static string DropdownList = "Drop-down list";
        public static string Image = "Image";
        public static string OptionsForDropdownList = "Options for drop-down list";
        public static string OneOptionPerLine = "One option per line";
        /// <summary>
        /// Small, Medium and Large are a three-step scale of plain words. Their order here carries
        /// no meaning beyond how they are written.
        /// </summary>
        public static string Small = "Small";
        public static string Medium = "Medium";
        public static string Large = "Large";
        public static string EmailTemplate = "Email template";
        public static string InventoryKit = "Inventory kit";
        public static string NewInventoryKit = "New Inventory Kit";
        /// <summary>
        /// This states the same rule as LockDateExplanation from the other side: a transaction
        /// dated exactly on the lock date is read-only. The two texts must be changed together to
        /// keep describing one boundary.
        /// </summary>
        public static string LockDateDescription = "If lock date is specified, all transactions dated on lock date or before will be read-only.";
        public static string NewTotal = "New Total";
        public static string PayslipDeductionItem = "Payslip Deduction Item";
        public static string PayslipEarningsItem = "Payslip Earnings Item";
        public static string PayslipContributionItem = "Payslip Contribution Item";
        public static string PayslipDeductionItems = "Payslip Deduction Items";
        public static string PayslipEarningsItems = "Payslip Earnings Items";
        public static string PayslipContributionItems = "Payslip Contribution Items";
        public static string NewPayslipItem = "New Payslip Item";
        public static string LiabilityAccount = "Liability account";
        public static string ExpenseAccount = "Expense account";
        public static string RecurringSalesInvoice = "Recurring Sales Invoice";
        public static string RecurringPurchaseInvoice = "Recurring Purchase Invoice";
        public static string RecurringPayslip = "Recurring Payslip";
        public static string NewRecurringPayslip = "New Recurring Payslip";
        public static string NewRecurringJournalEntry = "New Recurring Journal Entry";
        public static string RecurringPayslips = "Recurring Payslips";
        public static string RecurringPurchaseInvoices = "Recurring Purchase Invoices";
        public static string RecurringJournalEntry = "Recurring Journal Entry";
        public static string RecurringJournalEntries = "Recurring Journal Entries";
        public static string NextIssueDate = "Next issue date";
        public static string Interval = "Interval";
        public static string Every = "Every";
        /// <summary>
        /// The "(s)" is literal text, so the same label serves any count placed beside it.
        /// Parentheses have no meaning to string.Format.
        /// </summary>
        public static string Weeks = "Week(s)";
        public static string Months = "Month(s)";
        /// <summary>
        /// This starts in lower case because it follows a number within a phrase. It holds no
        /// placeholder, so the number comes from the caller.
        /// </summary>
        public static string DaysAfterIssueDate = "days after issue date";
        public static string NewRecurringSalesInvoice = "New Recurring Sales Invoice";
        public static string NewRecurringPurchaseInvoice = "New Recurring Purchase Invoice";
        /// <summary>
        /// On and Off are a pair of plain words. They are not boolean values and would need mapping
        /// to true and false by the caller.
        /// </summary>
        public static string On = "On";
        public static string Off = "Off";
        public static string Uncategorized = "Uncategorized";
        public static string SupplierStatement = "Supplier Statement";
        public static string Receipts = "Receipts";
        public static string NewTaxLiability = "New tax liability";
        public static string Adjustments = "Adjustments";
        public static string CustomReports = "Custom Reports";
        public static string CustomReport = "Custom Report";
        public static string Query = "Query";
        public static string ShowCustomFieldOnView = "Show custom field on printed documents";
        public static string StartingBalance = "Starting balance";
        public static string ReverseSigns = "Reverse signs";
        public static string StartingBalances = "Starting Balances";
        public static string StartingBalanceEquity = "Starting balance equity";
        public static string ForeignExchangeGain = "Foreign exchange gain";
        public static string ForeignExchangeLoss = "Foreign exchange loss";
        public static string DeductWithholdingTax = "Deduct withholding tax";
        public static string EarlyPaymentDiscount = "Early payment discount";
        public static string EarlyPaymentDiscounts = "Early payment discounts";
        public static string WithholdingTax = "Withholding tax";
        public static string WithholdingTaxReceivable = "Withholding tax receivable";
        public static string NewReceipt = "New Receipt";
        public static string Run = "Run";
        public static string Result = "Result";
        public static string BatchCreate = "Batch Create";
        public static string BatchUpdate = "Batch Update";
        public static string BatchDelete = "Batch Delete";
        /// <summary>
        /// The wording refers to a text field "below", so it assumes a layout where the field
        /// follows this sentence.
        /// </summary>
        public static string CopyDataFromSpreadsheatAndPasteBelow = "Copy data from a spreadsheet and paste it into the text field below";
        public static string OpenEmptyTemplateInYourSpreadsheetProgram = "Copy and paste columns to your spreadsheet program";
        public static string FillInDataInYourSpreadsheetProgram = "Fill in data in your spreadsheet program";
        public static string OpenDataInYourSpreadsheetProgram = "Copy and paste data to your spreadsheet program";
        public static string UpdateDataInYourSpreadsheetProgram = "Update data in your spreadsheet program";
        /// <summary>
        /// This is a fixed sentence shown as a whole. It shares no text with the Backup field, so
        /// changing Backup does not change this reminder.
        /// </summary>
        public static string BackupReminder = "Remember to always backup your business before executing any batch operations";
        public static string NewEmployee = "New Employee";
        public static string NewPayslip = "New Payslip";
        /// <summary>
        /// This closes the class with another "New ..." title. New entries can go anywhere in the
        /// class, because fields are looked up by name and nothing depends on their position.
        /// </summary>
        public static string NewIntangibleAsset = "New Intangible Asset";
    }
}
