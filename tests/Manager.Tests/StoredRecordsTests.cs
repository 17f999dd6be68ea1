/*
 * Tests the persistence layer and the model rules built on it. Most tests open an ApplicationData
 * over a throwaway folder, write records for one business key, then read them back, often through
 * a fresh instance so the on-disk file is what gets checked. Other tests need no storage and
 * exercise model objects directly: tax arithmetic, control-account fallbacks, display names and
 * key references. Two tests change static state: the timezone settings and the current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Query;
using SQLite;
using India = ManagerExtensions.India;
using Xunit;

namespace Manager.Tests
{
	/// <summary>
	/// Each test builds its own store or objects, so the tests do not depend on each other, except
	/// through the static timezone and culture settings.
	/// </summary>
	public class StoredRecordsTests
	{
		/// <summary>
		/// Fixed business key shared by every test, so each store file and lookup in this class is
		/// addressed by the same key.
		/// </summary>
		static readonly Guid Business = new Guid("5b0c7c53-3f52-4b8f-9d0e-6d2a3b1f0a11");

		/// <summary>
		/// Compares records by their serialized bytes, so two objects count as equal only when
		/// every stored field matches.
		/// </summary>
		static byte[] Bytes(Model.Object o)
		{
			return Serialization.Serialize(o).Item2;
		}

		/// <summary>
		/// Covers single and batch writes, removal, and a reload from disk through a second
		/// instance.
		/// </summary>
		[Fact]
		public void RecordsAreStoredReadBackFieldForFieldAndRemoved()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				// The hash is taken before each change so the test can check that every write and
				// every removal changes it.
				var hash = data.GetHash(Business);
				var customer = new Customer { Name = "Ann", Code = "C1", StartingBalance = 12.5m, Currency = Guid.NewGuid(), CreditLimit = 100, CustomFields = new Dictionary<Guid, string> { { Guid.NewGuid(), "blue" } } };
				data.Put(Business, customer);
				// Arguments are evaluated left to right, so the old hash is compared first and the
				// assignment then stores the new hash for the next check.
				Assert.NotEqual(hash, hash = data.GetHash(Business));

				var supplier = new Supplier { Key = Guid.NewGuid(), Name = "Bob" };
				var account = new BalanceSheetAccount { Key = Guid.NewGuid(), Name = "Cash", Code = 1000, Group = ChartOfAccountGroups.Assets, StartingBalance = 5, ControlAccountType = ControlAccountType.BankAccounts };
				data.PutMany(Business, new Model.Object[] { supplier, account });
				Assert.NotEqual(hash, hash = data.GetHash(Business));
				data.Remove(Business, supplier.Key);
				Assert.NotEqual(hash, data.GetHash(Business));
				// Vacuum runs before the reload, so the reload reads the compacted file.
				data.Vacuum(Business);

				// A new instance over the same folder cannot reuse any in-memory state, so
				// whatever it returns was read from the file.
				var loaded = new ApplicationData(folder.Path).Get(Business);
				// The customer was stored without a key set here, yet its bytes must still match
				// the record read back.
				Assert.Equal(Bytes(customer), Bytes(loaded.OfType<Customer>().Single()));
				Assert.Equal(Bytes(account), Bytes(loaded.OfType<BalanceSheetAccount>().Single()));
				// The removed supplier must not come back after the reload.
				Assert.Empty(loaded.OfType<Supplier>());
			}
		}

		/// <summary>
		/// Passing null instead of a folder gives an in-memory store that still supports hashing,
		/// Put, PutMany and Remove.
		/// </summary>
		[Fact]
		public void WithoutADataFolderRecordsAreKeptInMemory()
		{
			var data = new ApplicationData(null);
			// Even an empty in-memory store returns exactly one Schema record, and its version is
			// positive.
			var schema = data.Get(Business).OfType<Schema>().Single();
			Assert.True(schema.Version > 0);
			var hash = data.GetHash(Business);
			var customer = new Customer { Key = Guid.NewGuid(), Name = "Ann" };
			data.PutMany(Business, new Model.Object[] { customer });
			Assert.NotEqual(hash, hash = data.GetHash(Business));
			Assert.Equal("Ann", data.Get(Business).OfType<Customer>().Single().Name);
			data.Remove(Business, customer.Key);
			Assert.NotEqual(hash, data.GetHash(Business));
			Assert.Empty(data.Get(Business).OfType<Customer>());

			// Get copies the records while another thread puts more.
			var writer = Task.Run(() => { for (var i = 0; i < 3000; i++) data.Put(Business, new Customer { Name = "C" }); });
			// Reads run repeatedly until all 3000 writes finish; a null element would mean Get
			// returned a list caught in the middle of growing.
			while (!writer.IsCompleted)
				Assert.DoesNotContain(null, data.Get(Business));
			writer.Wait();
		}

		/// <summary>
		/// Damages the file by hand and expects the next load to fail with SQLite's Corrupt result
		/// code.
		/// </summary>
		[Fact]
		public void ADamagedFileIsRefusedByTheIntegrityCheck()
		{
			using (var folder = new TempFolder())
			{
				// 300 customers with 200-character names come to about 60,000 bytes of names, so
				// the file reaches well past the 12,288-byte offset overwritten below.
				new ApplicationData(folder.Path).PutMany(Business, Enumerable.Range(0, 300).Select(i => (Model.Object)new Customer { Name = new string('x', 200) }).ToArray());
				var file = Path.Combine(folder.Path, Business.ToString("N") + ".manager");
				var bytes = File.ReadAllBytes(file);
				// Overwrites 12 bytes starting at offset 12,288, three 4096-byte blocks into the
				// file.
				for (var i = 4096 * 3; i < 4096 * 3 + 12; i++)
					bytes[i] = 0x5A;
				File.WriteAllBytes(file, bytes);

				// The damage only shows up when a fresh instance opens and reads the file.
				var error = Assert.Throws<SQLiteException>(() => new ApplicationData(folder.Path).Get(Business));
				Assert.Equal(SQLite3.Result.Corrupt, error.Result);
			}
		}

		/// <summary>
		/// Writes a row through the raw SQLite connection, bypassing Put, with a content-type key
		/// that no model type uses.
		/// </summary>
		[Fact]
		public void ARowOfARetiredTypeIsNotLoaded()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				using (var connection = data.SQLiteConnection(Business))
					connection.Insert(new ApplicationData.Object { Key = Guid.NewGuid(), ContentType = Guid.NewGuid(), Content = new byte[] { 8, 1 } });

				// Any unknown type key resolves to the type named ObsoleteObject, and Get must
				// leave such rows out.
				Assert.Equal("ObsoleteObject", Serialization.GetTypeByGuid(Guid.NewGuid()).Name);
				Assert.DoesNotContain(data.Get(Business), x => x.GetType().Name == "ObsoleteObject");
			}
		}

		/// <summary>
		/// Blobs are keyed by a Guid within a business, separately from the records.
		/// </summary>
		[Fact]
		public void BlobsAreKeptReadAndDeleted()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				var key = Guid.NewGuid();
				data.InsertOrReplaceBlob(Business, key, new byte[] { 1, 2 });
				// A second insert under the same key replaces the first bytes rather than adding
				// to them.
				data.InsertOrReplaceBlob(Business, key, new byte[] { 3 });
				Assert.Equal(new byte[] { 3 }, data.GetBlob(Business, key));
				// A key that was never stored gives null, not an exception.
				Assert.Null(data.GetBlob(Business, Guid.NewGuid()));
				data.DeleteBlob(Business, key);
				Assert.Null(data.GetBlob(Business, key));
			}
		}

		/// <summary>
		/// The audit trail is read with no business argument; each event carries its own business,
		/// which may be null.
		/// </summary>
		[Fact]
		public void TheAuditTrailGivesEventsNewestFirst()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				var user = Guid.NewGuid();
				data.InsertEvent((int)ApplicationData.EventAction.Create, user, Business, Guid.NewGuid(), Serialization.Customer, "first");
				// This event has a null business, so the null business is kept on the second
				// event.
				data.InsertEvent((int)ApplicationData.EventAction.Delete, user, null, Guid.NewGuid(), Serialization.Supplier, "second");

				var events = data.GetEvents();
				// Events are returned in reverse insertion order, so the later "second" comes
				// first.
				Assert.Equal(new[] { "second", "first" }, events.Select(x => x.Message));
				Assert.Equal(ApplicationData.EventAction.Delete, events[0].Action);
				Assert.Equal(Business, events[1].Business);
			}
		}

		/// <summary>
		/// Names come from stored Business records; once FileInfo is set, the open file's name is
		/// used instead.
		/// </summary>
		[Fact]
		public void BusinessNamesComeFromTheBusinessRecordsOrTheOpenFile()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				data.Put(Guid.Empty, new Business { Key = Business, Name = "Acme" });
				Assert.Equal("Acme", data.GetBusinessName(Business));
				// Before FileInfo is set, a key with no Business record throws
				// InvalidOperationException rather than returning an empty name.
				Assert.Throws<InvalidOperationException>(() => data.GetBusinessName(Guid.NewGuid()));

				// With FileInfo set, the name is the file name without its .manager extension.
				data.FileInfo = new FileInfo(Path.Combine(folder.Path, "Books 2026.manager"));
				Assert.Equal("Books 2026", data.GetBusinessName(new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff")));
			}
		}

		/// <summary>
		/// DeepClone2 must return a new instance that keeps the original key and serializes to
		/// identical bytes.
		/// </summary>
		[Fact]
		public void ACopyKeepsTheKeyAndEveryStoredField()
		{
			var account = new BalanceSheetAccount { Key = Guid.NewGuid(), Name = "Bank", Code = 1010, Group = Guid.NewGuid(), StartingBalance = 3.25m, StartingBalanceType = StartingBalanceType.Credit, ControlAccount = true };
			var copy = (BalanceSheetAccount)account.DeepClone2();
			Assert.NotSame(account, copy);
			Assert.Equal(account.Key, copy.Key);
			Assert.Equal(Bytes(account), Bytes(copy));
		}

		/// <summary>
		/// Checks the account list offered by a picker, and how control-account names are resolved.
		/// </summary>
		[Fact]
		public void AccountsForAPickerAndControlAccountNames()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				var debtors = new BalanceSheetAccount { Key = Guid.NewGuid(), Name = "Trade debtors", ControlAccount = true, ControlAccountType = ControlAccountType.Customers };
				data.PutMany(Business, new Model.Object[]
				{
					debtors,
					new BalanceSheetAccount { Name = "Bank" },
					new ProfitAndLossStatementAccount { Name = "Sales" },
					new BalanceSheetControlAccount { Key = ChartOfAccounts.AccountsPayable, Name = " " },
					new BalanceSheetControlAccount { Key = ChartOfAccounts.CapitalAccounts, Name = "Owners", Code = 3000 },
					new InBuiltTaxCode { Key = India.TaxCodes.GST_18.Key },
				});
				data.PutMany(Business, new Model.Object[]
				{
					new Customer { Name = "Ann", Code = "C1", ControlAccount = debtors.Key },
					new Customer { Name = "Gone", Inactive = true },
					new Supplier { Name = "Bob" },
					new Employee { Name = "Eve" },
					new CapitalAccount { Name = "Partner" },
				});

				// Each entity shows as its control account name, an em dash, then its own name
				// with code. The supplier falls under the accounts-payable record whose stored
				// name is blank, so the built-in name appears. The inactive customer and the
				// debtors control account itself are not listed. The tax account shows because a
				// tax code is stored.
				Assert.Equal(new[]
				{
					"Trade debtors — C1 - Ann", "Accounts payable — Bob", "Employee clearing account — Eve", "Owners — Partner", "Sales", "Bank", "Tax liability"
				}, data.GetAccounts2(Business).Select(x => x.Name));

				// A stored code is put in front of the control account's name.
				Assert.Equal("3000 - Owners", data.GetControlAccountName(Business, ChartOfAccounts.CapitalAccounts));
				// With no stored record for this key, the built-in name is returned; it differs
				// from the picker's "Tax liability".
				Assert.Equal("Tax payable", data.GetControlAccountName(Business, ChartOfAccounts.TaxLiability));
				// An unknown key gives an empty string.
				Assert.Equal("", data.GetControlAccountName(Business, Guid.NewGuid()));
			}
		}

		/// <summary>
		/// Covers the base-currency setting and how custom fields are filled in for a new record.
		/// </summary>
		[Fact]
		public void SettingsAndCustomFieldsOfNewRecords()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				// Before any BaseCurrency record is stored, the lookup returns null.
				Assert.Null(data.GetBaseCurrency(Business));
				var currency = Guid.NewGuid();
				data.Put(Business, new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = currency });
				Assert.Equal(currency, data.GetBaseCurrency(Business));

				var colour = new CustomField { Key = Guid.NewGuid(), Name = "Colour", Type = Serialization.SalesInvoice, DefaultValue = "red" };
				var size = new CustomField { Key = Guid.NewGuid(), Name = "Size", Type = Serialization.SalesInvoice };
				var quoteColour = new CustomField { Key = Guid.NewGuid(), Name = "Colour", Type = Serialization.SalesQuote };
				var quoteSize = new CustomField { Key = Guid.NewGuid(), Name = "Size", Type = Serialization.SalesQuote };
				var quoteOnly = new CustomField { Key = Guid.NewGuid(), Name = "Quote only", Type = Serialization.SalesQuote };
				data.PutMany(Business, new Model.Object[] { colour, size, quoteColour, quoteSize, quoteOnly });

				// With no source record, only fields of the target type that have a default are
				// filled in: Colour gets "red", and Size, which has no default, is left out.
				Assert.Equal(new Dictionary<Guid, string> { { colour.Key, "red" } }, data.CopyCustomFields(Business, Serialization.SalesInvoice, null));
				var quote = new Dictionary<Guid, string> { { quoteColour.Key, "green" }, { quoteSize.Key, " " }, { quoteOnly.Key, "x" } };
				// Source values are matched to target fields by name. Colour's "green" overrides
				// the default, the blank Size value is dropped, and "Quote only" has no invoice
				// field of that name.
				Assert.Equal(new Dictionary<Guid, string> { { colour.Key, "green" } }, data.CopyCustomFields(Business, Serialization.SalesInvoice, quote));
			}
		}

		/// <summary>
		/// Built-in and custom tax codes are merged and expanded into full TaxCode objects.
		/// </summary>
		[Fact]
		public void InBuiltAndCustomTaxCodesAndTheirAmounts()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				// With no tax code records stored, HasTaxCodes is false.
				Assert.False(data.HasTaxCodes(Business));
				var account = Guid.NewGuid();
				var vat = new TaxCode { Name = "VAT 10%", TaxRate = TaxRate.CustomRate, TaxRateType = TaxRateType.SingleRate, Rate = 10 };
				data.PutMany(Business, new Model.Object[] { new InBuiltTaxCode { Key = India.TaxCodes.GST_18.Key, Account = account }, vat });
				Assert.True(data.HasTaxCodes(Business));

				var codes = data.GetTaxCodes(Business);
				Assert.Equal(new[] { "CGST + SGST 18%", "VAT 10%" }, codes.Select(x => x.Name));
				var gst = codes[0];
				// The built-in code becomes a multi-rate custom code at 18 that keeps the account
				// stored on its InBuiltTaxCode record.
				Assert.Equal((TaxRate.CustomRate, TaxRateType.MultiRate, 18m, account), (gst.TaxRate, gst.TaxRateType, gst.Rate, gst.Account.Value));
				Assert.Equal(new[] { ("CGST", 9m), ("SGST", 9m) }, gst.Components.Select(x => (x.Name, x.Rate)));
				Assert.Equal(18m, gst.GetTaxRate());
				// Tax-inclusive 118 holds 118 × 9 / 118 = 9 for each component; each component's
				// exclusive amount is 118 − 9 = 109, its own tax only.
				Assert.Equal(new[] { ("CGST", 9m, 109m), ("SGST", 9m, 109m) }, gst.CalculateTaxAmounts(118, 2, true).Select(x => (x.Code, x.Amount, x.TaxExclusiveAmount)));
				// Tax-exclusive 200 gives 200 × 9% = 18 for each component, and the exclusive
				// amount stays at 200.
				Assert.Equal(new[] { ("CGST", 18m, 200m), ("SGST", 18m, 200m) }, gst.CalculateTaxAmounts(200, 2, false).Select(x => (x.Code, x.Amount, x.TaxExclusiveAmount)));
				// The components have no accounts, so each payable tuple has a null account.
				Assert.Equal(new[] { Tuple.Create("CGST", (Guid?)null, 9m), Tuple.Create("SGST", (Guid?)null, 9m) }, gst.CalculatePayableTaxAmounts(118, 2));

				Assert.Equal(10m, codes[1].GetTaxRate());
				Assert.Equal(10m, codes[1].CalculateTaxAmounts(110, 2, true).Single().Amount);
				// 33.33 × 10% = 3.333, rounded to the 2 decimals passed in, gives 3.33.
				Assert.Equal(3.33m, codes[1].CalculateTaxAmounts(33.33m, 2, false).Single().Amount);
			}
		}

		/// <summary>
		/// Needs no storage; checks how the rate kind, the flat-rate flag and the components steer
		/// the amounts.
		/// </summary>
		[Fact]
		public void TaxAmountsFollowTheRateOfTheCode()
		{
			var flat = new TaxCode { Name = "Flat", TaxRate = TaxRate.CustomRate, Rate = 20, HasFlatRate = true, FlatRate = 3, Account = Guid.NewGuid() };
			// With a flat rate of 3, the payable tax on 1000 is 1000 × 3% = 30, and it carries the
			// code's account.
			Assert.Equal(Tuple.Create("Flat", flat.Account, 30m), flat.CalculatePayableTaxAmounts(1000, 2).Single());
			flat.FlatRate = null;
			// With the flat rate cleared but HasFlatRate still set, the ordinary rate applies to
			// 1000 as a tax-exclusive amount: 20% gives 200.
			Assert.Equal(200m, flat.CalculatePayableTaxAmounts(1000, 2).Single().Item3);
			flat.HasFlatRate = false;
			// Without a flat rate, 120 is treated as tax-inclusive: 120 × 20 / 120 = 20.
			Assert.Equal(20m, flat.CalculatePayableTaxAmounts(120, 2).Single().Item3);

			var total = new TaxCode { Name = "All", TaxRate = TaxRate.TotalRate, Rate = 5 };
			// With TotalRate, the whole amount of 50 is payable tax, yet no line amounts are
			// produced and the effective rate is 0.
			Assert.Equal(50m, total.CalculatePayableTaxAmounts(50, 2).Single().Item3);
			Assert.Empty(total.CalculateTaxAmounts(50, 2, false));
			Assert.Equal(0m, total.GetTaxRate());

			var zero = new TaxCode { TaxRate = TaxRate.ZeroRate, Rate = 5 };
			Assert.Equal(0m, zero.GetTaxRate());
			// A zero-rate code ignores its stored Rate of 5 and yields no payable amounts.
			Assert.Empty(zero.CalculatePayableTaxAmounts(50, 2));

			var parts = new TaxCode { TaxRate = TaxRate.CustomRate, TaxRateType = TaxRateType.MultiRate, Components = new[] { new TaxCode.Component { Name = "A", Rate = 5 }, new TaxCode.Component { Name = "Nil", Rate = 0 } } };
			// The zero-rate component yields no amount, so only component A remains.
			Assert.Equal("A", parts.CalculateTaxAmounts(105, 2, true).Single().Code);
			parts.Components = null;
			// Null components give a rate of 0 and no amounts, with no exception.
			Assert.Equal(0m, parts.GetTaxRate());
			Assert.Empty(parts.CalculateTaxAmounts(105, 2, true));
		}

		/// <summary>
		/// Stored InBuiltTheme records set the Active flag of the matching master themes; custom
		/// themes follow after them.
		/// </summary>
		[Fact]
		public void ThemesAreTheMasterOnesWithTheirStoredFlagsThenTheCustomOnes()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				var navy = new Guid("8533b45b-f061-4d57-a234-84cfe644dd17");
				data.PutMany(Business, new Model.Object[] { new InBuiltTheme { Key = navy, Active = true }, new InBuiltTheme { Key = Guid.Empty, Active = false }, new Theme { Name = "Mine" } });

				var themes = data.GetThemes(Business);
				// Every master theme is returned whether or not it has a stored record, plus the
				// one custom theme.
				Assert.Equal(Model.Master.Themes.Themes.All.Length + 1, themes.Length);
				Assert.Equal(new[] { "Plain", "Smooth Navy", "Mine" }, themes.Where(x => x.Active).Select(x => x.Name));
				Assert.True(themes.Last().IsCustom);
				// Looking up an unknown master theme key throws KeyNotFoundException.
				Assert.Throws<KeyNotFoundException>(() => Model.Master.Themes.Themes.Get(Guid.NewGuid()));
			}
		}

		/// <summary>
		/// Checks local time under a stored business timezone offset, in minutes.
		/// </summary>
		[Fact]
		public void TimesFollowTheBusinessTimezone()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				data.Put(Business, new Timezone { Key = Serialization.Timezone, BaseUtcOffset = 330 });
				// The offset is read back through a fresh instance and applied to the static
				// DateTimeWithTimeZone settings that the assertions below use.
				DateTimeWithTimeZone.BaseUtcOffset = new ApplicationData(folder.Path).Get(Business).OfType<Timezone>().Single(x => x.Key == Serialization.Timezone).BaseUtcOffset;
				// The static settings are reset in finally so a failed assertion cannot leave the
				// offset set for other tests.
				try
				{
					var utc = new DateTime(2026, 12, 31, 20, 0, 0, DateTimeKind.Utc);
					// 20:00 UTC plus 330 minutes is 01:30, which crosses midnight into the next
					// day.
					Assert.Equal(new DateTime(2027, 1, 1, 1, 30, 0), DateTimeWithTimeZone.ToLocalTime(utc));
					// Now and UtcNow are read at slightly different moments, so a one-minute
					// window on each side of 330 is allowed.
					Assert.InRange(DateTimeWithTimeZone.Now - DateTime.UtcNow, TimeSpan.FromMinutes(329), TimeSpan.FromMinutes(331));
					Assert.Equal(DateTime.UtcNow.AddMinutes(330).Date, DateTimeWithTimeZone.Today);
					Assert.Equal("UTC+05:30", DateTimeWithTimeZone.GetOffsetToUtcString(330));
					// 585 minutes is 9 × 60 + 45, so the result reads 09:45; negative offsets use
					// the minus sign character, not a hyphen, and zero uses ±.
					Assert.Equal("UTC−09:45", DateTimeWithTimeZone.GetOffsetToUtcString(-585));
					Assert.Equal("UTC±00:00", DateTimeWithTimeZone.GetOffsetToUtcString(0));

					// With Local set, the stored offset is ignored and the machine's own local
					// time is used.
					DateTimeWithTimeZone.Local = true;
					Assert.Equal(utc.ToLocalTime(), DateTimeWithTimeZone.ToLocalTime(utc));
					Assert.Equal(DateTime.Now.Date, DateTimeWithTimeZone.Today);
				}
				finally
				{
					DateTimeWithTimeZone.Local = false;
					DateTimeWithTimeZone.BaseUtcOffset = 0;
				}
			}
		}

		/// <summary>
		/// A record or report with no key shows a "new" label; once it has a key it shows its own
		/// text.
		/// </summary>
		[Fact]
		public void RecordsAndReportsAreLabelledNewUntilSaved()
		{
			// The invariant culture fixes the date format as MM/dd/yyyy for the report texts
			// below.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			var saved = Guid.NewGuid();
			Assert.Equal(Strings.NewCustomer, new Customer { Name = "Ann" }.ToString());
			// A saved customer shows only its name even when a code is set, while a supplier puts
			// its code first.
			Assert.Equal("Ann", new Customer { Key = saved, Name = "Ann", Code = "C1" }.ToString());
			Assert.Equal("S1 - Bob", new Supplier { Key = saved, Name = "Bob", Code = "S1" }.ToString());
			Assert.Equal(Strings.NewReport, new TaxSummary().ToString());
			Assert.Equal("For the period from 01/31/2026 to 02/28/2026", new TaxSummary { Key = saved, From = new DateTime(2026, 1, 31), To = new DateTime(2026, 2, 28) }.ToString());
			Assert.Equal("For the period from 01/31/2026 to 02/28/2026", new WorkInProgressReport { Key = saved, From = new DateTime(2026, 1, 31), To = new DateTime(2026, 2, 28) }.ToString());
			// A null period, or no periods at all, still gives the plain report title.
			Assert.Equal(Strings.TaxReconciliation, new TaxReconciliation { Key = saved, Periods = new TaxReconciliation.Period[] { null } }.ToString());
			Assert.Equal(Strings.TaxReconciliation, new TaxReconciliation { Key = saved }.ToString());
			Assert.Equal(Strings.CashSummary, new CashSummary { Key = saved }.ToString());
			Assert.Equal("Inventory Write-off", new InventoryWriteOff { Key = saved }.ToString());
			Assert.Equal("Journal Entry J7", new JournalEntry { Key = saved, Reference = "J7" }.ToString());
			Assert.Equal("Widget", new NonInventoryItem { Key = saved, Name = "Widget" }.ToString());
			// A theme with a name but no key still counts as new.
			Assert.Equal(Strings.NewTheme, new Theme { Name = "Mine" }.ToString());
		}

		/// <summary>
		/// A custom control account is used only when its key is in the set passed in; otherwise
		/// each type falls back to its built-in account.
		/// </summary>
		[Fact]
		public void ControlAccountsFallBackToTheBuiltInOnes()
		{
			var mine = Guid.NewGuid();
			var keys = new HashSet<Guid> { mine };
			Assert.Equal(mine, new Customer { ControlAccount = mine }.GetControlAccount(keys));
			// This control account key is not in the set, so the built-in receivables account is
			// used.
			Assert.Equal(ChartOfAccounts.AccountsReceivable, new Customer { ControlAccount = Guid.NewGuid() }.GetControlAccount(keys));
			Assert.Equal(ChartOfAccounts.AccountsPayable, new Supplier().GetControlAccount(keys));
			Assert.Equal(ChartOfAccounts.CashAtBank, new BankAccount { ControlAccount = Guid.NewGuid() }.GetControlAccount(keys));
			// A null set of keys is accepted here.
			Assert.Equal(ChartOfAccounts.FixedAssets, new FixedAsset().GetControlAccount(null));
			Assert.Equal(ChartOfAccounts.InventoryOnHand, new InventoryItem { ControlAccount = Guid.NewGuid() }.GetControlAccount(keys));
			Assert.Equal(mine, new InventoryItem { ControlAccount = mine }.GetAssetAccount());
			// Here the expected account is the built-in purchases account, not the stored expense
			// account.
			Assert.Equal(ChartOfAccounts.InventoryPurchases, new InventoryItem { ExpenseAccount = mine }.GetExpenseAccount());
			Assert.Equal(mine, new InventoryItem { CustomIncomeAccount = true, IncomeAccount = mine }.GetIncomeAccount());

			Assert.Equal(ChartOfAccountGroups.Liabilities, new BalanceSheetControlAccount { Key = ChartOfAccounts.EmployeeClearingAccount }.GetGroup());
			Assert.Equal(ChartOfAccountGroups.Assets, new BalanceSheetControlAccount { Key = ChartOfAccounts.FixedAssetsAccumulatedDepreciation }.GetGroup());
			Assert.Equal(ChartOfAccountGroups.Liabilities, new BalanceSheetControlAccount { Key = ChartOfAccounts.TaxLiability }.GetGroup());
			Assert.Equal(ChartOfAccountGroups.Liabilities, new BalanceSheetControlAccount { Key = ChartOfAccounts.ExpenseClaims }.GetGroup());
			// A stored Group is used when set.
			Assert.Equal(mine, new BalanceSheetControlAccount { Key = ChartOfAccounts.AccountsPayable, Group = mine }.GetGroup());
			// A key that is not a built-in control account gives the Equity group.
			Assert.Equal(ChartOfAccountGroups.Equity, new BalanceSheetControlAccount { Key = mine }.GetGroup());
			Assert.Equal("1230 - Accumulated depreciation", new BalanceSheetControlAccount { Key = ChartOfAccounts.FixedAssetsAccumulatedDepreciation, Code = 1230, Name = "Accumulated depreciation" }.NameWithCode);
			// A blank stored name falls back to the built-in localized name.
			Assert.Equal(Strings.WithholdingTaxReceivable, new BalanceSheetControlAccount { Key = ChartOfAccounts.WithholdingTaxReceivable, Name = " " }.ToString());
			Assert.Equal("4000 - " + Strings.InventorySales, new ProfitAndLossStatementControlAccount { Key = ChartOfAccounts.InventorySales, Code = 4000 }.NameWithCode);
		}

		/// <summary>
		/// The code prefix appears only when there is a code, whether numeric or string.
		/// </summary>
		[Fact]
		public void NamesWithCodes()
		{
			Assert.Equal("1100 - Cash", new BalanceSheetAccount { Code = 1100, Name = "Cash" }.NameWithCode);
			Assert.Equal("Cash", new BalanceSheetAccount { Name = "Cash" }.NameWithCode);
			// A code with no name still gets the separator.
			Assert.Equal("100 - ", new ProfitAndLossStatementAccount { Code = 100 }.NameWithCode);
			// A whitespace-only string code is treated as no code.
			Assert.Equal("Smith", new Customer { Code = " ", Name = "Smith" }.NameWithCode);
			Assert.Equal("FA01 - Van", new FixedAsset { Code = "FA01", Name = "Van" }.NameWithCode);
			Assert.Equal("1010 - Cheque", new BankAccount { Code = "1010", Name = "Cheque" }.NameWithCode);
			Assert.Equal("A1 - Widget", new InventoryItem { Code = "A1", Name = "Widget" }.NameWithCode);
		}

		/// <summary>
		/// Contains reports whether a record refers to a key; Replace swaps one key for another and
		/// reports whether anything changed.
		/// </summary>
		[Fact]
		public void RecordsFindAndReplaceTheKeysTheyReferTo()
		{
			var key = Guid.NewGuid();
			var other = Guid.NewGuid();
			var fields = new Dictionary<Guid, string> { { key, "x" }, { other, " " } };
			Assert.True(new Customer { CustomFields = fields }.Contains(key));
			// A custom field whose value is blank does not count as a reference.
			Assert.False(new Customer { CustomFields = fields }.Contains(other));
			Assert.True(new BankAccount { ControlAccount = key }.Contains(key));
			Assert.True(new Attachment { Object = key }.Contains(key));
			Assert.True(new RecurringPayslip { Employee = key }.Contains(key));
			// Null lines are skipped, and a reference on a later line is still found.
			Assert.True(new RecurringSalesInvoice { Lines = new[] { null, new TransactionLine { TrackingCode = key } } }.Contains(key));
			Assert.True(new RecurringPurchaseInvoice { Lines = new[] { new TransactionLine { BillableExpenseCustomer = key } } }.Contains(key));
			// The expected result is false even though a line holds the key as Disbursement.
			Assert.False(new RecurringJournalEntry { Lines = new[] { new TransactionLine { Disbursement = key } } }.Contains(key));
			Assert.True(new NonInventoryItem { PurchaseAccount = key }.Contains(key));
			Assert.True(new InventoryItem { CustomIncomeAccount = true, IncomeAccount = key }.Contains(key));
			Assert.True(new ProductionOrder { OutputInventoryItem = key }.Contains(key));

			var order = new ProductionOrder { OutputInventoryItem = key, InputItems = new[] { null, new ProductionOrder.Item { InventoryItem = key } } };
			// Both the output item and the non-null input item are swapped, and the null input
			// item is skipped.
			Assert.True(order.Replace(key, other));
			Assert.Equal((other, other), (order.OutputInventoryItem.Value, order.InputItems[1].InventoryItem.Value));
			var writeOff = new InventoryWriteOff { Items = new[] { new InventoryWriteOff.Item { InventoryItem = other } } };
			// Replace returns false when the record holds no occurrence of the old key.
			Assert.False(writeOff.Replace(key, other));
			Assert.True(writeOff.Replace(other, key));
			Assert.True(writeOff.Contains(key));
			// A record with no references also returns false.
			Assert.False(new Customer().Replace(key, other));
		}

		/// <summary>
		/// Dates follow their date type; a custom description or a missing key changes the title.
		/// </summary>
		[Fact]
		public void ReportDatesAndTitlesFollowTheirDateType()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			var date = new DateTime(2026, 3, 1);
			Assert.Equal(DateTimeWithTimeZone.Today, new CustomerStatementsTransactions { To = date, ToDateType = DateType.Today }.GetToDate());
			Assert.Equal(date, new SupplierStatementsTransactions { To = date, ToDateType = DateType.Custom }.GetToDate());
			// A Custom date type with no date set falls back to today.
			Assert.Equal(DateTimeWithTimeZone.Today, new SupplierStatementsTransactions { ToDateType = DateType.Custom }.GetToDate());
			Assert.Equal(date, new CustomerStatementsUnpaidInvoices { Date = date, DateType = DateType.Custom }.GetDate());
			// Without a DateType, the stored date is ignored and today is used.
			Assert.Equal(DateTimeWithTimeZone.Today, new SupplierStatementsUnpaidInvoices { Date = date }.GetDate());

			Assert.Equal("As at 03/01/2026", new AgedReceivables { Date = date, DateType = DateType.Custom }.GetDescription());
			Assert.Equal("As at " + DateTimeWithTimeZone.Today.ToString("MM/dd/yyyy"), new AgedPayables { Key = Guid.NewGuid(), Date = date }.ToString());
			// A stored description replaces the "As at" text.
			Assert.Equal("Overdue", new AgedPayables { Date = date, Description = "Overdue" }.GetDescription());
			// An unsaved report shows the new-report label even when it has a description.
			Assert.Equal(Strings.NewReport, new AgedReceivables { Description = "Overdue" }.ToString());
		}
	}
}
