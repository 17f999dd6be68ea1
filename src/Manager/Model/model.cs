/*
 * Defines records stored with protobuf-net: a schema version, report settings, a supplier, tab
 * visibility flags, tax codes and tracking codes, each deriving from the project's Object base. An
 * empty Key makes ToString return a "new" caption. The report settings otherwise show their period
 * in the current thread's short date pattern, with today's date standing in for an open end.
 * Supplier resolves its control account and answers custom-field lookups. TaxCode turns one rate
 * or a set of component rates into per-code tax amounts, both for display (inclusive or exclusive)
 * and for posting to accounts. The ProtoMember numbers, not declaration order, fix each field's
 * place in the serialized data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Manager.Globalization;
using Manager.Model.Enums;
using SQLite;
using ProtoBuf;
namespace Manager.Model
{
	[ProtoContract]
	public sealed class Schema : Object
	{
		[ProtoMember (1)]
		public int Version;
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class CapitalAccountsSummary : Object
	{
		[ProtoMember (1)]
		public DateTime From;
		[ProtoMember (2)]
		public DateTime? To;
		[ProtoMember (3)]
		public string Title;
		[ProtoMember (4)]
		public string Description;
		[ProtoMember (5)]
		public string Footer;
		[ProtoMember (6)]
		public Rounding Rounding;
		[ProtoMember (7)]
		public bool ReverseSigns;

		/// <summary>
		/// With a non-empty Key, From and To are formatted with the current culture's short date
		/// pattern. A null To is shown as today's date, so the caption of an open-ended report
		/// changes from day to day.
		/// </summary>
		public override string ToString ()
		{
			return Key == Guid.Empty ? Strings.NewReport : string.Format (Strings.For_the_period_from_XXX_to_XXX, From.ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), (To ?? DateTimeWithTimeZone.Today).ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
		}
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class SummaryStartDate : Object
	{
		[ProtoMember (1)]
		public DateTime? StartDate;
		[ProtoMember (3)]
		public DateType EndDateType;
		[ProtoMember (4)]
		public DateTime? EndDate;
		[ProtoMember (5)]
		public bool Enabled;
		[ProtoMember (6)]
		public AccountingBasis AccountingBasis;
		[ProtoMember (7)]
		public bool AccountCodes;

		public override string ToString ()
		{
			return Strings.StartDate;
		}
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class Supplier : Object
	{
		[ProtoMember (1)]
		public string Name;
		[ProtoMember (2)]
		public string Email;
		[ProtoMember (3)]
		public string Obsolete_Telephone;
		[ProtoMember (4)]
		public string Obsolete_Fax;
		[ProtoMember (5)]
		public string Obsolete_Mobile;
		[ProtoMember (6)]
		public string Obsolete_Notes;
		[ProtoMember (7)]
		public string Address;
		[ProtoMember (8)]
		public decimal StartingBalance;
		[ProtoMember (9)]
		public Dictionary<Guid,string> CustomFields;
		[ProtoMember (10)]
		public string Code;
		[ProtoMember (11)]
		public Guid? Currency;
		[ProtoMember (12)]
		public bool Inactive;
		[ProtoMember (13)]
		public decimal? CreditLimit;
		[ProtoMember (14)]
		public bool Obsolete_HasStartingBalance;
		[ProtoMember (15)]
		public StartingBalanceType Obsolete_StartingBalanceType;
		[ProtoMember (16)]
		public Guid? ControlAccount;
		[ProtoMember (17)]
		public decimal Obsolete_StartingBalance;

		/// <summary>
		/// Returns the stored control account only when it is set and present in the caller's set
		/// of known account keys. Otherwise it falls back to ChartOfAccounts.AccountsPayable,
		/// including when the account it points to is not in keys. When ControlAccount is null,
		/// keys is never read.
		/// </summary>
		public Guid GetControlAccount (HashSet<Guid> keys)
		{
			return ControlAccount.HasValue && keys.Contains (ControlAccount.Value) ? ControlAccount.Value : ChartOfAccounts.AccountsPayable;
		}

		/// <summary>
		/// True only when CustomFields exists, has an entry for key and that entry holds
		/// non-whitespace text. A null map, a missing key or a blank value all give false.
		/// </summary>
		public override bool Contains (Guid key)
		{
			if (CustomFields != null && CustomFields.ContainsKey (key) && !string.IsNullOrWhiteSpace (CustomFields [key]))
				return true;
			return false;
		}

		public override string ToString ()
		{
			return Key == Guid.Empty ? Strings.NewSupplier : NameWithCode;
		}

		/// <summary>
		/// Code "S01" and Name "Acme" give "S01 - Acme". A null or whitespace Code gives just the
		/// Name.
		/// </summary>
		public string NameWithCode { get { return !string.IsNullOrWhiteSpace (Code) ? Code + " - " + Name : Name; } }
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class Tabs : Object
	{
		[ProtoMember (2)]
		public bool BankAccounts;
		[ProtoMember (3)]
		public bool SalesInvoices;
		[ProtoMember (4)]
		public bool SalesQuotes;
		[ProtoMember (5)]
		public bool CreditNotes;
		[ProtoMember (6)]
		public bool PurchaseInvoices;
		[ProtoMember (7)]
		public bool PurchaseOrders;
		[ProtoMember (9)]
		public bool ExpenseClaims;
		[ProtoMember (10)]
		public bool DeliveryNotes;
		[ProtoMember (11)]
		public bool InventoryItems;
		[ProtoMember (12)]
		public bool FixedAssets;
		[ProtoMember (13)]
		public bool BillableTime;
		[ProtoMember (14)]
		public bool Customers;
		[ProtoMember (15)]
		public bool Suppliers;
		[ProtoMember (16)]
		public bool Emails;
		[ProtoMember (17)]
		public bool SalesOrders;
		[ProtoMember (18)]
		public bool Employees;
		[ProtoMember (19)]
		public bool Payslips;
		[ProtoMember (20)]
		public bool DebitNotes;
		[ProtoMember (21)]
		public bool InventoryWriteOffs;
		[ProtoMember (22)]
		public bool ProductionOrders;
		[ProtoMember (23)]
		public bool BillableExpenses;
		[ProtoMember (26)]
		public bool CapitalAccounts;
		[ProtoMember (27)]
		public bool IntangibleAssets;
		[ProtoMember (30)]
		public bool SpecialAccounts;
		[ProtoMember (31)]
		public bool Folders;
		[ProtoMember (32)]
		public bool GoodsReceipts;
		[ProtoMember (33)]
		public bool InventoryTransfers;
		[ProtoMember (34)]
		public bool CashAccounts;
		[ProtoMember (35)]
		public bool InterAccountTransfers;
		[ProtoMember (36)]
		public bool BankTransactions;
		[ProtoMember (37)]
		public bool CashTransactions;
		/// <summary>
		/// Tag 1 belongs to this flag even though it is declared after tag 37; moving the
		/// declaration does not change its serialized position.
		/// </summary>
		[ProtoMember (1)]
		public bool Obsolete_BankAccounts;
		[ProtoMember (28)]
		public bool Obsolete_TaxDeductionsAtSource;
		[ProtoMember (29)]
		public bool Obsolete_InventoryReturns;

		public override string ToString ()
		{
			return Strings.Customize;
		}
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class TaxAudit : Object
	{
		[ProtoMember (2)]
		public DateTime From;
		[ProtoMember (3)]
		public DateTime? To;
		[ProtoMember (4)]
		public AccountingBasis AccountingBasis;
		[ProtoMember (5)]
		public string Description;

		public override string ToString ()
		{
			// Follows the same caption rule as the other period reports: a null To shows today's
			// date.
			return Key == Guid.Empty ? Strings.NewReport : string.Format (Strings.For_the_period_from_XXX_to_XXX, From.ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), (To ?? DateTimeWithTimeZone.Today).ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
		}
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class TaxCode : Object
	{
		[ProtoMember (1)]
		public string Name;
		[ProtoMember (2)]
		public Component[] Components;
		[ProtoMember (3)]
		public string Notes;
		[ProtoMember (4)]
		public decimal Rate;
		[ProtoMember (5)]
		public TaxRate TaxRate;
		[ProtoMember (6)]
		public TaxRateType TaxRateType;
		[ProtoMember (7)]
		public Guid? Account;
		[ProtoMember (8)]
		public bool HasFlatRate;
		[ProtoMember (9)]
		public decimal? FlatRate;
		[ProtoMember (10)]
		public bool Archived;

		public override string ToString ()
		{
			return Key == Guid.Empty ? Strings.NewTaxCode : Name;
		}

		/// <summary>
		/// Produces one TaxAmount per taxed code. Any rate kind other than CustomRate, or a
		/// multi-part code with null Components, yields an empty array. Every amount is rounded to
		/// numberOfDecimals with midpoints away from zero, so 2.345 at two decimals becomes 2.35.
		/// </summary>
		public TaxAmount[] CalculateTaxAmounts (decimal amount, int numberOfDecimals, bool amountIncludeTax)
		{
			List<TaxAmount> r = new List<TaxAmount> ();
			if (TaxRate == TaxRate.CustomRate) {
				if (TaxRateType == TaxRateType.SingleRate) {
					if (amountIncludeTax) {
						// Backs the tax out of a tax-inclusive amount: an amount of 110 at Rate 10
						// gives 110 / 110 * 10 = 10, leaving a tax-exclusive amount of 100.
						decimal a = Math.Round (amount / (100 + Rate) * Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
						r.Add (new TaxAmount {
							Code = Name,
							Amount = a,
							TaxExclusiveAmount = amount - a
						});
					}
					if (!amountIncludeTax) {
						// Charges tax on a tax-exclusive amount: 100 at Rate 10 gives 10, and the
						// exclusive amount stays 100.
						decimal a = Math.Round (amount / 100 * Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
						r.Add (new TaxAmount {
							Code = Name,
							Amount = a,
							TaxExclusiveAmount = amount
						});
					}
				} else if (Components != null) {
					// t is the combined rate of all components. The single-element branch gives
					// the same value as the sum. An empty array leaves t at 0, and the loop then
					// adds nothing.
					decimal t = 0;
					if (Components.Length == 1)
						t = Components [0].Rate;
					else if (Components.Length > 1)
						t = Components.Sum (x => x.Rate);
					foreach (var c in Components) {
						// Components with a rate of zero or below produce no entry.
						if (c.Rate > 0) {
							if (amountIncludeTax) {
								// Each component's share is taken against the combined rate: rates
								// 5 and 10 on an inclusive 115 give 115 / 115 * 5 = 5 and 10.
								// TaxExclusiveAmount subtracts only this component's tax, so the
								// two entries carry 110 and 105.
								decimal a = Math.Round (amount / (100 + t) * c.Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
								r.Add (new TaxAmount {
									Code = c.Name,
									Amount = a,
									TaxExclusiveAmount = amount - a
								});
							}
							if (!amountIncludeTax) {
								// On an exclusive amount, each component is charged separately on
								// the full amount, and every entry keeps that amount as its
								// exclusive value.
								decimal a = Math.Round (amount / 100 * c.Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
								r.Add (new TaxAmount {
									Code = c.Name,
									Amount = a,
									TaxExclusiveAmount = amount
								});
							}
						}
					}
				}
			}
			return r.ToArray ();
		}

		/// <summary>
		/// Returns (name, account, amount) tuples for posting tax. The non-flat paths always treat
		/// amount as tax-inclusive. TotalRate passes the whole amount through under the code's own
		/// Name and Account, and any other non-custom rate gives an empty array.
		/// </summary>
		public Tuple<string,Guid?,decimal>[] CalculatePayableTaxAmounts (decimal amount, int numberOfDecimals)
		{
			List<Tuple<string,Guid?,decimal>> l = new List<Tuple<string,Guid?,decimal>> ();
			if (TaxRate == TaxRate.CustomRate) {
				if (TaxRateType == TaxRateType.SingleRate) {
					if (HasFlatRate) {
						// With a flat rate, the tax is a straight percentage of amount, using
						// FlatRate when set and Rate otherwise: FlatRate 4 on 250 gives 10, not a
						// backed-out figure.
						decimal a = Math.Round ((FlatRate ?? Rate) * (amount / 100), numberOfDecimals, MidpointRounding.AwayFromZero);
						l.Add (new Tuple<string,Guid?,decimal> (Name, Account, a));
					} else {
						// Without a flat rate, the tax is backed out of the inclusive amount, so
						// 110 at Rate 10 gives 10.
						decimal a = Math.Round (amount / (100 + Rate) * Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
						l.Add (new Tuple<string,Guid?,decimal> (Name, Account, a));
					}
				} else if (Components != null) {
					decimal t = 0;
					if (Components.Length == 1)
						t = Components [0].Rate;
					else if (Components.Length > 1)
						t = Components.Sum (x => x.Rate);
					foreach (var c in Components) {
						if (c.Rate > 0) {
							// Uses the same combined-rate split as CalculateTaxAmounts: rates 5
							// and 10 on 230 give 230 / 115 * 5 = 10 and 20.
							decimal a = Math.Round (amount / (100 + t) * c.Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
							// Each component posts to its own Account, not the code's Account, and
							// that account may be null.
							l.Add (new Tuple<string,Guid?,decimal> (c.Name, c.Account, a));
						}
					}
				}
			} else if (TaxRate == TaxRate.TotalRate)
				l.Add (new Tuple<string,Guid?,decimal> (Name, Account, amount));
			return l.ToArray ();
		}

		/// <summary>
		/// TotalRate, ZeroRate and a multi-part code with no Components all report a rate of 0.
		/// </summary>
		public decimal GetTaxRate ()
		{
			if (TaxRate == TaxRate.ZeroRate)
				return 0;
			if (TaxRate == TaxRate.TotalRate)
				return 0;
			if (TaxRate == TaxRate.CustomRate) {
				if (TaxRateType == TaxRateType.SingleRate)
					return Rate;
				if (Components != null) {
					if (Components.Length == 1)
						return Components [0].Rate;
					// An empty Components array sums to 0.
					return Components.Sum (x => x.Rate);
				}
			}
			return 0;
		}

		/// <summary>
		/// One part of a multi-rate code. Rate is a percentage, and Account, when set, receives
		/// that part's tax in CalculatePayableTaxAmounts.
		/// </summary>
		[ProtoContract]
		public sealed class Component
		{
			[ProtoMember (1)]
			public string Name;
			[ProtoMember (2)]
			public decimal Rate;
			[ProtoMember (4)]
			public Guid? Account;
			[ProtoMember (3)]
			public bool Obsolete_IsCompound;
		}

		/// <summary>
		/// Result record from CalculateTaxAmounts, and unlike the types around it, it carries no
		/// ProtoContract attribute. Code holds the tax code's Name or the component's Name.
		/// </summary>
		public sealed class TaxAmount
		{
			public string Code;
			public decimal Amount;
			public decimal TaxExclusiveAmount;
		}
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class TaxReconciliation : Object
	{
		[ProtoMember (1)]
		public string Description;
		[ProtoMember (2)]
		public Period[] Periods;
		[ProtoMember (3)]
		public AccountingBasis AccountingBasis;

		public override string ToString ()
		{
			// Only the first period feeds the caption. An empty Key gives the new-report text, and
			// Periods that is null, empty or starts with null gives the plain TaxReconciliation
			// title. Otherwise Periods[0].From and To are shown, and later periods never affect
			// the caption.
			return Key == Guid.Empty ? Strings.NewReport : Periods == null || Periods.Length == 0 || Periods [0] == null ? Strings.TaxReconciliation : string.Format (Strings.For_the_period_from_XXX_to_XXX, Periods [0].From.ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), Periods [0].To.ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
		}

		/// <summary>
		/// To is not nullable here, so unlike the other reports a reconciliation period has no open
		/// end that falls back to today.
		/// </summary>
		[ProtoContract]
		public sealed class Period
		{
			[ProtoMember (1)]
			public DateTime From;
			[ProtoMember (2)]
			public DateTime To;
		}
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class TaxSummary : Object
	{
		[ProtoMember (1)]
		public DateTime From;
		[ProtoMember (2)]
		public DateTime? To;
		[ProtoMember (3)]
		public AccountingBasis AccountingBasis;
		[ProtoMember (4)]
		public string Description;

		public override string ToString ()
		{
			// Uses the same period caption as TaxAudit, with today's date replacing a null To.
			return Key == Guid.Empty ? Strings.NewReport : string.Format (Strings.For_the_period_from_XXX_to_XXX, From.ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), (To ?? DateTimeWithTimeZone.Today).ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
		}
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class TaxTransactions : Object
	{
		[ProtoMember (1)]
		public DateTime From;
		[ProtoMember (2)]
		public DateTime? To;
		[ProtoMember (3)]
		public AccountingBasis AccountingBasis;
		[ProtoMember (4)]
		public string Description;

		public override string ToString ()
		{
			// Uses the same period caption as TaxSummary, with today's date replacing a null To.
			return Key == Guid.Empty ? Strings.NewReport : string.Format (Strings.For_the_period_from_XXX_to_XXX, From.ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), (To ?? DateTimeWithTimeZone.Today).ToString (Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
		}
	}
}
namespace Manager.Model
{
	[ProtoContract]
	public sealed class TrackingCode : Object
	{
		[ProtoMember (2)]
		public string Name;

		public override string ToString ()
		{
			// An empty Key gives the new-tracking-code caption; otherwise it returns Name as
			// stored, which may be null.
			return Key == Guid.Empty ? Strings.NewTrackingCode : Name;
		}
	}
}
