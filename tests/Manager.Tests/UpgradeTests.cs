/*
 * Checks that opening a data folder with ApplicationData brings stored records up to the current
 * schema version and turns old storage formats into the current one. Most tests use Upgraded,
 * which writes records as they were at some schema version and reopens the folder so the steps run
 * on load; the assertions then pick the converted records out with Find. WriteStore builds old
 * binary stores, which are read through PersistentDictionary directly and imported through
 * ApplicationData. The last test writes Views rows over SQLite and checks that they are folded
 * into their records. Each test works in its own TempFolder, which is deleted when the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Model.Obsolete.Obsolete18;
using Manager.Persistence;
using Xunit;
using Enums = Manager.Model.Enums;
using O32 = Manager.Model.Obsolete.Obsolete32;
using O33 = Manager.Model.Obsolete.Obsolete33;
using O36 = Manager.Model.Obsolete.Obsolete36;
using O37 = Manager.Model.Obsolete.Obsolete37;

namespace Manager.Tests
{
	/// <summary>
	/// Every test uses the same business key, and each keeps its data apart by using its own
	/// TempFolder.
	/// </summary>
	public class UpgradeTests
	{
		/// <summary>
		/// A fixed key, so that the writing and reading ApplicationData instances reach the same
		/// business. The old store folder and the Business record in the conversion test are named
		/// after it too.
		/// </summary>
		static readonly Guid Business = new Guid("7d2b4c0e-91a3-4e57-8c1d-5f6a2e9b3c44");

		/// <summary>
		/// Stores the records of a business whose schema is at the version given, then opens the
		/// folder afresh, as the program does, and gives the records it loads.
		/// </summary>
		static Model.Object[] Upgraded(TempFolder folder, int version, params Model.Object[] old)
		{
			// This instance only writes. The Schema record is put after the old records, so the
			// folder claims the version the test gives. The steps from that version run only when
			// the second instance opens the folder and loads the records.
			var data = new ApplicationData(folder.Path);
			data.PutMany(Business, old);
			data.Put(Business, new Schema { Key = Serialization.Schema, Version = version });
			return new ApplicationData(folder.Path).Get(Business);
		}

		/// <summary>
		/// Single throws when no record of type T has the key or when more than one does, so a
		/// lookup also fails if a step drops or duplicates a record.
		/// </summary>
		static T Find<T>(Model.Object[] records, Guid key) where T : Model.Object
		{
			return records.OfType<T>().Single(x => x.Key == key);
		}

		[Fact]
		public void StepsRunOnceInOrderAndTheVersionIsRecorded()
		{
			using (var folder = new TempFolder())
			{
				// The template's Value is the key of the CustomTheme below, and the upgrade is
				// expected to give a Theme under the PrintTemplate key with that theme's name and
				// definition.
				var template = new O32.PdfTemplate { Key = Serialization.PdfTemplate, Value = Guid.NewGuid() };
				var records = Upgraded(folder, 163,
					template,
					new O32.CustomTheme { Key = template.Value, Name = "Mine", Definition = "<html/>" },
					new Model.Customer { Key = Guid.NewGuid(), StartingBalance = 10 },
					new BalanceSheetAccount { Key = Guid.NewGuid(), Obsolete_StartingBalance = 5 },
					new Model.Obsolete.Obsolete15.Settings { Key = Guid.NewGuid() });

				// Starting from 163, every step runs up to 190. The next test also ends at 190
				// when it starts from 185.
				Assert.Equal(190, Find<Schema>(records, Serialization.Schema).Version);
				var theme = Find<Theme>(records, Serialization.PrintTemplate);
				Assert.Equal(("Mine", "<html/>"), (theme.Name, theme.Template));
				var customer = records.OfType<Customer>().Single();
				// The customer's balance of 10 moves into Obsolete_StartingBalance and its
				// StartingBalance becomes 0. The balance sheet account goes the other way: its
				// obsolete 5 moves into StartingBalance.
				Assert.Equal((0m, 10m), (customer.StartingBalance, customer.Obsolete_StartingBalance));
				Assert.Equal(5m, records.OfType<BalanceSheetAccount>().Single().StartingBalance);
				// No CashPayment record was stored, yet the record under the CashPayment key is
				// expected with AmountsIncludeTax set.
				Assert.True(Find<CashPayment>(records, Serialization.CashPayment).AmountsIncludeTax);

				// The folder is already at 190, so a third open must leave every timestamp as it
				// was. It fails if any step runs or saves again.
				var stamps = records.ToDictionary(x => x.Key, x => x.Timestamp);
				Assert.Equal(stamps, new ApplicationData(folder.Path).Get(Business).ToDictionary(x => x.Key, x => x.Timestamp));
			}
		}

		[Fact]
		public void StepsThatFindNothingSaveNothing()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				// At 185 only the later steps run, and this customer gives them nothing to change.
				data.PutMany(Business, new Model.Object[] { new Customer { Key = Guid.NewGuid(), Name = "Ann", Obsolete_HasStartingBalance = true }, new Schema { Key = Serialization.Schema, Version = 185 } });
				// The Schema record is left out of both sides of the comparison because its
				// version does change.
				var before = data.Get(Business).Where(x => !(x is Schema)).ToDictionary(x => x.Key, x => x.Timestamp);
				var records = new ApplicationData(folder.Path).Get(Business);
				Assert.Equal(190, Find<Schema>(records, Serialization.Schema).Version);
				Assert.Equal(before, records.Where(x => !(x is Schema)).ToDictionary(x => x.Key, x => x.Timestamp));

				// No CustomTheme is stored with this template. The step must still produce a
				// Theme, here with an empty Template.
				var template = new O32.PdfTemplate { Key = Serialization.PdfTemplate, Value = new Guid("062e100249dc4b4cb1ecacee7b762b54") };
				// Writing a Schema record again sets this same folder back to 163, so the steps
				// also run once more over the customer already stored.
				Assert.Equal("", Find<Theme>(Upgraded(folder, 163, template), Serialization.PrintTemplate).Template);
			}
		}

		[Fact]
		public void Upgrade131MovesTheOldChartIntoGroupsAndAccounts()
		{
			using (var folder = new TempFolder())
			{
				// Position 4 is expected to come back as the group's Code 4, with the group kind
				// giving Assets.
				var current = new ClassifiedBalanceSheetAssetGroup { Key = Guid.NewGuid(), Name = "Current assets", Position = 4 };
				var debts = new ClassifiedBalanceSheetLiabilityGroup { Key = Guid.NewGuid(), Name = "Debts", Position = 5 };
				var grossProfit = new MultiStepIncomeStatementTotal { Key = Guid.NewGuid(), Name = "Gross profit", Position = 1 };
				// Within the gross profit total, Costs is expected to get code 1 and Trading code
				// 2, and the total itself 3. Overheads and Net profit then follow as 4 and 5.
				var netProfit = new MultiStepIncomeStatementTotal { Key = Guid.NewGuid(), Name = "Net profit" };
				var trading = new MultiStepIncomeStatementGroup { Key = Guid.NewGuid(), Name = "Trading", MultiStepIncomeStatementTotal = grossProfit.Key };
				var costs = new MultiStepIncomeStatementGroup { Key = Guid.NewGuid(), Name = "Costs", Position = 1, IsExpense = true, MultiStepIncomeStatementTotal = grossProfit.Key };
				var overheads = new MultiStepIncomeStatementGroup { Key = Guid.NewGuid(), Name = "Overheads", IsExpense = true, MultiStepIncomeStatementTotal = netProfit.Key };
				var sales = new GeneralLedgerAccount { Key = Guid.NewGuid(), Name = "Sales", Code = 4000, Category = ChartOfAccountsCategory.Income, MultiStepIncomeStatementGroup = trading.Key };
				// This group key matches no stored group. The account is expected to fall back to
				// the Expenses group of its category.
				var rent = new GeneralLedgerAccount { Key = Guid.NewGuid(), Name = "Rent", Category = ChartOfAccountsCategory.Expenses, MultiStepIncomeStatementGroup = Guid.NewGuid() };
				// The starting balance of 7 is expected to carry over. The new balance sheet
				// account keeps the old ledger account in Obsolete_GeneralLedgerAccount, name
				// included.
				var bank = new GeneralLedgerAccount { Key = Guid.NewGuid(), Name = "Bank", Category = ChartOfAccountsCategory.Assets, ClassifiedBalanceSheetAssetGroup = current.Key, StartingBalance = 7, HasStartingBalance = true };
				var loan = new GeneralLedgerAccount { Key = Guid.NewGuid(), Name = "Loan", Category = ChartOfAccountsCategory.Liabilities, ClassifiedBalanceSheetLiabilityGroup = debts.Key };
				// With no group set, the category alone puts this account in the Equity group.
				var capital = new GeneralLedgerAccount { Key = Guid.NewGuid(), Name = "Capital", Category = ChartOfAccountsCategory.Equity };
				// Both statement records are stored with their obsolete types set, next to groups
				// and totals of those kinds.
				var records = Upgraded(folder, 130,
					new BalanceSheet { Key = Guid.NewGuid(), Obsolete_Type = BalanceSheetType.Classified },
					new ProfitAndLossStatement { Key = Guid.NewGuid(), Obsolete_Type = IncomeStatementType.MultiStep },
					current, debts, grossProfit, netProfit, trading, costs, overheads, sales, rent, bank, loan, capital,
					new ControlAccount { Key = ChartOfAccounts.InventorySales, Name = "Stock sales" },
					new ControlAccount { Key = ChartOfAccounts.WagesAndSalaries, MultiStepIncomeStatementGroup = overheads.Key },
					new ControlAccount { Key = ChartOfAccounts.CapitalAccounts, Category = ChartOfAccountsCategory.Liabilities, ClassifiedBalanceSheetLiabilityGroup = debts.Key },
					new ControlAccount { Key = ChartOfAccounts.AccountsReceivable, Code = 1100 },
					new ControlAccount { Key = ChartOfAccounts.RetainedEarnings },
					new ProfitAndLossStatementAccount { Key = Guid.NewGuid(), Group = ChartOfAccountGroups.Income });

				Assert.Equal((4, "Current assets", ChartOfAccountGroups.Assets), (Find<BalanceSheetGroup>(records, current.Key).Code.Value, Find<BalanceSheetGroup>(records, current.Key).Name, Find<BalanceSheetGroup>(records, current.Key).Group.Value));
				Assert.Equal(ChartOfAccountGroups.Liabilities, Find<BalanceSheetGroup>(records, debts.Key).Group);
				// Building the dictionary also fails on a repeated name. The Income and Expenses
				// groups are numbered 1 and 2 on their own, apart from the multi-step numbering.
				Assert.Equal(new Dictionary<string, int> { { "Costs", 1 }, { "Trading", 2 }, { "Gross profit", 3 }, { "Overheads", 4 }, { "Net profit", 5 }, { Strings.Income, 1 }, { Strings.Expenses, 2 } },
					records.OfType<ProfitAndLossStatementGroup>().Select(x => (x.Name, x.Code.Value)).Concat(records.OfType<ProfitAndLossStatementSubtotal>().Select(x => (x.Name, x.Code.Value))).ToDictionary(x => x.Item1, x => x.Item2));
				Assert.True(Find<ProfitAndLossStatementGroup>(records, costs.Key).IsExpense);

				var salesAccount = Find<ProfitAndLossStatementAccount>(records, sales.Key);
				Assert.Equal(("Sales", 4000, trading.Key), (salesAccount.Name, salesAccount.Code.Value, salesAccount.Group.Value));
				Assert.Equal(ChartOfAccountGroups.Expenses, Find<ProfitAndLossStatementAccount>(records, rent.Key).Group);
				var bankAccount = Find<BalanceSheetAccount>(records, bank.Key);
				Assert.Equal((current.Key, 7m, "Bank"), (bankAccount.Group.Value, bankAccount.StartingBalance, bankAccount.Obsolete_GeneralLedgerAccount.Name));
				Assert.Equal(debts.Key, Find<BalanceSheetAccount>(records, loan.Key).Group);
				Assert.Equal(ChartOfAccountGroups.Equity, Find<BalanceSheetAccount>(records, capital.Key).Group);

				// Each control account becomes either a profit and loss kind or a balance sheet
				// kind. It keeps its name, code and mapped group, and falls back to a group by
				// category when none is set.
				Assert.Equal(("Stock sales", ChartOfAccountGroups.Income), (Find<ProfitAndLossStatementControlAccount>(records, ChartOfAccounts.InventorySales).Name, Find<ProfitAndLossStatementControlAccount>(records, ChartOfAccounts.InventorySales).Group.Value));
				Assert.Equal(overheads.Key, Find<ProfitAndLossStatementControlAccount>(records, ChartOfAccounts.WagesAndSalaries).Group);
				Assert.Equal(debts.Key, Find<BalanceSheetControlAccount>(records, ChartOfAccounts.CapitalAccounts).Group);
				Assert.Equal((1100, ChartOfAccountGroups.Assets), (Find<BalanceSheetControlAccount>(records, ChartOfAccounts.AccountsReceivable).Code.Value, Find<BalanceSheetControlAccount>(records, ChartOfAccounts.AccountsReceivable).Group.Value));
				Assert.Equal(ChartOfAccountGroups.Equity, Find<BalanceSheetControlAccount>(records, ChartOfAccounts.RetainedEarnings).Group);
			}
		}

		[Fact]
		public void StepsFrom152To163MoveFieldsCodesFormatsAndTimezones()
		{
			using (var folder = new TempFolder())
			{
				var shared = Guid.NewGuid();
				// Each call makes a new line, but every line shares one Disbursement key. This
				// lets the payment and the journal entry be compared after the upgrade.
				var line = new Func<TransactionLine>(() => new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Disbursement = shared });
				var euro = Guid.NewGuid();
				// Bob and Ann are both staff members, so the expected DropdownValues is
				// "Ann\nBob", sorted and joined by a line break. Only Bob has a category, so that
				// list is just "Design".
				var records = Upgraded(folder, 151,
					new BillableTimeEntry { Key = Guid.NewGuid(), Obsolete_StaffMember = "Bob", Obsolete_Category = "Design" },
					new BillableTimeEntry { Key = Guid.NewGuid(), Obsolete_StaffMember = "Ann" },
					new BankAccount { Key = Guid.NewGuid(), Obsolete_Type = CashAccountType.CashAtBank },
					new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = Guid.NewGuid() },
					new BalanceSheetAccount { Key = euro, Name = "Euro float", Obsolete_Currency = Guid.NewGuid(), StartingBalance = 3 },
					new TaxCode { Key = Guid.NewGuid(), Name = "Old", TaxRate = TaxRate.CustomRate },
					new Model.Obsolete.Obsolete29.CountryUnitedKingdomVatFlatRateTaxCode { Key = Guid.NewGuid(), Name = "Flat", VatRate = 20, FlatRate = 12 },
					new Model.Obsolete.Obsolete30.DateNumberFormat { Key = new Guid("beee8855-c7e8-4568-8c10-9146972c2ce3"), Culture = "de-DE", ISO8601 = true },
					new SalesInvoice { Key = Guid.NewGuid(), WithholdingTaxType = WithholdingTaxType.Amount, WithholdingTaxAmount = 5 },
					new SalesInvoice { Key = Guid.NewGuid(), WithholdingTaxType = WithholdingTaxType.Rate, TdsRate = 2, RoundingMethod = RoundingMethod.RoundDown },
					new CreditNote { Key = Guid.NewGuid(), WithholdingTaxType = WithholdingTaxType.Rate },
					new O33.Payment { Key = Guid.NewGuid(), Date = new DateTime(2015, 1, 1), Lines = new[] { line() } },
					new JournalEntry { Key = Guid.NewGuid(), Date = new DateTime(2014, 1, 1), Lines = new[] { line() } },
					new Timezone { Key = Serialization.Timezone, Obsolete_Value = "Asia/Kolkata" },
					new Attachment { Key = Guid.NewGuid(), Obsolete_Url = "https://files/5c3f7b0a-1a2b-4c3d-8e9f-001122334455/9a8b7c6d-5e4f-4a3b-9c2d-1e0f11223344" });

				var fields = records.OfType<CustomField>().ToDictionary(x => x.Name);
				Assert.Equal(("Ann\nBob", Serialization.BillableTimeEntry, CustomFieldStyle.DropdownList), (fields["Staff member"].DropdownValues, fields["Staff member"].Type, fields["Staff member"].FieldType));
				Assert.Equal("Design", fields["Category"].DropdownValues);
				Assert.Contains(records.OfType<BillableTimeEntry>(), x => x.CustomFields[fields["Staff member"].Key] == "Bob" && x.CustomFields[fields["Category"].Key] == "Design");
				// The obsolete type CashAtBank is expected to set Obsolete_IsBankAccount.
				Assert.True(records.OfType<BankAccount>().Single().Obsolete_IsBankAccount);
				// This account has a currency other than the one in BaseCurrency. It is expected
				// back under the same key as a SpecialAccount, with its balance of 3 moved into
				// Obsolete_StartingBalance.
				Assert.Equal(("Euro float", 3m), (Find<SpecialAccount>(records, euro).Name, Find<SpecialAccount>(records, euro).Obsolete_StartingBalance));

				var codes = records.OfType<TaxCode>().ToDictionary(x => x.Name);
				// A custom rate code with no components is expected to become MultiRate. The flat
				// rate code becomes SingleRate with its VAT rate 20 and flat rate 12 kept.
				Assert.Equal(TaxRateType.MultiRate, codes["Old"].TaxRateType);
				Assert.Equal((TaxRateType.SingleRate, true, 20m, 12m), (codes["Flat"].TaxRateType, codes["Flat"].HasFlatRate, codes["Flat"].Rate, codes["Flat"].FlatRate.Value));
				// The de-DE culture uses a comma as the decimal separator and a dot for grouping.
				// The ISO8601 flag gives the short date pattern yyyy-MM-dd.
				Assert.Equal((",", ".", "yyyy-MM-dd"), (Find<NumberFormat>(records, Serialization.NumberFormat).DecimalSeparator, Find<NumberFormat>(records, Serialization.NumberFormat).GroupSeparator, Find<DateFormat>(records, Serialization.DateFormat).ShortDatePattern));

				// Sorting on whether the type is Rate puts the Amount invoice first. That invoice
				// gives (true, false), and the rate invoice with RoundDown gives (true, true). The
				// credit note has a Rate type but no rate, and is expected without withholding
				// tax.
				Assert.Equal(new[] { (true, false), (true, true) }, records.OfType<SalesInvoice>().OrderBy(x => x.WithholdingTaxType == WithholdingTaxType.Rate).Select(x => (x.WithholdingTax, x.Rounding)));
				Assert.False(records.OfType<CreditNote>().Single().WithholdingTax);

				Assert.Equal(shared, records.OfType<O33.Payment>().Single().Lines[0].Disbursement);
#pragma warning disable CS0618
				// Only the journal entry's line moves its Disbursement into the obsolete field,
				// which CS0618 would flag here. The payment's line keeps it.
				var moved = records.OfType<JournalEntry>().Single().Lines[0];
				Assert.Equal(shared, moved.Obsolete_Disbursement);
#pragma warning restore CS0618
				Assert.NotEqual(shared, moved.Disbursement);

				// Asia/Kolkata is five and a half hours ahead of UTC, which is 330 minutes.
				Assert.Equal(330, Find<Timezone>(records, Serialization.Timezone).BaseUtcOffset);
				var attachment = records.OfType<Attachment>().Single();
				// The last path segment of the old URL is expected to become File, and the segment
				// before it Account.
				Assert.Equal((new Guid("9a8b7c6d-5e4f-4a3b-9c2d-1e0f11223344"), new Guid("5c3f7b0a-1a2b-4c3d-8e9f-001122334455")), (attachment.File, attachment.Account));
			}
		}

		[Fact]
		public void Upgrade157MakesCodesWithRatedComponentsMultiRate()
		{
			using (var folder = new TempFolder())
			{
				// The null component must be skipped without failing. The one component with a
				// rate makes the code MultiRate, while a code whose only component has no rate
				// stays SingleRate.
				var parts = new TaxCode { Key = Guid.NewGuid(), TaxRate = TaxRate.CustomRate, Components = new[] { null, new TaxCode.Component { Rate = 5 } } };
				var nil = new TaxCode { Key = Guid.NewGuid(), TaxRate = TaxRate.CustomRate, Components = new[] { new TaxCode.Component() } };
				var records = Upgraded(folder, 156, parts, nil);
				Assert.Equal((TaxRateType.MultiRate, TaxRateType.SingleRate), (Find<TaxCode>(records, parts.Key).TaxRateType, Find<TaxCode>(records, nil.Key).TaxRateType));
			}
		}

		[Fact]
		public void StepsFrom180To190MoveNotesDefaultsAndStartingBalances()
		{
			using (var folder = new TempFolder())
			{
				// Stored with DisplayOnView set; the assertions expect the upgrade to clear it for
				// this key.
				var hidden = new CustomField { Key = new Guid("e8e8dd97-e5f9-4bb7-a5e9-390b8c56923e"), Name = "Hidden", DisplayOnView = true };
				var records = Upgraded(folder, 179,
					new SalesQuote { Key = Guid.NewGuid(), Obsolete_Notes = "Valid 30 days" },
					new O36.SalesQuoteDefaultNotes { Key = Serialization.SalesQuoteDefaultNotes, Value = "Thanks" },
					new RecurringSalesInvoice { Key = Guid.NewGuid(), Obsolete_Notes = "Monthly" },
					new SalesOrder { Key = Guid.NewGuid(), Obsolete_DeliveryDate = new DateTime(2016, 5, 4), Obsolete_AuthorizedBy = "Eve" },
					new PurchaseOrder { Key = Guid.NewGuid() },
					new Payslip { Key = Guid.NewGuid(), Obsolete_Notes = "Bonus" },
					hidden,
					new CustomField { Key = Guid.NewGuid(), Name = "Till", Type = Serialization.CashTransaction, DefaultValue = "Main" },
					new O37.SalesQuoteDefaultHeading { Key = Serialization.SalesQuoteDefaultHeading, Value = "Quotation" },
					new O37.SalesInvoiceDefaultDueDate { Key = Serialization.SalesInvoiceDefaultDueDate, DueDateType = DueDateType.Net, DueDateDays = 14 },
					new O37.SalesInvoiceAmountsTaxInclusiveDefault { Key = Serialization.SalesInvoiceAmountsTaxInclusiveDefault, Value = true },
					new O37.PurchaseOrderAmountsTaxInclusiveDefault { Key = Serialization.PurchaseOrderAmountsTaxInclusiveDefault, Value = true },
					new InventoryItem { Key = Guid.NewGuid(), Obsolete_HasStartingBalance = true, CustomFields = new Dictionary<Guid, string> { { Guid.NewGuid(), "A\r\n\r\n" }, { Guid.NewGuid(), "\n" } } },
					new CreditNote { Key = Guid.NewGuid(), Summary = Strings.EarlyPaymentDiscount },
					new FixedAsset { Key = Guid.NewGuid(), StartingBalanceAccumulatedDepreciation = 50 },
					new InventoryWriteOff { Key = Guid.NewGuid(), Obsolete_Reference = 42 });

				// ToDictionary throws if two Notes fields share a type, so each document type is
				// expected to get at most one. Recurring invoices use the sales invoice field, and
				// delivery notes get none.
				var notes = records.OfType<CustomField>().Where(x => x.Name == Strings.Notes).ToDictionary(x => x.Type);
				Assert.Equal("Thanks", notes[Serialization.SalesQuote].DefaultValue);
				// The defaults record of each type is kept under the type's own key, so it is
				// excluded to reach the stored document.
				Assert.Equal("Valid 30 days", records.OfType<SalesQuote>().Single(x => x.Key != Serialization.SalesQuote).CustomFields[notes[Serialization.SalesQuote].Key]);
				Assert.Equal("Monthly", records.OfType<RecurringSalesInvoice>().Single(x => x.Key != Serialization.RecurringSalesInvoice).CustomFields[notes[Serialization.SalesInvoice].Key]);
				Assert.Equal("Bonus", records.OfType<Payslip>().Single(x => x.Key != Serialization.Payslip).CustomFields[notes[Serialization.Payslip].Key]);
				Assert.False(notes.ContainsKey(Serialization.DeliveryNote));

				var order = records.OfType<SalesOrder>().Single();
				// The delivery date is expected as text in yyyy-MM-dd form. Its field is placed
				// before Authorized by. A purchase order with no such values gets no fields.
				Assert.Equal(new[] { "2016-05-04", "Eve" }, order.CustomFields.Values.OrderBy(x => x));
				Assert.Equal(new[] { Strings.DeliveryDate, Strings.AuthorizedBy }, records.OfType<CustomField>().Where(x => x.Type == Serialization.SalesOrder).OrderBy(x => x.Position).Select(x => x.Name));
				Assert.DoesNotContain(records.OfType<CustomField>(), x => x.Type == Serialization.PurchaseOrder);
				Assert.False(Find<CustomField>(records, hidden.Key).DisplayOnView);

				// The cash transaction field's default "Main" is expected on both the receipt
				// defaults and the payment defaults, and Single checks that it is the only value
				// there.
				Assert.Equal("Main", Find<CashReceipt>(records, Serialization.CashReceipt).CustomFields.Values.Single());
				Assert.Equal("Main", Find<CashPayment>(records, Serialization.CashPayment).CustomFields.Values.Single());
				// The quote defaults gather the old heading, tax inclusion and notes default into
				// one record under the SalesQuote key.
				var quoteDefaults = Find<SalesQuote>(records, Serialization.SalesQuote);
				Assert.Equal(("Quotation", true, "Thanks"), (quoteDefaults.DocumentHeader, quoteDefaults.AmountsIncludeTax, quoteDefaults.CustomFields[notes[Serialization.SalesQuote].Key]));
				var invoiceDefaults = Find<SalesInvoice>(records, Serialization.SalesInvoice);
				Assert.Equal((DueDateType.Net, 14, true), (invoiceDefaults.DueDateType, invoiceDefaults.DueDateDays.Value, invoiceDefaults.AmountsIncludeTax));
				Assert.True(Find<PurchaseOrder>(records, Serialization.PurchaseOrder).AmountsIncludeTax);
				// No BankPayment defaults were stored, yet that record is expected with the
				// Cleared status.
				Assert.Equal(Enums.BankClearStatus.Cleared, Find<BankPayment>(records, Serialization.BankPayment).BankClearStatus);

				// "A\r\n\r\n" is expected to lose one trailing line break and become "A\r\n",
				// while a lone "\n" is kept.
				Assert.Equal(new[] { "\n", "A\r\n" }, records.OfType<InventoryItem>().Single().CustomFields.Values.OrderBy(x => x));
				Assert.Equal(CreditNoteType.EarlyPaymentDiscount, records.OfType<CreditNote>().Single().Type);
				var asset = records.OfType<FixedAsset>().Single();
				// The accumulated depreciation of 50 moves into the obsolete field and the current
				// one becomes 0. The whole-number reference 42 becomes the text "42".
				Assert.Equal((0m, 50m), (asset.StartingBalanceAccumulatedDepreciation, asset.Obsolete_StartingBalanceAccumulatedDepreciation));
				Assert.Equal("42", records.OfType<InventoryWriteOff>().Single().Reference);
			}
		}

		/// <summary>
		/// Writes an old store in the format that PersistentDictionary reads; a damaged one ends
		/// with a record longer than the file.
		/// </summary>
		static void WriteStore(string fileName, bool damaged, params Model.Object[] records)
		{
			// The layout is the ASCII header "MGRSTORE", then, for each record, a 16-byte key and
			// a 32-bit length. The type key and the serialized bytes follow. The length counts the
			// type key too, so 30 bytes of content give 46.
			using (var writer = new BinaryWriter(File.Create(fileName)))
			{
				writer.Write(Encoding.ASCII.GetBytes("MGRSTORE"));
				foreach (var record in records)
				{
					var content = Serialization.Serialize(record);
					writer.Write(record.Key.ToByteArray());
					writer.Write(16 + content.Item2.Length);
					writer.Write(content.Item1.ToByteArray());
					writer.Write(content.Item2);
				}
				if (damaged)
				{
					// The damaged tail has a key and a length of 100 but no bytes after them, so
					// reading it runs past the end of the file.
					writer.Write(Guid.NewGuid().ToByteArray());
					writer.Write(100);
				}
			}
		}

		[Fact]
		public void OldStoresAreConvertedIntoManagerFiles()
		{
			using (var folder = new TempFolder())
			{
				var other = Guid.NewGuid();
				var ann = new Customer { Key = Guid.NewGuid(), Name = "Ann" };
				var bob = new Supplier { Key = Guid.NewGuid(), Name = "Bob" };
				var blob = Guid.NewGuid();
				// In the old layout each business has a folder named by its key in hyphenated
				// form. It holds a store named by the empty key and blobs named by their own keys.
				var old = Path.Combine(folder.Path, Business.ToString());
				Directory.CreateDirectory(old);
				WriteStore(Path.Combine(old, Guid.Empty.ToString("N")), false, ann, bob);
				File.WriteAllBytes(Path.Combine(old, blob.ToString("N")), new byte[] { 4, 2 });
				// A store for a second business sits at the top level and is damaged. Its record
				// before the damage is still expected to arrive.
				WriteStore(Path.Combine(folder.Path, other.ToString("N")), true, new Customer { Key = Guid.NewGuid(), Name = "Cy" });
				// The top-level store under the empty key holds the Business records, which give
				// the business name after conversion.
				WriteStore(Path.Combine(folder.Path, Guid.Empty.ToString("N")), false, new Business { Key = Business, Name = "Acme" });
				// A file that is not a store must be passed over without failing the open.
				File.WriteAllText(Path.Combine(folder.Path, Guid.NewGuid().ToString("N")), "not a store");

				var data = new ApplicationData(folder.Path);
				Assert.Equal(("Ann", "Bob"), (data.Get(Business).OfType<Customer>().Single().Name, data.Get(Business).OfType<Supplier>().Single().Name));
				Assert.Equal(new byte[] { 4, 2 }, data.GetBlob(Business, blob));
				Assert.Equal("Cy", data.Get(other).OfType<Customer>().Single().Name);
				Assert.Equal("Acme", data.GetBusinessName(Business));
			}
		}

		[Fact]
		public void AStoreIsReadToItsEnd()
		{
			using (var folder = new TempFolder())
			{
				Directory.CreateDirectory(folder.Path);
				var fileName = Path.Combine(folder.Path, "store");
				// Seven bytes are fewer than the eight-byte header, so the file is rejected when
				// it is opened.
				File.WriteAllText(fileName, "MGRSTOR");
				Assert.Throws<FileInvalidException>(() => new PersistentDictionary(fileName));

				var ann = new Customer { Key = Guid.NewGuid(), Name = "Ann" };
				WriteStore(fileName, true, ann);
				using (var store = new PersistentDictionary(fileName))
				{
					// Keys are read one at a time, so the first record is returned before the
					// damaged one is reached. Get returns the type key followed by the content,
					// and null for a key not stored.
					var keys = store.Keys.GetEnumerator();
					Assert.True(keys.MoveNext());
					Assert.Equal(ann.Key, keys.Current);
					Assert.Equal(Serialization.Customer, new Guid(store.Get(ann.Key).Take(16).ToArray()));
					Assert.Throws<FileCorruptedException>(() => keys.MoveNext());
					Assert.Null(store.Get(Guid.NewGuid()));
				}
			}
		}

		[Fact]
		public void ViewRowsAreFoldedIntoTheirRecordsOnce()
		{
			using (var folder = new TempFolder())
			{
				var payment = new CashPayment { Key = Guid.NewGuid() };
				var customer = new Customer { Key = Guid.NewGuid(), Name = "Ann" };
				var theme = Guid.NewGuid();
				var data = new ApplicationData(folder.Path);
				data.PutMany(Business, new Model.Object[] { payment, customer });
				// This connection writes straight into the Views table, bypassing ApplicationData.
				using (var connection = data.SQLiteConnection(Business))
				{
					connection.Execute("INSERT INTO Views (Key, Template) VALUES (?, ?)", payment.Key, theme);
					// The customer also gets a row with the same template, although only the
					// payment is checked for a Theme.
					connection.Execute("INSERT INTO Views (Key, Template) VALUES (?, ?)", customer.Key, theme);
				}

				var folded = Find<CashPayment>(new ApplicationData(folder.Path).Get(Business), payment.Key);
				// The folded row is expected to set CustomTheme and make Theme the row's template.
				// A second open must still show the same theme.
				Assert.Equal((true, theme), (folded.CustomTheme, folded.Theme.Value));
				Assert.Equal(theme, Find<CashPayment>(new ApplicationData(folder.Path).Get(Business), payment.Key).Theme);
				// After two opens, only one of the two inserted rows is left.
				using (var connection = data.SQLiteConnection(Business))
					Assert.Equal(1, connection.ExecuteScalar<int>("SELECT COUNT(*) FROM Views"));
			}
		}
	}
}
