/*
 * An example program that opens a store of records in a folder, adds a sample business on the
 * first run, then prints what the library's queries and posting methods return for that business.
 * Main decides whether AddRecords must run by looking for the business in the Guid.Empty group. It
 * then sets the shared time zone offset before any date is printed. Later steps show an in-memory
 * store, a VAT return filled from rows the host builds, and the interface texts after the stored
 * language is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Model.Master;
using Manager.Query;
using ManagerExtensions;
using Model = Manager.Model;
using TaxCode = Manager.Model.TaxCode;

namespace Example
{
	/// <summary>
	/// The library's short example: run it with a data folder, as the README shows. The first run
	/// adds a business and its records; every run lists them through the queries.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Fixed keys, so each run finds the records the first run stored. Business is both the
		/// business record's key and the group under which all of its records are put and read.
		/// </summary>
		static readonly Guid Business = new Guid("3c1d6f0e-7a52-4d1b-a4b9-6e2f8d0c5a17");
		static readonly Guid Bank = new Guid("a6e0b3c4-2f1d-4c8e-9b7a-51d2e3f4a5b6"), Petty = new Guid("b7f1c4d5-3a2e-4d9f-8c6b-62e3f4a5b6c7");
		static readonly Guid Ann = new Guid("c8a2d5e6-4b3f-4eaf-9d7c-73f4a5b6c7d8"), Bob = new Guid("d9b3e6f7-5c4a-4fb0-8e8d-84a5b6c7d8e9");
		static readonly Guid Widget = new Guid("eac4f7a8-6d5b-4ac1-9f9e-95b6c7d8e9fa"), Van = new Guid("fbd5a8b9-7e6c-4bd2-8a0f-a6c7d8e9fa0b");
		static readonly Guid Sales = new Guid("0ce6b9ca-8f7d-4ce3-9b1a-b7d8e9fa0b1c"), Office = new Guid("1df7cadb-9a8e-4df4-8c2b-c8e9fa0b1c2d");
		/// <summary>
		/// Logo keys a stored blob, not a record.
		/// </summary>
		static readonly Guid Vat = new Guid("2ea8dbec-ab9f-4e05-9d3c-d9fa0b1c2d3e"), Logo = new Guid("4a0bfd0e-cdb1-4a27-9f5e-fb0c1d2e3f40");

		static void Main(string[] args)
		{
			// The first argument names the data folder; with no argument a folder called data is
			// used.
			var data = new ApplicationData(args.Length > 0 ? args[0] : "data");
			// Businesses live in the Guid.Empty group, so finding this key there is the only sign
			// that the sample records were already added.
			if (!data.Get(Guid.Empty).OfType<Business>().Any(x => x.Key == Business))
				AddRecords(data);

			// Single throws unless exactly one Timezone record has this key, so the business's
			// records must exist by now. The offset is static and is shared by every later
			// DateTimeWithTimeZone use, including Today just below.
			DateTimeWithTimeZone.BaseUtcOffset = data.Get(Business).OfType<Timezone>().Single(x => x.Key == Serialization.Timezone).BaseUtcOffset;
			Console.WriteLine("{0}, {1}, today {2:yyyy-MM-dd}, start date {3:yyyy-MM-dd}", data.GetBusinessName(Business),
				DateTimeWithTimeZone.GetOffsetToUtcString(DateTimeWithTimeZone.BaseUtcOffset), DateTimeWithTimeZone.Today, data.GetStartDate(Business));
			Console.WriteLine("Base currency: " + Currencies.All.Single(x => x.Key == data.GetBaseCurrency(Business)).Code);
			// First throws on an empty event list and Single throws on zero or several customers.
			// The first run stores one event and one customer, so this holds until more are added.
			Console.WriteLine("Logo: {0} bytes; last event: {1}; a copy of {2}", data.GetBlob(Business, Logo).Length, data.GetEvents().First().Message, data.Get(Business).OfType<Customer>().Single().DeepClone2());
			Console.WriteLine("Accounts: " + string.Join("; ", data.GetAccounts2(Business).Select(x => x.Name)));
			Console.WriteLine("Control account: " + data.GetControlAccountName(Business, ChartOfAccounts.AccountsReceivable));
			Console.WriteLine("New invoice fields: " + string.Join("; ", data.CopyCustomFields(Business, Serialization.SalesInvoice, null).Values));
			// Each code is applied to 118 with 2 digits, and the tax amounts it returns are summed
			// for display.
			Console.WriteLine("Tax codes ({0}): {1}", data.HasTaxCodes(Business) ? "some" : "none", string.Join("; ", data.GetTaxCodes(Business).Select(x => x.Name + " = " + x.GetTaxRate() + "%, on 118: " + x.CalculateTaxAmounts(118, 2, true).Sum(t => t.Amount))));
			Console.WriteLine("Active themes: " + string.Join("; ", data.GetThemes(Business).Where(x => x.Active).Select(x => x.Name)));

			// One context is built and reused for every transaction below.
			var context = data.GetGeneralLedgerContext(Business);
			foreach (var transaction in data.Get(Business).OfType<ITransaction>())
			{
				// A null result is treated as no postings.
				var postings = transaction.GetTransactions(context) ?? new Transaction[0];
				// Only the first posting's Type is printed. The bank payment and receipt code
				// gives every posting of a record the same Type.
				if (postings.Any())
					Console.WriteLine("{0}: {1}", postings[0].Type, string.Join(", ", postings.Select(x => x.TransactionAmount.ToString("0.00"))));
			}
			foreach (var item in data.GetBankTransactions(Business))
				Console.WriteLine("Bank {0:yyyy-MM-dd} {1} {2} {3,10:0.00} {4} [{5}]", item.Date, item.AccountName, item.Type, item.Amount, item.Category, item.Status);
			foreach (var item in data.GetCashTransactions(Business))
				Console.WriteLine("Cash {0:yyyy-MM-dd} {1} {2} {3,10:0.00} {4}", item.Date, item.AccountName, item.Type, item.Amount, item.Category);
			foreach (var item in data.GetDisbursements(Business))
				Console.WriteLine("Disbursement {0} {1:0.00} {2} {3}", item.Description, item.Amount, item.CustomerName, item.Status);
			foreach (var invoice in data.Get(Business).OfType<PurchaseInvoice>())
				Console.WriteLine("{0} due {1:yyyy-MM-dd}", invoice, invoice.GetDueDate());

			// With no data folder the records are kept in memory only; this business has no base currency.
			var memory = new ApplicationData(null);
			// The account's Currency is the EUR key, so its postings take EUR's digits. The
			// payment's single line carries a Disbursement key, and this store holds no
			// BillableExpense record for that key.
			memory.PutMany(Business, new Model.Object[]
			{
				new BankAccount { Key = Bank, Name = "Euro account", Currency = Currencies.All.Single(x => x.Code == "EUR").Key },
				new BankPayment { Key = Guid.NewGuid(), Date = DateTime.Today, BankAccount = Bank, Payee = "Taxi Co", Lines = new[] { new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Amount = 100, Disbursement = Guid.NewGuid() } } },
			});
			foreach (var item in memory.GetDisbursements(Business))
				Console.WriteLine("In memory: disbursement {0} {1:0.00}", item.Description, item.Amount);

			// The host's part: one row per tax code that the report uses, then the report's HTML.
			var report = new ManagerExtensions.SriLanka.VatReturn();
			// One row per tax code: sales of 1000, and tax of 1000 times the summed component
			// rates over 100. For example, components of 8 and 7 give 150.
			var rows = report.TaxCodesInUse
				.Select(x => new TaxTransaction { TaxCode = x, TaxExclusiveSales = 1000m, TaxOnSales = 1000m * x.TaxComponenets.Sum(c => c.Rate) / 100 })
				.ToArray();
			// The business name is read from the folder store, not the in-memory one.
			report.GenerateFromTaxSummary(data.GetBusinessName(Business), new DateTime(2026, 1, 1), new DateTime(2026, 3, 31), false, rows);
			Console.WriteLine(report);

			// The interface texts in the language of the setting.
			data.GetLanguage().Apply();
			// These texts are printed after Apply, so they follow the language just applied. The
			// first run stores a Language record with Value fr.
			Console.WriteLine("{0}: {1}, {2}, {3}", Strings.Language, Strings.Account, string.Format(Strings._XXX_days_overdue, 5), new Customer());
		}

		/// <summary>
		/// Writes the sample set. The blob and the event come before the business record, which is
		/// the only thing Main checks. A run that stops between them therefore repeats them on the
		/// next start.
		/// </summary>
		static void AddRecords(ApplicationData data)
		{
			// start becomes the StartDate record; every dated record below uses day.
			var start = new DateTime(2026, 1, 1);
			var day = new DateTime(2026, 2, 10);
			var disbursement = new Guid("3fb9ecfd-bca0-4f16-8e4d-eafb0c1d2e3f");
			// Main prints this blob's length, 4.
			data.InsertOrReplaceBlob(Business, Logo, new byte[] { 0x89, 0x50, 0x4e, 0x47 });
			// Gives GetEvents at least one entry for Main to read.
			data.InsertEvent((int)ApplicationData.EventAction.Create, Guid.Empty, Business, Business, Serialization.Customer, "Example records added");
			// The business goes into the Guid.Empty group that Main searches, and the Language
			// record sits beside it in that group.
			data.PutMany(Guid.Empty, new Model.Object[] { new Business { Key = Business, Name = "Example Ltd" }, new Model.Language { Key = Serialization.Language, Value = "fr" } });
			// The business's own records. The BankPayment has AmountsIncludeTax set, so its 22
			// line gets no tax added; if rounding leaves the amounts as they are, it posts 40, 22
			// and -62. The BankReceipt's 100 line has VAT added on top. The transfer moves 20 from
			// the bank account to petty cash.
			data.PutMany(Business, new Model.Object[]
			{
				new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = Currencies.All.Single(x => x.Code == "USD").Key },
				new Timezone { Key = Serialization.Timezone, BaseUtcOffset = 60 },
				new Model.StartDate { Key = Serialization.StartDate, Date = start },
				new InBuiltTaxCode { Key = ManagerExtensions.India.TaxCodes.GST_18.Key },
				new TaxCode { Key = Vat, Name = "VAT 10%", TaxRate = TaxRate.CustomRate, Rate = 10 },
				new InBuiltTheme { Key = new Guid("8533b45b-f061-4d57-a234-84cfe644dd17"), Active = true },
				new CustomField { Key = Guid.NewGuid(), Name = "Delivery terms", Type = Serialization.SalesInvoice, DefaultValue = "30 days" },
				new ProfitAndLossStatementAccount { Key = Sales, Name = "Sales" },
				new ProfitAndLossStatementAccount { Key = Office, Name = "Office costs" },
				new BankAccount { Key = Bank, Name = "Current account", StartingBalance = 1000 },
				new CashAccount { Key = Petty, Name = "Petty cash", StartingBalance = 50 },
				new Customer { Key = Ann, Name = "Ann" },
				new Supplier { Key = Bob, Name = "Bob" },
				new InventoryItem { Key = Widget, Name = "Widget" },
				new FixedAsset { Key = Van, Name = "Van", StartingBalanceCost = 9000 },
				new BankReceipt { Key = Guid.NewGuid(), Date = day, BankAccount = Bank, Payer = "Ann", Lines = new[] { new TransactionLine { Account = Sales, Amount = 100, TaxCode = Vat } } },
				new BankPayment
				{
					Key = Guid.NewGuid(), Date = day, BankAccount = Bank, Payee = "Bob", Description = "Taxi", AmountsIncludeTax = true, BankClearStatus = BankClearStatus.Cleared,
					Lines = new[] { new TransactionLine { Account = Office, Amount = 40 }, new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Amount = 22, TaxCode = Vat, Disbursement = disbursement, BillableExpenseCustomer = Ann } }
				},
				new BillableExpense { Key = disbursement, Status = DisbursementStatus.Uninvoiced },
				new CashReceipt { Key = Guid.NewGuid(), Date = day, CashAccount = Petty, Payer = "Ann", Lines = new[] { new TransactionLine { Item = Widget, Amount = 15 } } },
				new CashPayment { Key = Guid.NewGuid(), Date = day, CashAccount = Petty, Payee = "Post office", Lines = new[] { new TransactionLine { Account = Office, Amount = 5 } } },
				new InterAccountTransfer { Key = Guid.NewGuid(), Date = day, CreditAccount = Bank, DebitAccount = Petty, CreditAmount = 20, DebitAmount = 20 },
				new JournalEntry { Key = Guid.NewGuid(), Date = day, Reference = "J1", Lines = new[] { new TransactionLine { Account = Office, Debit = 12 }, new TransactionLine { Account = Sales, Credit = 12 } } },
				new PurchaseInvoice { Key = Guid.NewGuid(), IssueDate = day, DueDate = day.AddDays(30), From = Bob, Reference = "P1", Lines = new[] { new TransactionLine { Item = Widget, Amount = 10, Qty = 3 }, new TransactionLine { Item = InBuiltInventoryItems.FreightIn, Amount = 3 } } },
				new ExpenseClaim { Key = Guid.NewGuid(), Date = day, ExpenseClaimPayer = Guid.NewGuid(), Lines = new[] { new TransactionLine { Account = Office, Amount = 8 } } },
				new FixedAssetDepreciation { Key = Guid.NewGuid(), FixedAsset = Van, Date = day, Amount = 150 },
				new IntangibleAssetAmortization { Key = Guid.NewGuid(), IntangibleAsset = Guid.NewGuid(), Date = day, Amount = 75 },
				new WithholdingTaxReceipt { Key = Guid.NewGuid(), Customer = Ann, Date = day, Amount = 5 },
			});
		}
	}
}
