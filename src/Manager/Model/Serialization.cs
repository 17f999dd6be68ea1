/*
 * Maps each stored class to a fixed Guid and turns records into and out of protobuf bytes. The
 * public Guid fields are built first, the types map then uses many of them as keys, and typeIds
 * inverts that map, so the three must keep this declaration order. Serialize writes an object with
 * the default protobuf-net model and pairs the bytes with the id typeIds gives its runtime type;
 * Deserialize takes such a pair back and picks the class through GetTypeByGuid. Both maps are
 * filled once during type initialization and are only read afterwards.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Manager.Model
{
    /// <summary>
    /// The type id of every stored class and the codec of stored records. A field named after a
    /// stored class is that class's type id, and also the Key of its single settings or defaults
    /// record; every id is stored in the files, so none may change.
    /// </summary>
    public static class Serialization
    {
        /// <summary>
        /// Static field initializers run in declaration order, so these ids exist before types
        /// below reads them; moved below types, a key such as BankPayment would still hold its
        /// default Guid when the map is built. Each string is parsed once at type initialization; a
        /// malformed one throws there, and every later use of Serialization then fails with
        /// TypeInitializationException.
        /// </summary>
        public static readonly Guid BankPayment = new Guid("6fbc5f63-166c-4fc9-8705-4e8683848567");
        public static readonly Guid BankReceipt = new Guid("a5aab1dd-fff6-43db-9994-0698c1211759");
        public static readonly Guid BankTransaction = new Guid("bf7dc5a2-53da-4a81-99f4-888d646fa15a");
        public static readonly Guid BaseCurrency = new Guid("1ba83b07-fc8e-4201-bd49-b8b9dc839a59");
        public static readonly Guid BillableTimeEntry = new Guid("067c7863-4a56-4e06-aff6-2d915ae851a8");
        public static readonly Guid CashPayment = new Guid("87ddafe6-c0dc-4ad6-8e6f-9b2409a38914");
        public static readonly Guid CashReceipt = new Guid("be9af7c0-b7dd-498c-a1db-5108e0f153fd");
        public static readonly Guid CashTransaction = new Guid("e6451f3d-368c-434b-8a7c-ca5e1f5c1a99");
        public static readonly Guid Customer = new Guid("32315ae2-5c1e-470e-9240-90189f74d2a7");
        public static readonly Guid DateFormat = new Guid("ab46e434-ce64-4887-9bdb-5e79b39ec353");
        public static readonly Guid DeliveryNote = new Guid("ccf9783a-6766-4336-8cc2-d93574800d61");
        /// <summary>
        /// Maps to Obsolete36.DeliveryNotesDefaultNotes, so content stored under this id is read
        /// back as that class's single string Value at tag 1.
        /// </summary>
        public static readonly Guid DeliveryNotesDefaultNotes = new Guid("37b25047-6706-4a5e-be44-efe411583b71");
        public static readonly Guid Employee = new Guid("3079b477-8ccf-4a35-a1fa-c0bdade2643a");
        public static readonly Guid InterAccountTransfer = new Guid("d13c883d-e04f-4341-939c-a81916092ec2");
        public static readonly Guid JournalEntry = new Guid("7dfbf7f5-7e0a-4bd4-8b4e-44de2a4d0092");
        public static readonly Guid Language = new Guid("c37eee11-09a3-4bde-8ad5-2bb62733055e");
        public static readonly Guid NumberFormat = new Guid("5efba9ee-db56-4c33-9f01-197fb420277e");
        /// <summary>
        /// Used both as a key in types and, through typeIds, as the id Serialize returns for a
        /// Payslip: Serialize(new Payslip()) yields this Guid together with the encoded bytes.
        /// </summary>
        public static readonly Guid Payslip = new Guid("b9ea1141-1abb-4dd1-807a-1dffbaaab6f9");
        /// <summary>
        /// Unlike most ids here that name a class, this one maps to a class in an Obsolete
        /// namespace, Obsolete32.PdfTemplate, which holds a single Guid Value; Serialize returns
        /// this id for that class.
        /// </summary>
        public static readonly Guid PdfTemplate = new Guid("41638185-1423-4b33-97e9-a361ca59316e");
        /// <summary>
        /// Not a key of types: GetTypeByGuid(PrintTemplate) returns ObsoleteObject, and Serialize
        /// returns this id for no class.
        /// </summary>
        public static readonly Guid PrintTemplate = new Guid("dc311a6d-1841-41cd-8b40-8607a267b1f4");
        public static readonly Guid PurchaseInvoice = new Guid("a576cbf9-612b-43b1-90c9-7f4f73d4af96");
        public static readonly Guid PurchaseOrder = new Guid("ca752cb6-a5b0-4c2b-b55e-7cf5f0cbe1de");
        /// <summary>
        /// Maps to Obsolete37.PurchaseOrderAmountsTaxInclusiveDefault, a record with one bool
        /// Value; SalesInvoiceAmountsTaxInclusiveDefault maps likewise to its Obsolete37
        /// counterpart.
        /// </summary>
        public static readonly Guid PurchaseOrderAmountsTaxInclusiveDefault = new Guid("a93eabc7-495f-4208-917f-91d27f8fd57d");
        public static readonly Guid RecurringPayslip = new Guid("b8c525e1-5f38-4986-90d9-874d53190739");
        public static readonly Guid RecurringPurchaseInvoice = new Guid("91c97026-7546-4d68-b9bd-b6b269416f69");
        public static readonly Guid RecurringSalesInvoice = new Guid("60ce8b73-0231-4d09-b3a6-3852598ada6b");
        /// <summary>
        /// Inside this class the name SalesInvoice denotes this field in expressions, while
        /// typeof(SalesInvoice) in types still resolves to the class, because typeof looks up only
        /// type names.
        /// </summary>
        public static readonly Guid SalesInvoice = new Guid("bec19ae6-7006-426e-8fc5-ea74e4a70eea");
        public static readonly Guid SalesInvoiceAmountsTaxInclusiveDefault = new Guid("a4906fc8-0f4f-40fb-8cef-9e28f6feeb83");
        /// <summary>
        /// Maps to Obsolete37.SalesInvoiceDefaultDueDate, which carries a DueDateType at tag 1 and
        /// an optional day count at tag 2.
        /// </summary>
        public static readonly Guid SalesInvoiceDefaultDueDate = new Guid("952e3621-3686-4ce2-8d68-73c441bbc5c1");
        /// <summary>
        /// Deserialize turns content under this id into Obsolete36.SalesInvoiceDefaultNotes, the
        /// one-string record; SalesQuoteDefaultNotes works the same way with its own Obsolete36
        /// class.
        /// </summary>
        public static readonly Guid SalesInvoiceDefaultNotes = new Guid("1390f10c-6631-40f2-9480-0bae9cb44ebb");
        public static readonly Guid SalesOrder = new Guid("1dec0636-d6d4-4ff8-8dd4-056239fe6ca7");
        public static readonly Guid SalesQuote = new Guid("dfda9141-8894-4990-bd76-4d5ab1fe6a6e");
        /// <summary>
        /// Maps to Obsolete37.SalesQuoteDefaultHeading, a record with a single string Value.
        /// </summary>
        public static readonly Guid SalesQuoteDefaultHeading = new Guid("86f982b3-01ea-4cb5-8965-b2322cee3c86");
        public static readonly Guid SalesQuoteDefaultNotes = new Guid("b0ed3228-0166-4043-aeb2-f6e8af4c6385");
        public static readonly Guid Schema = new Guid("63495cb6-1045-49ed-bb88-366b1fe33b14");
        public static readonly Guid StartDate = new Guid("059edad5-a66d-4edd-baf9-0234fdcab826");
        public static readonly Guid Supplier = new Guid("308eae88-deca-4dd1-aaca-edf9fa888e8c");
        public static readonly Guid Tabs = new Guid("2439bc05-e4a2-4878-a542-f1806428457d");
        public static readonly Guid Timezone = new Guid("02f61d3c-5e20-45d4-b90e-da4a66fa5793");

        /// <summary>
        /// Each entry of this collection initializer is an Add run during type initialization, and
        /// a repeated Guid throws ArgumentException there. Because stored content carries these
        /// ids, a new class needs a fresh Guid: reusing any id that stored content may carry would
        /// make Deserialize read that content as the new class. Removing an entry sends its id to
        /// ObsoleteObject through GetTypeByGuid, and Serialize then throws for the removed class.
        /// </summary>
        static readonly Dictionary<Guid, Type> types = new Dictionary<Guid, Type>
        {
            { new Guid("d15f8d5a-15b1-4bb0-bf70-4402353a23c4"), typeof(AgedPayables) },
            { new Guid("ca19ad05-64f6-4899-9ced-0d2edbbb0c26"), typeof(AgedReceivables) },
            { new Guid("8f39fb4d-f322-4d3e-b229-dce9c7ea7cd1"), typeof(Attachment) },
            { new Guid("b0f4b342-ae2d-40b1-827d-df0a8033528e"), typeof(BalanceSheet) },
            { new Guid("7dac55a4-61a1-4577-8ebf-7d4eb4681738"), typeof(BalanceSheetAccount) },
            { new Guid("52c93c24-f0cf-4d39-9f2a-dfb07e7e2004"), typeof(BalanceSheetControlAccount) },
            { new Guid("e39035ce-93df-4180-90e9-e48442fa0224"), typeof(BalanceSheetGroup) },
            { new Guid("0be95d41-0792-43c7-98f3-c937a047253e"), typeof(BankAccount) },
            { BankPayment, typeof(BankPayment) },
            { BankReceipt, typeof(BankReceipt) },
            { new Guid("b9e80fdb-ac1d-4bf1-a110-57fea1bb8d99"), typeof(BankReconciliationBalance) },
            { BaseCurrency, typeof(BaseCurrency) },
            { new Guid("fdb2bdb1-bce8-49cf-b7e6-2e7971f809a9"), typeof(BillableExpense) },
            { BillableTimeEntry, typeof(BillableTimeEntry) },
            { new Guid("014106ac-d017-4471-ac70-c510bec72ad4"), typeof(Business) },
            { new Guid("53e737df-3d28-4804-951c-4724fb452030"), typeof(BusinessDetails) },
            { new Guid("54b61fbd-7b82-4ada-8f28-88e4ddc909cd"), typeof(CapitalAccount) },
            { new Guid("1389c210-ee6b-4ea8-83b4-a9e7c9cd2f6d"), typeof(CapitalAccountsSummary) },
            { new Guid("56f3e5d7-29ed-41ca-8fee-cda4b456e0c9"), typeof(CapitalSubaccount) },
            { new Guid("ecf3af63-d4e3-4f2d-b0ce-1757d79a8688"), typeof(CashAccount) },
            { CashPayment, typeof(CashPayment) },
            { CashReceipt, typeof(CashReceipt) },
            { new Guid("182c2763-2fc6-4112-a199-09983a3affeb"), typeof(CashSummary) },
            { new Guid("01847a69-fc57-479e-a146-270a22e153b0"), typeof(CloudEdition) },
            { new Guid("1d2a1606-d557-4764-9690-8c9a5aa846d7"), typeof(CreditNote) },
            { new Guid("b92ec41e-2d68-4607-a0e1-a562f1b99e59"), typeof(CustomField) },
            { new Guid("fc7e1c44-1fad-4a68-b211-4f20941bcee1"), typeof(CustomTaxReport) },
            { Customer, typeof(Customer) },
            { new Guid("d168dbf9-2226-40dc-a0cc-3fdc72eae396"), typeof(CustomerStatementsTransactions) },
            { new Guid("cd4b4d44-c27d-4f91-8326-6bdfddbca974"), typeof(CustomerStatementsUnpaidInvoices) },
            { DateFormat, typeof(DateFormat) },
            { DeliveryNote, typeof(DeliveryNote) },
            { new Guid("b7df0140-4064-417a-8a0b-8abbcfda5fb8"), typeof(DepreciationSchedule) },
            { new Guid("3e9ca3b4-c751-4637-a65f-548296ade648"), typeof(Email) },
            { new Guid("88ade268-2d65-4b7f-ae5b-2f7994d861c2"), typeof(EmailSettings) },
            { new Guid("00aaac6f-4563-4897-b2ec-45cb3229e3c7"), typeof(EmailTemplate) },
            { Employee, typeof(Employee) },
            { new Guid("71081e41-9655-477f-b6b0-2c5aa7c3f94a"), typeof(ExchangeRate) },
            { new Guid("c1cab2ad-2c62-4bf9-89f6-4f6e61a91f55"), typeof(ExpenseClaim) },
            { new Guid("b6b0b719-ad5e-4016-959a-3a61ed2f6b1b"), typeof(ExpenseClaimsPayer) },
            { new Guid("5fc16387-8e8e-4a69-aef5-93de34d9af94"), typeof(ExpenseClaimsSummary) },
            { new Guid("529ab74f-268b-42cc-847c-36771cec18e5"), typeof(FixedAsset) },
            { new Guid("cc4f99ad-48aa-4a76-bab8-c7ff5f8c24c5"), typeof(FixedAssetDepreciation) },
            { new Guid("a82b8d22-669b-4aac-ae23-8dfb554c80dc"), typeof(Folder) },
            { new Guid("6ec0a9e7-e355-4a23-9c47-cc63a4195e21"), typeof(GeneralLedgerSummary) },
            { new Guid("9bb6d14b-60f2-4837-8833-fb8c89641dde"), typeof(GeneralLedgerTransactions) },
            { new Guid("2a97f4ef-d004-45a9-833f-094cc78bcd33"), typeof(InBuiltTaxCode) },
            { new Guid("eab3c1b4-f4f9-49e3-b1f2-19ccdbdd8d59"), typeof(InBuiltTheme) },
            { new Guid("77e32310-cc65-4bef-9f2f-a3c4da4cee00"), typeof(IntangibleAsset) },
            { new Guid("d8162296-a971-4901-aab8-00693f060d3f"), typeof(IntangibleAssetAmortization) },
            { new Guid("8d923fb0-969e-4f5e-aeaf-185b53252781"), typeof(IntangibleAssetSummary) },
            { InterAccountTransfer, typeof(InterAccountTransfer) },
            { new Guid("24094e97-9d98-48c3-91b2-478eb0c397de"), typeof(InventoryItem) },
            { new Guid("bd94b5fb-d4ed-4cca-b793-deb9d3ab4ac5"), typeof(InventoryLocation) },
            { new Guid("04418c4b-bbfa-495b-8f6f-d024e3add4a4"), typeof(InventoryPriceList) },
            { new Guid("4fa5664a-e9e9-40c4-82de-5d4d9da56a85"), typeof(InventoryProfitMargin) },
            { new Guid("b3604e93-f4c7-4808-8772-4bdb9c79a489"), typeof(InventoryQuantityMovement) },
            { new Guid("f6f065c2-d51a-4462-9b1e-f2884cff9755"), typeof(InventoryValueMovement) },
            { new Guid("df98170a-7259-4cc6-8f6e-ae0084c164ec"), typeof(InventoryWriteOff) },
            { JournalEntry, typeof(JournalEntry) },
            { Language, typeof(Language) },
            { new Guid("38e60032-1071-4d1d-9e83-1db8c423c8bb"), typeof(License) },
            { new Guid("b0594bcd-96ad-4d16-9104-913be1fd8f28"), typeof(LockDate) },
            { new Guid("8ef4069a-db28-4562-9de5-b881aaf52c1c"), typeof(Logo) },
            { new Guid("801e2812-4c35-4d92-ab62-d952b6dad02d"), typeof(NonInventoryItem) },
            { NumberFormat, typeof(NumberFormat) },
            { Payslip, typeof(Payslip) },
            { new Guid("e9d4d684-771a-4f61-8d2e-4f5af44648b6"), typeof(PayslipContributionItem) },
            { new Guid("b99e16a4-ddb3-4e9e-ae3f-76fd322b6aaf"), typeof(PayslipContributionsSummary) },
            { new Guid("270e3c91-42fc-4ceb-a852-85998433527c"), typeof(PayslipDeductionItem) },
            { new Guid("a1b4240c-8867-48a7-b2a7-2f7a72509457"), typeof(PayslipDeductionsSummary) },
            { new Guid("272f8a6f-10f5-4181-b4b6-a327c6174c76"), typeof(PayslipEarningsItem) },
            { new Guid("f72736a8-2821-4a1f-8564-0cdb3b1d3592"), typeof(PayslipEarningsSummary) },
            { new Guid("979e4b5a-a22b-4cd4-94b5-8a1dd7f9b81a"), typeof(PayslipSummary) },
            { new Guid("f0db1b29-1b52-485c-a1ee-caf34ef6d309"), typeof(ProductionOrder) },
            { new Guid("90a5bf54-9cbf-4c02-a94a-be5c633202e1"), typeof(ProfitAndLossStatement) },
            { new Guid("ab7d6846-658f-4e72-9210-92542600c50a"), typeof(ProfitAndLossStatementAccount) },
            { new Guid("2470b8d5-0c0d-4e01-9205-e3a0ed8a728e"), typeof(ProfitAndLossStatementActualVsBudget) },
            { new Guid("9f8d3930-67f1-4af3-8f1f-7d4a938ef9ac"), typeof(ProfitAndLossStatementControlAccount) },
            { new Guid("a0fe7b8b-3c81-40b3-9c13-c06230aefd2b"), typeof(ProfitAndLossStatementGroup) },
            { new Guid("5dcc7a90-b899-4b7f-a356-dcd36e574484"), typeof(ProfitAndLossStatementSubtotal) },
            { PurchaseInvoice, typeof(PurchaseInvoice) },
            { new Guid("d121169c-8e11-4ed5-8fb8-a7d0a30a58b6"), typeof(PurchaseInvoiceCredit) },
            { PurchaseOrder, typeof(PurchaseOrder) },
            { new Guid("54c54770-afb8-402f-8174-efba4d4faea3"), typeof(RecurringJournalEntry) },
            { RecurringPayslip, typeof(RecurringPayslip) },
            { RecurringPurchaseInvoice, typeof(RecurringPurchaseInvoice) },
            { RecurringSalesInvoice, typeof(RecurringSalesInvoice) },
            { SalesInvoice, typeof(SalesInvoice) },
            { new Guid("7a16bee5-bebd-4d9c-bc68-e8618d5ee942"), typeof(SalesInvoiceCredit) },
            { new Guid("5e070861-8423-47b4-8ef4-29c917ad2b03"), typeof(SalesInvoiceTotalsByCustomField) },
            { new Guid("226bf8a5-a642-4c0d-bc1e-3fa2c5794fa8"), typeof(SalesInvoiceTotalsByCustomer) },
            { new Guid("c284eadf-541d-40f3-b68b-d7bb6050ab9d"), typeof(SalesInvoiceTotalsByItem) },
            { SalesOrder, typeof(SalesOrder) },
            { SalesQuote, typeof(SalesQuote) },
            { new Guid("801edb24-36ca-477c-a08f-f991f1c5aa4f"), typeof(SpecialAccount) },
            { Schema, typeof(Schema) },
            { StartDate, typeof(StartDate) },
            { new Guid("2830ce86-1eed-4fac-aa90-780538cead95"), typeof(SummaryStartDate) },
            { Supplier, typeof(Supplier) },
            { new Guid("ec2fc69f-5680-4088-be9d-d2937f411934"), typeof(SupplierStatementsTransactions) },
            { new Guid("5940e69f-340b-4b1f-b067-72a25d224400"), typeof(SupplierStatementsUnpaidInvoices) },
            { Tabs, typeof(Tabs) },
            { new Guid("60dcf5ec-001c-46c8-907e-a02f7764be40"), typeof(TaxAudit) },
            { new Guid("5f1e46ab-d79f-4ee5-ba23-d2dd1022d26a"), typeof(TaxCode) },
            { new Guid("11ee3875-3d57-46d8-b5a5-87400ff81e63"), typeof(TaxReconciliation) },
            { new Guid("f8189660-55b5-435a-a4d0-31481b234305"), typeof(TaxSummary) },
            { new Guid("be3d80af-7a75-48bd-aad9-4e38f73ce81f"), typeof(TaxTransactions) },
            { new Guid("e43ce74b-a908-4300-8a6d-3f93c9ea376b"), typeof(Theme) },
            { Timezone, typeof(Timezone) },
            { new Guid("422415eb-527d-4966-bd5c-509b83789962"), typeof(TrackingCode) },
            { new Guid("0082bb1a-829e-4711-9659-f1b9f3f4df73"), typeof(TrackingExceptionReport) },
            { new Guid("358b43ea-e55b-4ee8-8db9-af8d1d4420ba"), typeof(WithholdingTaxReceipt) },
            { new Guid("673cbfff-428c-4926-b418-ed5513436ce5"), typeof(WorkInProgressReport) },
            { new Guid("5d918a47-660c-46ff-930b-5ddae783d2a5"), typeof(Obsolete.Contact) },
            { new Guid("e3c2419f-8516-4800-b9aa-22cb5de48800"), typeof(Obsolete.ObsoleteObject) },
            { new Guid("0e31db28-ea04-45f8-8149-6fea5433da60"), typeof(Obsolete.Payment) },
            { new Guid("dbc32aba-f536-4f5e-a34c-8c4556f030c5"), typeof(Obsolete.PurchaseInvoice) },
            { new Guid("31562b47-fad7-47a7-bf96-2b7142340ccb"), typeof(Obsolete.Receipt) },
            { new Guid("f6acba4f-3af3-4da1-ab1e-3de7a8384142"), typeof(Obsolete.Obsolete14.TransactionExchangeRate) },
            { new Guid("61c71653-e054-4cdd-88b5-cbb280baeb73"), typeof(Obsolete.Obsolete15.Reports) },
            { new Guid("a7709494-3f0d-4a6f-84a8-22b13a2d4780"), typeof(Obsolete.Obsolete15.Settings) },
            { new Guid("9cafda3f-e079-401f-a312-233bf0e21fcb"), typeof(Obsolete.Obsolete18.ClassifiedBalanceSheetAssetGroup) },
            { new Guid("75a8270c-51ea-4a06-84a1-49dc5906f79e"), typeof(Obsolete.Obsolete18.ClassifiedBalanceSheetLiabilityGroup) },
            { new Guid("e5ab06ed-b4e5-4c54-a753-eb6899ecf31a"), typeof(Obsolete.Obsolete18.ControlAccount) },
            { new Guid("a2f4f527-adee-451f-b752-a156c191db7c"), typeof(Obsolete.Obsolete18.GeneralLedgerAccount) },
            { new Guid("71066904-06ac-4ea9-bc88-0677014cc786"), typeof(Obsolete.Obsolete18.MultiStepIncomeStatementGroup) },
            { new Guid("dc6a5541-7720-43f2-8e19-9d8983232231"), typeof(Obsolete.Obsolete18.MultiStepIncomeStatementTotal) },
            { new Guid("5535ad03-39e2-4dc5-a78e-68d67a0de874"), typeof(Obsolete.Obsolete26.PurchaseOrderTemplate) },
            { new Guid("070835cf-ff62-41a3-ae53-4ac1e63c368b"), typeof(Obsolete.Obsolete26.SalesQuoteTemplate) },
            { new Guid("4eec02c6-bee8-43d5-a099-488d8e863c6a"), typeof(Obsolete.Obsolete27.SalesInvoicePrintTemplate) },
            { new Guid("00e48880-1f7a-4689-bf82-068c19ed7e41"), typeof(Obsolete.Obsolete29.CountryUnitedKingdomVatFlatRateTaxCode) },
            { new Guid("a675b152-252a-45e6-b340-4ff8769dfc7f"), typeof(Obsolete.Obsolete30.DateNumberFormat) },
            { new Guid("fc69fdba-2e78-46c4-8d0d-34507cbb979e"), typeof(Obsolete.Obsolete31.PaymentAdviceCutaway) },
            { new Guid("aeea680b-099f-4005-abb7-279fd3e37c69"), typeof(Obsolete.Obsolete32.CustomTheme) },
            { PdfTemplate, typeof(Obsolete.Obsolete32.PdfTemplate) },
            { new Guid("eae0812d-ae10-4f3a-ba7f-a076fb46132e"), typeof(Obsolete.Obsolete33.Payment) },
            { new Guid("bdb5286f-e615-45e6-8cf6-5047cfcc47f6"), typeof(Obsolete.Obsolete33.Receipt) },
            { DeliveryNotesDefaultNotes, typeof(Obsolete.Obsolete36.DeliveryNotesDefaultNotes) },
            { SalesInvoiceDefaultNotes, typeof(Obsolete.Obsolete36.SalesInvoiceDefaultNotes) },
            { SalesQuoteDefaultNotes, typeof(Obsolete.Obsolete36.SalesQuoteDefaultNotes) },
            { PurchaseOrderAmountsTaxInclusiveDefault, typeof(Obsolete.Obsolete37.PurchaseOrderAmountsTaxInclusiveDefault) },
            { SalesInvoiceAmountsTaxInclusiveDefault, typeof(Obsolete.Obsolete37.SalesInvoiceAmountsTaxInclusiveDefault) },
            { SalesInvoiceDefaultDueDate, typeof(Obsolete.Obsolete37.SalesInvoiceDefaultDueDate) },
            { SalesQuoteDefaultHeading, typeof(Obsolete.Obsolete37.SalesQuoteDefaultHeading) },
        };

        /// <summary>
        /// Inverse of types, built after it because initializers run in order; ToDictionary throws
        /// ArgumentException if one Type appears under two Guids, so each class has exactly one id.
        /// For example, typeIds[typeof(Obsolete.Obsolete32.PdfTemplate)] gives the PdfTemplate
        /// field's Guid.
        /// </summary>
        static readonly Dictionary<Type, Guid> typeIds = types.ToDictionary(x => x.Value, x => x.Key);

        /// <summary>
        /// An id that no class holds any longer is retired and gives ObsoleteObject, whose rows
        /// are not loaded.
        /// </summary>
        public static Type GetTypeByGuid(Guid contentType)
        {
            Type type;
            // TryGetValue avoids a KeyNotFoundException for ids missing from types. ObsoleteObject
            // is also listed under its own id, so the returned type alone does not tell a listed
            // id from an unknown one; PrintTemplate, for example, also yields ObsoleteObject.
            return types.TryGetValue(contentType, out type) ? type : typeof(Obsolete.ObsoleteObject);
        }

        /// <summary>
        /// Returns the pair that Deserialize takes back: Item1 is the class's type id and Item2 the
        /// protobuf bytes, so Deserialize(t.Item1, t.Item2) gives an object of the same class.
        /// </summary>
        public static Tuple<Guid, byte[]> Serialize(Object o)
        {
            using (var stream = new MemoryStream())
            {
                // RuntimeTypeModel.Default builds its layout from the ProtoContract and
                // ProtoMember attributes, so only members with a tag are written, and each is
                // keyed by its number, not its name.
                RuntimeTypeModel.Default.Serialize(stream, o);
                // The lookup uses the runtime type, so any type missing from types throws
                // KeyNotFoundException here, after its bytes were already written; o must not be
                // null, since o.GetType() is called on it. ToArray copies exactly the written
                // length, while the stream's internal buffer may be larger.
                return Tuple.Create(typeIds[o.GetType()], stream.ToArray());
            }
        }

        /// <summary>
        /// Returns object, so callers cast to the class they expect; content under an id missing
        /// from types comes back as ObsoleteObject, and a cast has to allow for that.
        /// </summary>
        public static object Deserialize(Guid contentType, byte[] content)
        {
            // MemoryStream(byte[]) throws ArgumentNullException on null content. Passing null as
            // the existing value makes protobuf-net create a new instance of the chosen type;
            // members whose tags are absent from the bytes keep their defaults, and tags the class
            // does not declare are skipped.
            using (var stream = new MemoryStream(content))
                return RuntimeTypeModel.Default.Deserialize(stream, null, GetTypeByGuid(contentType));
        }
    }
}
