/*
 * Checks the postings each kind of ledger record produces, and the lists that the bank, cash and
 * disbursement queries build from stored records. Books stores a fixed chart of accounts,
 * contacts, items and a 10% custom tax code under one business key, followed by each test's own
 * records. Post builds a general ledger context for that business and asks the record for its
 * postings, and Amounts reduces those postings to account and amount pairs. Debits are positive
 * and credits negative, so a payment's lines come out positive and its bank or cash account
 * carries the negated total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Model.Master;
using Manager.Query;
using Xunit;

namespace Manager.Tests
{
	public class LedgerTests
	{
		/// <summary>
		/// Every record is stored under this one business key; the other keys are random on each
		/// run and only need to differ from one another.
		/// </summary>
		static readonly Guid Business = new Guid("0f3e8a51-6f0c-4a49-9d55-2b7c44d0e901");
		static readonly Guid Bank = Guid.NewGuid(), Savings = Guid.NewGuid(), Petty = Guid.NewGuid(), Till = Guid.NewGuid();
		static readonly Guid Ann = Guid.NewGuid(), Bob = Guid.NewGuid(), Widget = Guid.NewGuid(), Gadget = Guid.NewGuid(), Paper = Guid.NewGuid();
		static readonly Guid Vat = Guid.NewGuid(), Sales = Guid.NewGuid(), Office = Guid.NewGuid();
		static readonly DateTime Day = new DateTime(2026, 3, 10);
		/// <summary>
		/// Currency keys are looked up by code, and Single throws if the list lacks the code or
		/// holds it twice.
		/// </summary>
		static readonly Guid Usd = Currencies.All.Single(x => x.Code == "USD").Key;
		static readonly Guid Eur = Currencies.All.Single(x => x.Code == "EUR").Key;
		static readonly Guid Jpy = Currencies.All.Single(x => x.Code == "JPY").Key;

		/// <summary>
		/// The extra records come after the fixed ones in the same PutMany, so a record that reuses
		/// a fixed key replaces it, as the disbursement test does with Savings.
		/// </summary>
		static ApplicationData Books(TempFolder folder, params Model.Object[] records)
		{
			var data = new ApplicationData(folder.Path);
			// Gadget's custom income account sends its sales to Sales, while Widget's go to
			// inventory sales. Paper is a purchase item costed to Office, and the tax code is a
			// single custom rate of 10.
			data.PutMany(Business, new Model.Object[]
			{
				new BankAccount { Key = Bank, Name = "Current" },
				new BankAccount { Key = Savings, Name = "Savings" },
				new CashAccount { Key = Petty, Name = "Petty cash" },
				new CashAccount { Key = Till, Name = "Till" },
				new Customer { Key = Ann, Name = "Ann" },
				new Supplier { Key = Bob, Name = "Bob" },
				new InventoryItem { Key = Widget, Name = "Widget" },
				new InventoryItem { Key = Gadget, Name = "Gadget", CustomIncomeAccount = true, IncomeAccount = Sales },
				new NonInventoryItem { Key = Paper, Name = "Paper", PurchaseAccount = Office, IsPurchaseItem = true },
				new TaxCode { Key = Vat, Name = "VAT 10%", TaxRate = TaxRate.CustomRate, TaxRateType = TaxRateType.SingleRate, Rate = 10 },
				new ProfitAndLossStatementAccount { Key = Sales, Name = "Sales" },
				new ProfitAndLossStatementAccount { Key = Office, Name = "Office" },
			}.Concat(records).ToArray());
			return data;
		}

		/// <summary>
		/// A new context is built on every call, so a setting stored between calls, such as the
		/// goods-receipts tab, affects the next posting.
		/// </summary>
		static Transaction[] Post(ApplicationData data, ITransaction transaction)
		{
			return transaction.GetTransactions(data.GetGeneralLedgerContext(Business));
		}

		static (Guid, decimal)[] Amounts(Transaction[] postings)
		{
			return postings.Select(x => (x.Account, x.TransactionAmount)).ToArray();
		}

		[Fact]
		public void CashAndBankTransactionsPostTheirLinesAgainstTheirAccount()
		{
			using (var folder = new TempFolder())
			{
				var data = Books(folder);
				// Office 10 x 3 plus 10% tax posts 33, and the zero line posts nothing. A line
				// with neither account nor item goes to Suspense, and Paper's 1.005 rounds half
				// away from zero to 1.01 on Office. The cash account takes the negated total: 33 +
				// 5 + 1.01 = 39.01.
				var lines = new[]
				{
					new TransactionLine { Account = Office, Amount = 10, Qty = 3, TaxCode = Vat },
					new TransactionLine { Item = Widget, Amount = 0, Qty = 0 },
					new TransactionLine { Amount = 5 },
					new TransactionLine { Item = Paper, Amount = 1.005m },
				};
				var payment = Post(data, new CashPayment { Key = Guid.NewGuid(), Date = Day, CashAccount = Petty, Payee = "Bob", Lines = lines });
				Assert.Equal(new[] { (Office, 33m), (ChartOfAccounts.Suspense, 5m), (Office, 1.01m), (Petty, -39.01m) }, Amounts(payment));
				// Every posting carries the payee as its contact.
				Assert.All(payment, x => Assert.Equal(("Bob", TransactionType.CashPayment), (x.Contact, x.Type.Value)));

				var bankPayment = Post(data, new BankPayment { Key = Guid.NewGuid(), Date = Day, BankAccount = Bank, Lines = lines });
				Assert.Equal(new[] { (Office, 33m), (ChartOfAccounts.Suspense, 5m), (Office, 1.01m), (Bank, -39.01m) }, Amounts(bankPayment));
				Assert.All(bankPayment, x => Assert.Equal(TransactionType.BankPayment, x.Type));

				// Gadget's 20 x 2 goes to its custom income account and Widget's 1 goes to
				// inventory sales. With tax included, the 110 stays 110 for a total of 151. The
				// bank receipt adds 10% to make 121, for a total of 162, and because it has no
				// bank account its debit goes to Suspense.
				var sale = new[] { new TransactionLine { Account = Sales, Amount = 110, TaxCode = Vat }, new TransactionLine { Item = Gadget, Amount = 20, Qty = 2 }, new TransactionLine { Item = Widget, Amount = 1 } };
				Assert.Equal(new[] { (Sales, -110m), (Sales, -40m), (ChartOfAccounts.InventorySales, -1m), (Petty, 151m) },
					Amounts(Post(data, new CashReceipt { Date = Day, CashAccount = Petty, AmountsIncludeTax = true, Lines = sale })));
				var bankReceipt = Post(data, new BankReceipt { Date = Day, Lines = sale });
				Assert.Equal(new[] { (Sales, -121m), (Sales, -40m), (ChartOfAccounts.InventorySales, -1m), (ChartOfAccounts.Suspense, 162m) }, Amounts(bankReceipt));
				// The credited Gadget line's quantity of 2 is posted as -2.
				Assert.Equal(-2m, bankReceipt[1].Qty);

				// A receipt with no date, or a payment with no lines, gives an empty array rather
				// than null.
				Assert.Empty(Post(data, new BankReceipt { Lines = sale }));
				Assert.Empty(Post(data, new CashPayment { Date = Day }));
			}
		}

		[Fact]
		public void AJournalEntryBalancesOnSuspense()
		{
			using (var folder = new TempFolder())
			{
				var data = Books(folder);
				// Debit 100.004 rounds to 100, the null line is skipped, and the line with no
				// account debits Suspense 1. One more Suspense posting then balances the entry:
				// 100 - 90 + 1 is a net debit of 11, so Suspense -11 comes last.
				var postings = Post(data, new JournalEntry
				{
					Date = Day,
					Narration = "Accrual",
					Lines = new[]
					{
						new TransactionLine { Account = Office, Debit = 100.004m, ProposedAccountAmount = 80 },
						null,
						new TransactionLine { Account = Sales, Credit = 90, Qty = 2, ProposedAccountAmount = 70 },
						new TransactionLine { Debit = 1, Description = "Own" },
					}
				});
				Assert.Equal(new[] { (Office, 100m), (Sales, -90m), (ChartOfAccounts.Suspense, 1m), (ChartOfAccounts.Suspense, -11m) }, Amounts(postings));
				// The credit line's quantity and proposed amount both take its negative sign.
				Assert.Equal((-2m, -70m), (postings[1].Qty.Value, postings[1].ProposedAccountAmount.Value));
				// Lines with no description of their own, including the balancing one, take the
				// narration.
				Assert.Equal(new[] { "Accrual", "Accrual", "Own", "Accrual" }, postings.Select(x => x.Description));
			}
		}

		[Fact]
		public void APurchaseInvoiceTakesDiscountsTaxAndSpreadsFreightOverItsInventoryItems()
		{
			using (var folder = new TempFolder())
			{
				var data = Books(folder);
				// Widget 10 x 3 is 30; Gadget 80 less 10% is 72, less 2 is 70; Office 100 plus 10%
				// is 110. Freight of 10 is spread over the inventory lines in proportion to their
				// amounts, 30:70 giving 3 and 7, and posts nothing itself. The supplier is
				// credited 30 + 70 + 110 + 3 + 7 = 220.
				var invoice = new PurchaseInvoice
				{
					Key = Guid.NewGuid(),
					IssueDate = Day,
					From = Bob,
					InventoryLocation = Guid.NewGuid(),
					Lines = new[]
					{
						new TransactionLine { Item = Widget, Amount = 10, Qty = 3 },
						new TransactionLine { Item = Gadget, Amount = 80, Discount = 10, DiscountAmount = 2 },
						new TransactionLine { Item = InBuiltInventoryItems.FreightIn, Amount = 10 },
						new TransactionLine { Account = Office, Amount = 100, TaxCode = Vat },
					}
				};
				Assert.Equal(new[] { (Widget, 30m), (Gadget, 70m), (Office, 110m), (Widget, 3m), (Gadget, 7m), (Bob, -220m) }, Amounts(Post(data, invoice)));
				// The Widget posting takes the invoice's location until the goods-receipts tab is
				// on, after which it takes the supplier key.
				Assert.Equal(invoice.InventoryLocation, Post(data, invoice)[0].InventoryLocation);
				data.Put(Business, new Tabs { Key = Serialization.Tabs, GoodsReceipts = true });
				Assert.Equal(Bob, Post(data, invoice)[0].InventoryLocation);

				// With no inventory line to spread over, freight posts to its own item, and the
				// unknown supplier is replaced by Suspense as both account and contact.
				invoice.From = Guid.NewGuid();
				invoice.Lines = new[] { new TransactionLine { Item = InBuiltInventoryItems.FreightIn, Amount = 10 } };
				var postings = Post(data, invoice);
				Assert.Equal(new[] { (InBuiltInventoryItems.FreightIn, 10m), (ChartOfAccounts.Suspense, -10m) }, Amounts(postings));
				Assert.Equal(Strings.Suspense, postings[1].Contact);

				// The due date falls back to the issue date when none is set.
				Assert.Equal(Day, invoice.GetDueDate());
				invoice.DueDate = Day.AddDays(30);
				Assert.Equal(Day.AddDays(30), invoice.GetDueDate());
				// An invoice with no issue date and no supplier gives null.
				Assert.Null(Post(data, new PurchaseInvoice { Lines = invoice.Lines }));

				// Bob now trades in yen, which has no decimal places, so 105 plus 10% is 115.5,
				// rounded half away from zero to 116.
				data.PutMany(Business, new Model.Object[] { new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = Usd }, new Supplier { Key = Bob, Name = "Bob", Currency = Jpy } });
				Assert.Equal(new[] { (Office, 116m), (Bob, -116m) }, Amounts(Post(data, new PurchaseInvoice { IssueDate = Day, From = Bob, Lines = new[] { new TransactionLine { Account = Office, Amount = 105, TaxCode = Vat } } })));
			}
		}

		[Fact]
		public void ClaimsDepreciationAmortizationAndWithholdingTaxNetToZero()
		{
			using (var folder = new TempFolder())
			{
				var van = new FixedAsset { Key = Guid.NewGuid(), Name = "Van", IsDisposed = true, DisposalDate = Day };
				var data = Books(folder, van);
				var payer = Guid.NewGuid();
				// Office 12.5 x 3 is 37.5, Widget's 12.5 posts to the item key itself, and the
				// line with no amount posts nothing. The payer is credited the 50 total, marked
				// with the expense claims member account.
				var claim = Post(data, new ExpenseClaim
				{
					Date = Day,
					ExpenseClaimPayer = payer,
					Lines = new[] { new TransactionLine { Account = Office, Amount = 12.5m, Qty = 3 }, new TransactionLine { Item = Widget, Amount = 12.5m }, new TransactionLine { Account = Office } }
				});
				Assert.Equal(new[] { (Office, 37.5m), (Widget, 12.5m), (payer, -50m) }, Amounts(claim));
				Assert.Equal(CapitalAccounts.ExpenseClaims, claim[2].MemberAccount);

				// Depreciation dated on the disposal date still posts; one day later it gives
				// null, and so does an asset key with no stored record.
				Assert.Equal(new[] { (ChartOfAccounts.FixedAssetDepreciation, 200m), (ChartOfAccounts.FixedAssetsAccumulatedDepreciation, -200m) },
					Amounts(Post(data, new FixedAssetDepreciation { FixedAsset = van.Key, Date = Day, Amount = 200 })));
				Assert.Null(Post(data, new FixedAssetDepreciation { FixedAsset = van.Key, Date = Day.AddDays(1), Amount = 200 }));
				Assert.Null(Post(data, new FixedAssetDepreciation { FixedAsset = Guid.NewGuid(), Date = Day, Amount = 200 }));

				var brand = Guid.NewGuid();
				// Unlike depreciation, amortization posts for an asset key that has no stored
				// record, and the credit line names that asset.
				var amortization = Post(data, new IntangibleAssetAmortization { IntangibleAsset = brand, Date = Day, Amount = 250 });
				Assert.Equal(new[] { (ChartOfAccounts.IntangibleAssetsAmortization, 250m), (ChartOfAccounts.IntangibleAssetsAccumulatedAmortization, -250m) }, Amounts(amortization));
				Assert.Equal(brand, amortization[1].AmortizedIntangibleAsset);

				// The receivable is credited and withholding tax is debited; the first line names
				// the customer and carries -100 as its account amount.
				var withheld = Post(data, new WithholdingTaxReceipt { Customer = Ann, Date = Day, Amount = 100 });
				Assert.Equal(new[] { (ChartOfAccounts.WithholdingTaxReceivable, -100m), (ChartOfAccounts.WithholdingTax, 100m) }, Amounts(withheld));
				Assert.Equal(("Ann", -100m), (withheld[0].Contact, withheld[0].AccountAmount));
				// A receipt with no customer and no date gives null.
				Assert.Null(Post(data, new WithholdingTaxReceipt { Amount = 100 }));
			}
		}

		[Fact]
		public void TheStartDatePostsOpeningBalancesAgainstStartingBalanceEquity()
		{
			using (var folder = new TempFolder())
			{
				var start = new DateTime(2026, 1, 1);
				// Only records dated before the start date count, so the invoice dated on it is
				// left out. The bank payment that cleared before the start posts nothing. The
				// uncleared receipt and payment carry over: 0.333 x 3 plus 110, rounded, makes
				// 111, and 50 plus 10% makes 55.
				var data = Books(folder,
					new BalanceSheetAccount { Key = Guid.NewGuid(), Name = "Loan", StartingBalance = 500, StartingBalanceType = StartingBalanceType.Credit },
					new BankAccount { Key = Guid.NewGuid(), Name = "Old bank", StartingBalance = 1000 },
					new Customer { Key = Guid.NewGuid(), Name = "Prepaid", StartingBalance = 100 },
					new Supplier { Key = Guid.NewGuid(), Name = "Owed", StartingBalance = -40 },
					new SalesInvoice { Key = Guid.NewGuid(), IssueDate = start.AddDays(-5), To = Ann, ConversionBalance = 40, Lines = new[] { new TransactionLine { Amount = 10, Qty = 3, Discount = 10, DiscountAmount = 2, TaxCode = Vat } } },
					new SalesInvoice { Key = Guid.NewGuid(), IssueDate = start, To = Ann, Lines = new[] { new TransactionLine { Amount = 10 } } },
					new BankReceipt { Key = Guid.NewGuid(), Date = start.AddDays(-1), BankAccount = Bank, Lines = new[] { new TransactionLine { Amount = 0.333m, Qty = 3 }, new TransactionLine { Amount = 100, TaxCode = Vat } } },
					new BankPayment { Key = Guid.NewGuid(), Date = start.AddDays(-1), BankAccount = Bank, Lines = new[] { new TransactionLine { Amount = 50, TaxCode = Vat } } },
					new BankPayment { Key = Guid.NewGuid(), Date = start.AddDays(-1), BankAccount = Bank, BankClearStatus = BankClearStatus.Cleared, BankClearDate = start.AddDays(-1), Lines = new[] { new TransactionLine { Amount = 7 } } },
					new InventoryItem { Key = Guid.NewGuid(), Name = "Stock", StartingBalanceQty = 4, StartingBalanceCost = 12.345m },
					new BalanceSheetControlAccount { Key = ChartOfAccounts.TaxLiability, StartingBalance = 30, StartingBalanceType = StartingBalanceType.Credit },
					new BalanceSheetControlAccount { Key = ChartOfAccounts.AccountsReceivable, StartingBalance = 99 });

				var postings = Post(data, new Model.StartDate { Date = start });
				// The whole set sums to zero; the postings to starting balance equity are filtered
				// out below, so only the other sides are compared.
				Assert.Equal(0m, postings.Sum(x => x.TransactionAmount));
				Assert.All(postings, x => Assert.Equal((start, true), (x.Date, x.IsOpeningBalance)));
				var own = postings.Where(x => x.Account != ChartOfAccounts.StartingBalanceEquity).Select(x => (x.Type.Value, x.TransactionAmount)).ToArray();
				// Credit starting balances are negative, like the loan's -500 and tax liability's
				// -30, and the customer's 100 becomes an advance of -100. The earlier invoice is
				// 30 less 10%, less 2, plus 10%, giving 27.5, and its conversion balance of 40
				// shows as -40. The stock is 4 x 12.345 = 49.38.
				Assert.Equal(new[]
				{
					(TransactionType.GeneralLedgerAccountOpeningBalance, -500m), (TransactionType.BankAccountOpeningBalance, 1000m),
					(TransactionType.BankReceipt, 111m), (TransactionType.BankPayment, -55m), (TransactionType.CustomerAdvancePaymentsOpeningBalance, -100m),
					(TransactionType.SupplierAdvancePaymentsOpeningBalance, 0m), (TransactionType.SalesInvoice, 27.5m),
					(TransactionType.AccountsReceivableOpeningBalance, -40m), (TransactionType.InventoryItemOpeningBalance, 49.38m),
					(TransactionType.ControlAccountOpeningBalance, -30m)
				}, own);
				// A start date record without a date gives null.
				Assert.Null(Post(data, new Model.StartDate()));
			}
		}

		[Fact]
		public void BankTransactionsListReceiptsPaymentsTransfersAndStartingBalances()
		{
			using (var folder = new TempFolder())
			{
				var start = new DateTime(2026, 3, 1);
				var data = Books(folder,
					new BankAccount { Key = Guid.NewGuid(), Name = "Opening", StartingBalance = 500 },
					new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = Usd },
					new Model.StartDate { Key = Serialization.StartDate, Date = start },
					new BankReceipt { Key = Guid.NewGuid(), Date = Day, BankAccount = Bank, Payer = "Ann", Lines = new[] { new TransactionLine { Account = Sales, Amount = 100, TaxCode = Vat }, new TransactionLine { Amount = 1 } } },
					new BankPayment { Key = Guid.NewGuid(), Date = Day, BankAccount = Bank, BankClearStatus = BankClearStatus.Cleared, BankClearDate = Day.AddDays(-3), Lines = new[] { new TransactionLine { Item = Widget, Amount = 40 } } },
					new BankPayment { Key = Guid.NewGuid(), Date = start.AddDays(-1), BankAccount = Bank, BankClearStatus = BankClearStatus.Cleared, Lines = new[] { new TransactionLine { Amount = 9 } } },
					new InterAccountTransfer { Key = Guid.NewGuid(), Date = Day, CreditAccount = Bank, DebitAccount = Savings, CreditAmount = 25, DebitAmount = 99 },
					new InterAccountTransfer { Key = Guid.NewGuid(), Date = Day, CreditAccount = Bank, DebitAccount = Petty, CreditAmount = 5, CreditClearStatus = BankClearStatus.Cleared });

				// A category joins the posted accounts with " , " and puts an item or named
				// account after a dash. The payment dated before the start date is listed with 0.
				// A transfer gives one item per bank side, each naming the other account: to
				// Savings both sides show the credit amount 25 rather than 99, and to Petty cash
				// only the bank side appears. The starting balance comes last.
				var items = data.GetBankTransactions(Business);
				Assert.Equal(new[]
				{
					(BankTransactions.ItemType.BankReceipt, 111m, "Sales , Suspense", BankClearStatus.Pending),
					(BankTransactions.ItemType.BankPayment, -40m, "Inventory on hand — Widget", BankClearStatus.Cleared),
					(BankTransactions.ItemType.BankPayment, 0m, "Suspense", BankClearStatus.Cleared),
					(BankTransactions.ItemType.Transfer, -25m, "Cash at bank — Savings", BankClearStatus.Pending),
					(BankTransactions.ItemType.Transfer, 25m, "Cash at bank — Current", BankClearStatus.Pending),
					(BankTransactions.ItemType.Transfer, -5m, "Cash on hand — Petty cash", BankClearStatus.Cleared),
					(BankTransactions.ItemType.StartingBalance, 500m, "Starting balance equity", BankClearStatus.Cleared),
				}, items.Select(x => (x.Type, x.Amount, x.Category, x.Status)));
				// The clear date, three days before the payment, is shown as the payment date.
				Assert.Equal(Day, items[1].ClearDate);
				// The starting balance item is dated at the start date and carries the base
				// currency.
				Assert.Equal((start, Usd), (items[6].Date, items[6].Currency.Value));
			}
		}

		[Fact]
		public void CashTransactionsListReceiptsPaymentsTransfersAndStartingBalances()
		{
			using (var folder = new TempFolder())
			{
				var start = new DateTime(2026, 3, 1);
				Guid eve = Guid.NewGuid(), partner = Guid.NewGuid();
				var data = Books(folder,
					new CashAccount { Key = Guid.NewGuid(), Name = "Float", StartingBalance = 20 },
					new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = Usd },
					new Model.StartDate { Key = Serialization.StartDate, Date = start },
					new CashReceipt { Key = Guid.NewGuid(), Date = Day, CashAccount = Petty, Lines = new[] { new TransactionLine { Item = Gadget, Amount = 10, Qty = 3 } } },
					new CashPayment { Key = Guid.NewGuid(), Date = Day, CashAccount = Till, Lines = new[] { new TransactionLine { Item = Paper, Amount = 4.5m, Qty = 3, TaxCode = Vat } } },
					new CashPayment { Key = Guid.NewGuid(), Date = start.AddDays(-1), CashAccount = Till, Lines = new[] { new TransactionLine { Account = Office, Amount = 8 } } },
					new CashPayment { Key = Guid.NewGuid(), Date = Day, CashAccount = Till, Lines = new[] { new TransactionLine { Account = eve, Amount = 1 }, new TransactionLine { Account = partner, Amount = 1 } } },
					new Employee { Key = eve, Name = "Eve" },
					new CapitalAccount { Key = partner, Name = "Partner" },
					new BalanceSheetControlAccount { Key = ChartOfAccounts.CapitalAccounts, Name = "Owners" },
					new InterAccountTransfer { Key = Guid.NewGuid(), Date = Day, CreditAccount = Petty, DebitAccount = Till, CreditAmount = 6 });

				// Gadget's 10 x 3 is listed under its income account, Paper's 4.5 x 3 plus 10% is
				// 14.85, and the payment dated before the start is 0. The two 1 lines are named
				// after their control accounts, with the capital one taking the stored name
				// Owners. A transfer between two cash accounts lists both sides.
				Assert.Equal(new[]
				{
					(CashTransactions.ItemType.CashReceipt, 30m, "Sales — Gadget"),
					(CashTransactions.ItemType.CashPayment, -14.85m, "Office"),
					(CashTransactions.ItemType.CashPayment, 0m, "Office"),
					(CashTransactions.ItemType.CashPayment, -2m, "Employee clearing account — Eve , Owners — Partner"),
					(CashTransactions.ItemType.Transfer, -6m, "Cash on hand — Till"),
					(CashTransactions.ItemType.Transfer, 6m, "Cash on hand — Petty cash"),
					(CashTransactions.ItemType.StartingBalance, 20m, "Starting balance equity"),
				}, data.GetCashTransactions(Business).Select(x => (x.Type, x.Amount, x.Category)));
				Assert.Equal(Usd, data.GetCashTransactions(Business).Last().Currency);
				// Built-in control accounts keep their own names unless a stored record renames
				// them, as Owners does for capital accounts.
				var accounts = data.GetAccounts(Business).ToDictionary(x => x.Key);
				Assert.Equal(("Cash on hand", ControlAccountType.CashAccounts), (accounts[ChartOfAccounts.CashOnHand].Name, accounts[ChartOfAccounts.CashOnHand].ControlAccountType.Value));
				Assert.Equal(("Owners", Strings.RoundingExpense, "Sales"), (accounts[ChartOfAccounts.CapitalAccounts].Name, accounts[ChartOfAccounts.RoundingExpense].Name, accounts[Sales].Name));
			}
		}

		[Fact]
		public void DisbursementsAreBillableExpenseLinesNetOfTaxInTheAccountCurrency()
		{
			using (var folder = new TempFolder())
			{
				Guid invoiced = Guid.NewGuid(), writtenOff = Guid.NewGuid(), open = Guid.NewGuid(), proposed = Guid.NewGuid(), invoice = Guid.NewGuid(), tracking = Guid.NewGuid();
				// Only billable expense lines that carry a disbursement key are listed, so the
				// untagged line and the Office line are left out.
				var payment = new BankPayment
				{
					Key = Guid.NewGuid(),
					Date = Day,
					BankAccount = Savings,
					Payee = "Taxi Co",
					Description = "Taxi",
					AmountsIncludeTax = true,
					Lines = new[]
					{
						new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Amount = 110, TaxCode = Vat, Disbursement = invoiced, BillableExpenseCustomer = Ann, TrackingCode = tracking },
						new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Amount = 50, Disbursement = writtenOff },
						new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Amount = 20, Disbursement = proposed, ProposedAccountAmount = 23 },
						new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Amount = 5 },
						new TransactionLine { Account = Office, Amount = 5, Disbursement = Guid.NewGuid() },
					}
				};
				// Savings is replaced by a euro account. The rate dated before the payment, 1.2,
				// applies rather than the 9 dated after it.
				var data = Books(folder, payment,
					new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = Usd },
					new BankAccount { Key = Savings, Name = "Euro account", Currency = Eur },
					new ExchangeRate { Key = Guid.NewGuid(), Date = Day.AddDays(-10), Currency = Eur, Rate = 1.2m },
					new ExchangeRate { Key = Guid.NewGuid(), Date = Day.AddDays(1), Currency = Eur, Rate = 9m },
					new TrackingCode { Key = tracking, Name = "Project X" },
					new SalesInvoice { Key = invoice },
					new BillableExpense { Key = invoiced, Status = DisbursementStatus.Invoiced, SalesInvoice = invoice },
					new BillableExpense { Key = writtenOff, Status = DisbursementStatus.WrittenOff, WriteOffDate = Day },
					new BillableExpense { Key = open, Status = DisbursementStatus.Invoiced, SalesInvoice = Guid.NewGuid() },
					new JournalEntry { Key = Guid.NewGuid(), Date = Day, Lines = new[] { new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Debit = 7, Disbursement = open, BillableExpenseCustomer = Ann } } });

				var items = data.GetDisbursements(Business).ToDictionary(x => x.Key);
				Assert.Equal(4, items.Count);
				// The invoiced line's 110 includes 10% tax, so its net 100 x 1.2 gives 120. The
				// written-off 50 x 1.2 gives 60, and the proposed amount of 23 is used as it
				// stands.
				Assert.Equal((120m, Disbursements.ItemStatus.Invoiced, Disbursements.TransactionType.BankPayment), (items[invoiced].Amount, items[invoiced].Status, items[invoiced].TransactionType));
				Assert.Equal((60m, Disbursements.ItemStatus.WrittenOff), (items[writtenOff].Amount, items[writtenOff].Status));
				Assert.Equal((23m, Disbursements.ItemStatus.Uninvoiced), (items[proposed].Amount, items[proposed].Status));
				// An expense pointing at an invoice that isn't stored counts as uninvoiced, and
				// journal entry lines are listed too.
				Assert.Equal((7m, Disbursements.ItemStatus.Uninvoiced, Disbursements.TransactionType.JournalEntry, "Ann"), (items[open].Amount, items[open].Status, items[open].TransactionType, items[open].CustomerName));
				var first = items[invoiced];
				// The currency is the base currency, and the description joins payee and
				// description with " - ".
				Assert.Equal((Usd, Ann, "Ann", "Project X", "Taxi Co - Taxi", payment.Key), (first.Currency.Value, first.CustomerKey.Value, first.CustomerName, first.TrackingCodeName, first.Description, first.Transaction));

				// With no base currency set, the euro 100 is listed unconverted.
				var noBaseCurrency = new ApplicationData(null);
				noBaseCurrency.PutMany(Business, new Model.Object[]
				{
					new BankAccount { Key = Bank, Name = "Euro account", Currency = Eur },
					new BankPayment { Key = Guid.NewGuid(), Date = Day, BankAccount = Bank, Lines = new[] { new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Amount = 100, Disbursement = open } } },
				});
				Assert.Equal(100m, noBaseCurrency.GetDisbursements(Business).Single().Amount);
			}
		}

		[Fact]
		public void TheStartDateSetting()
		{
			using (var folder = new TempFolder())
			{
				// Only the record stored under the start-date setting key counts, and it gives
				// null until it has a date.
				var data = Books(folder, new Model.StartDate { Key = Guid.NewGuid(), Date = Day });
				Assert.Null(data.GetStartDate(Business));
				data.Put(Business, new Model.StartDate { Key = Serialization.StartDate });
				Assert.Null(data.GetStartDate(Business));
				data.Put(Business, new Model.StartDate { Key = Serialization.StartDate, Date = Day });
				Assert.Equal(Day, data.GetStartDate(Business));
			}
		}

		[Fact]
		public void TheContextRoundsFindsItemAccountsAndSplitsTax()
		{
			using (var folder = new TempFolder())
			{
				var cgst = Guid.NewGuid();
				var split = new TaxCode { Key = Guid.NewGuid(), TaxRate = TaxRate.CustomRate, TaxRateType = TaxRateType.MultiRate, Components = new[] { new TaxCode.Component { Name = "CGST", Rate = 9, Account = cgst }, new TaxCode.Component { Name = "SGST", Rate = 9 } } };
				var context = Books(folder, split, new NonInventoryItem { Key = Guid.NewGuid(), Name = "Nothing" }).GetGeneralLedgerContext(Business);

				// Decimal digits default to 2 for a null or unknown currency, while JPY has 0 and
				// KWD has 3.
				Assert.Equal((2, 0, 3, 2), (Currencies.GetDecimalDigits(null), Currencies.GetDecimalDigits(Jpy), Currencies.GetDecimalDigits(Currencies.All.Single(x => x.Code == "KWD").Key), Currencies.GetDecimalDigits(Guid.NewGuid())));
				// Rounding is half away from zero: 1.005 goes to 1.01, -1.005 to -1.01, and 2.5
				// yen to 3.
				Assert.Equal((1.01m, -1.01m, 3m), (context.Round(1.005m, null), context.Round(-1.005m, Usd), context.Round(2.5m, Jpy)));

				// An inventory item's purchase account is the item key itself, while a
				// non-inventory item uses its own purchase account. Sales go to inventory sales or
				// to a custom income account, and to Suspense when the item has neither.
				Assert.Equal((Widget, Office, InBuiltInventoryItems.FreightIn), (context.GetPurchaseAccountFromItem(Widget), context.GetPurchaseAccountFromItem(Paper), context.GetPurchaseAccountFromItem(InBuiltInventoryItems.FreightIn)));
				Assert.Equal((ChartOfAccounts.InventorySales, Sales, ChartOfAccounts.Suspense), (context.GetSaleAccountFromItem(Widget), context.GetSaleAccountFromItem(Gadget), context.GetSaleAccountFromItem(Paper)));
				Assert.Equal(ChartOfAccounts.Suspense, context.GetPurchaseAccountFromItem(context.BillableExpenses.Keys.FirstOrDefault()));

				// With no base currency, the sanitized posting has no currency.
				var posting = context.Sanitize(new Transaction { Account = Office, TransactionAmount = 118, Tax = split.Key });
				Assert.Null(posting.TransactionCurrency);
				// Amounts here include tax, so 118 at 9% + 9% gives a net 100 and 9 per component.
				// CGST posts to its own account, SGST, having none, posts to tax liability, and
				// only the tax lines are flagged.
				Assert.Equal(new[] { (Office, 100m, false), (cgst, 9m, true), (ChartOfAccounts.TaxLiability, 9m, true) }, context.CalculateTaxes(posting).Select(x => (x.Account, x.TransactionAmount, x.IsTaxTransaction)));
				// An unknown tax key leaves the single posting at 118.
				Assert.Equal(118m, context.CalculateTaxes(new Transaction { TransactionAmount = 118, Tax = Guid.NewGuid() }).Single().TransactionAmount);
			}
		}
	}
}
