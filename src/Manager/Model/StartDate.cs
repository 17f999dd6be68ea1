/*
 * Builds the opening-balance journal for a start date. Each account or party with a starting
 * balance becomes postings dated on that date, and so does each bank receipt, bank payment and
 * invoice dated before it. GetTransactions reads the dictionaries of GeneralLedgerContext.Context
 * in a fixed sequence of loops and appends to one list, which it returns as an array. Every
 * posting to an account is paired with an equal and opposite posting to
 * ChartOfAccounts.StartingBalanceEquity, so each pair sums to zero. Each posting carries
 * IsOpeningBalance, the start date, and a Key pointing back to its source record.
 */
using Manager.Model.Enums;
using Manager.Model.Master;
using Manager.Query;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
	/// <summary>
	/// Serialized with protobuf-net by field number. Also acts as an ITransaction source, so the
	/// ledger can ask it for postings like any other transaction.
	/// </summary>
	[ProtoContract]
	public sealed class StartDate : Object, ITransaction
	{
		/// <summary>
		/// The start date, stored as protobuf field 1. While it is null, GetTransactions produces
		/// nothing.
		/// </summary>
		[ProtoMember(1)]
		public DateTime? Date;

		[ProtoMember(2)]
		public bool Obsolete_Enabled;

		/// <summary>
		/// Returns the localized caption from Globalization.Strings, not any field value.
		/// </summary>
		public override string ToString()
		{
			return Globalization.Strings.StartDate;
		}

		/// <summary>
		/// Explicit interface implementation, so it is reached only through an ITransaction
		/// reference. It returns null, not an empty array, when no start date is set. Otherwise
		/// each loop below filters one context collection and emits postings dated this.Date.Value,
		/// each paired with a mirror posting on StartingBalanceEquity.
		/// </summary>
		Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
		{
			// Callers must handle a null return here. Every later step dereferences
			// this.Date.Value, so this guard must stay first.
			if (!this.Date.HasValue)
			{
				return null;
			}
			// The list is filled in loop order, and that order is the order of the returned array.
			List<Transaction> list = new List<Transaction>();
			// Balance sheet accounts flagged ControlAccount are skipped, and so are zero balances.
			// Only three control accounts get opening balances, and they are handled in the last
			// loop.
			foreach (BalanceSheetAccount account in from x in context.BalanceSheetAccounts.Values
			where !x.ControlAccount && x.StartingBalance != Decimal.Zero
			select x)
			{
				// Debit balances stay positive and credit balances become negative. For example, a
				// credit balance of 250 posts -250 to the account and +250 to equity. No
				// TransactionCurrency is set for these accounts.
				decimal amount = account.StartingBalance;
				if (account.StartingBalanceType == StartingBalanceType.Credit)
				{
					amount *= Decimal.MinusOne;
				}
				list.Add(new Transaction
				{
					Description = account.Name,
					Account = account.Key,
					TransactionAmount = amount,
					Date = this.Date.Value,
					Key = account.Key,
					Type = TransactionType.GeneralLedgerAccountOpeningBalance,
					IsOpeningBalance = true
				});
				// The mirror posting shares Key and Type with the one above, which lets the two be
				// traced back to the same account.
				list.Add(new Transaction
				{
					Description = account.Name,
					Account = ChartOfAccounts.StartingBalanceEquity,
					TransactionAmount = amount * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = account.Key,
					Type = TransactionType.GeneralLedgerAccountOpeningBalance,
					IsOpeningBalance = true
				});
			}
			// Bank account balances are posted in the bank account's own currency. The sign is
			// taken as stored, with no debit or credit flag.
			foreach (BankAccount bankAccount in 
				from x in context.BankAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				decimal startingBalance = bankAccount.StartingBalance;
				list.Add(new Transaction
				{
					Account = bankAccount.Key,
					Description = bankAccount.Name,
					Date = this.Date.Value,
					Key = bankAccount.Key,
					Type = TransactionType.BankAccountOpeningBalance,
					TransactionAmount = startingBalance,
					TransactionCurrency = bankAccount.Currency,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = bankAccount.Name,
					Date = this.Date.Value,
					Key = bankAccount.Key,
					Type = TransactionType.BankAccountOpeningBalance,
					TransactionAmount = startingBalance * Decimal.MinusOne,
					TransactionCurrency = bankAccount.Currency,
					IsOpeningBalance = true
				});
			}
			// Cash accounts follow the same pattern as bank accounts, with positive balances as
			// entered and mirrored onto equity in the account's currency.
			foreach (CashAccount cashAccount in 
				from x in context.CashAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				decimal startingBalance = cashAccount.StartingBalance;
				list.Add(new Transaction
				{
					Account = cashAccount.Key,
					Description = cashAccount.Name,
					Date = this.Date.Value,
					Key = cashAccount.Key,
					Type = TransactionType.CashAccountOpeningBalance,
					TransactionAmount = startingBalance,
					TransactionCurrency = cashAccount.Currency,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = cashAccount.Name,
					Date = this.Date.Value,
					Key = cashAccount.Key,
					Type = TransactionType.CashAccountOpeningBalance,
					TransactionAmount = startingBalance * Decimal.MinusOne,
					TransactionCurrency = cashAccount.Currency,
					IsOpeningBalance = true
				});
			}
			// A receipt is taken only when it is dated before the start date, names a bank account
			// that exists in the context, and is either still Pending or cleared on or after the
			// start date. The clear-date comparison is lifted to nullable, so it is false when
			// there is no clear date.
			foreach (BankReceipt receipt in 
				from x in context.BankReceipts.Values
				where 
					x.Date < this.Date.Value && x.BankAccount.HasValue && context.BankAccounts.ContainsKey(x.BankAccount.Value) && ((x.BankClearStatus != BankClearStatus.Pending) ? (x.BankClearDate >= this.Date) : true)
				select x)
			{
				// The receipt total is computed in the bank account's currency, not a currency
				// stored on the receipt.
				Guid? currency = context.BankAccounts[receipt.BankAccount.Value].Currency;
				// The decimal digit count of that currency is passed to CalculateTaxAmounts so
				// that tax is computed to the same precision.
				int decimalDigits = Currencies.GetDecimalDigits(currency);
				decimal total = 0m;
				// Each line is Amount times Qty, with no Qty meaning the Amount alone. Each line
				// is rounded in the bank account's currency before summing, so the total matches
				// the sum of the shown line totals. For example, lines of 0.333 x 3 and 1.005 give
				// 1.00 + 1.01 (or 1.00, depending on the rounding mode) rather than one rounded
				// total. Tax is added on top when the amounts exclude tax, as for invoices below.
				foreach (TransactionLine line in receipt.Lines)
				{
					decimal amount = line.Amount;
					if (line.Qty.HasValue)
					{
						amount *= line.Qty.Value;
					}
					amount = context.Round(amount, currency);
					if (!receipt.AmountsIncludeTax && line.TaxCode.HasValue && context.TaxCodes.ContainsKey(line.TaxCode.Value))
					{
						amount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(amount, decimalDigits, false).Sum(x => x.Amount);
					}
					total += amount;
				}
				// Although the receipt has its own date, the posting is dated on the start date. A
				// receipt posts positive to the bank account and negative to equity.
				list.Add(new Transaction
				{
					Account = receipt.BankAccount.Value,
					Description = receipt.Description,
					Date = this.Date.Value,
					Key = receipt.Key,
					Type = TransactionType.BankReceipt,
					TransactionAmount = total,
					TransactionCurrency = currency,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = receipt.Description,
					Date = this.Date.Value,
					Key = receipt.Key,
					Type = TransactionType.BankReceipt,
					TransactionAmount = total * Decimal.MinusOne,
					TransactionCurrency = currency,
					IsOpeningBalance = true
				});
			}
			// Uses the same selection rules as receipts: dated before the start date, bank account
			// present, and pending or cleared on or after the start date.
			foreach (BankPayment payment in 
				from x in context.BankPayments.Values
				where 
					x.Date < this.Date.Value && x.BankAccount.HasValue && context.BankAccounts.ContainsKey(x.BankAccount.Value) && ((x.BankClearStatus != BankClearStatus.Pending) ? (x.BankClearDate >= this.Date) : true)
				select x)
			{
				// Line totals are built as for receipts: Amount times Qty, rounded in the bank
				// currency, plus tax when amounts exclude tax.
				Guid? currency = context.BankAccounts[payment.BankAccount.Value].Currency;
				int decimalDigits = Currencies.GetDecimalDigits(currency);
				decimal total = 0m;
				foreach (TransactionLine line in payment.Lines)
				{
					decimal amount = line.Amount;
					if (line.Qty.HasValue)
					{
						amount *= line.Qty.Value;
					}
					amount = context.Round(amount, currency);
					if (!payment.AmountsIncludeTax && line.TaxCode.HasValue && context.TaxCodes.ContainsKey(line.TaxCode.Value))
					{
						amount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(amount, decimalDigits, false).Sum(x => x.Amount);
					}
					total += amount;
				}
				// Payments use the reverse sign of receipts. A total of 80 posts -80 to the bank
				// account and +80 to equity.
				list.Add(new Transaction
				{
					Account = payment.BankAccount.Value,
					Description = payment.Description,
					Date = this.Date.Value,
					Key = payment.Key,
					Type = TransactionType.BankPayment,
					TransactionAmount = total * Decimal.MinusOne,
					TransactionCurrency = currency,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = payment.Description,
					Date = this.Date.Value,
					Key = payment.Key,
					Type = TransactionType.BankPayment,
					TransactionAmount = total,
					TransactionCurrency = currency,
					IsOpeningBalance = true
				});
			}
			// The customer whose key equals Serialization.Customer is excluded, as are zero
			// balances.
			foreach (Customer customer in from x in context.Customers.Values
			where x.Key != Serialization.Customer
			where x.StartingBalance != Decimal.Zero
			select x)
			{
				// The balance is negated and then capped at zero. A StartingBalance of 50 posts
				// -50 to the customer and +50 to equity. A StartingBalance of -50 would give +50,
				// which is reset to 0, so that customer yields a pair of zero postings.
				decimal startingBalance = customer.StartingBalance * Decimal.MinusOne;
				if (startingBalance > 0.0m)
				{
					startingBalance = 0m;
				}
				list.Add(new Transaction
				{
					Account = customer.Key,
					Description = customer.Name,
					TransactionAmount = startingBalance,
					TransactionCurrency = customer.Currency,
					Date = this.Date.Value,
					Key = customer.Key,
					Type = TransactionType.CustomerAdvancePaymentsOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = customer.Name,
					TransactionAmount = startingBalance * Decimal.MinusOne,
					TransactionCurrency = customer.Currency,
					Date = this.Date.Value,
					Key = customer.Key,
					Type = TransactionType.CustomerAdvancePaymentsOpeningBalance,
					IsOpeningBalance = true
				});
			}
			// The supplier whose key equals Serialization.Supplier is excluded, as are zero
			// balances.
			foreach (Supplier supplier in from x in context.Suppliers.Values
			where x.Key != Serialization.Supplier
			where x.StartingBalance != Decimal.Zero
			select x)
			{
				// Unlike customers, the amount is not negated, and negative balances are reset to
				// zero. A StartingBalance of 40 posts +40 to the supplier and -40 to equity, while
				// -40 gives two zero postings.
				decimal startingBalance = supplier.StartingBalance;
				if (startingBalance < 0.0m)
				{
					startingBalance = 0m;
				}
				list.Add(new Transaction
				{
					Account = supplier.Key,
					Description = supplier.Name,
					TransactionAmount = startingBalance,
					TransactionCurrency = supplier.Currency,
					Date = this.Date.Value,
					Key = supplier.Key,
					Type = TransactionType.SupplierAdvancePaymentsOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = supplier.Name,
					TransactionAmount = startingBalance * Decimal.MinusOne,
					TransactionCurrency = supplier.Currency,
					Date = this.Date.Value,
					Key = supplier.Key,
					Type = TransactionType.SupplierAdvancePaymentsOpeningBalance,
					IsOpeningBalance = true
				});
			}
			// The employee whose key equals Serialization.Employee is excluded, as are zero
			// balances.
			foreach (Employee employee in from x in context.Employees.Values
			where x.Key != Serialization.Employee
			where x.StartingBalance != Decimal.Zero
			select x)
			{
				decimal startingBalance = employee.StartingBalance;
				// As with balance sheet accounts, a Credit balance is negated before posting. The
				// amounts carry the employee's currency.
				if (employee.StartingBalanceType == StartingBalanceType.Credit)
				{
					startingBalance *= Decimal.MinusOne;
				}
				list.Add(new Transaction
				{
					Account = employee.Key,
					Description = employee.Name,
					TransactionAmount = startingBalance,
					TransactionCurrency = employee.Currency,
					Date = this.Date.Value,
					Key = employee.Key,
					Type = TransactionType.EmployeeOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = employee.Name,
					TransactionAmount = startingBalance * Decimal.MinusOne,
					TransactionCurrency = employee.Currency,
					Date = this.Date.Value,
					Key = employee.Key,
					Type = TransactionType.EmployeeOpeningBalance,
					IsOpeningBalance = true
				});
			}
			// Sales invoices issued before the start date are taken, except the one keyed
			// Serialization.SalesInvoice. An invoice with no IssueDate fails the lifted comparison
			// and is skipped.
			foreach (SalesInvoice invoice in from x in context.SalesInvoices.Values
			where x.Key != Serialization.SalesInvoice
			where x.IssueDate < this.Date
			select x)
			{
				// Invoices without lines, or whose customer is missing from the context, are
				// skipped silently and emit nothing.
				if (invoice.Lines != null && invoice.To.HasValue && context.Customers.ContainsKey(invoice.To.Value))
				{
					Guid? currency = context.Customers[invoice.To.Value].Currency;
					int decimalDigits = Currencies.GetDecimalDigits(currency);
					decimal total = 0m;
					// Each line is priced as follows: quantity (default 1) times amount, then the
					// percentage discount, then the fixed discount, then rounding, then added tax.
					// For example, Qty 3, Amount 20, Discount 10 and DiscountAmount 4 give 60,
					// then 54, then 50, then rounding, plus tax if amounts exclude tax.
					foreach (TransactionLine line in invoice.Lines)
					{
						decimal qty = line.Qty ?? Decimal.One;
						decimal amount = line.Amount * qty;
						// The percentage step is skipped when the amount or the discount is zero,
						// since its result would be unchanged either way.
						if (amount != 0.0m && line.Discount.HasValue && line.Discount.Value != 0.0m)
						{
							amount = amount / 100m * (100m - line.Discount.Value);
						}
						if (line.DiscountAmount.HasValue)
						{
							amount -= line.DiscountAmount.Value;
						}
						// Rounding happens before tax, so tax is computed on the rounded line
						// amount in the customer's currency.
						amount = context.Round(amount, currency);
						if (!invoice.AmountsIncludeTax && line.TaxCode.HasValue && context.TaxCodes.ContainsKey(line.TaxCode.Value))
						{
							amount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(amount, decimalDigits, false).Sum(x => x.Amount);
						}
						total += amount;
					}
					// The invoice is posted in two pairs. The first posts the invoice total to the
					// customer (+total) against equity (-total).
					list.Add(new Transaction
					{
						Account = invoice.To.Value,
						Invoice = invoice.Key,
						TransactionAmount = total,
						TransactionCurrency = currency,
						Date = this.Date.Value,
						Key = invoice.Key,
						Reference = invoice.Reference,
						Type = TransactionType.SalesInvoice,
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = total * Decimal.MinusOne,
						TransactionCurrency = currency,
						Date = this.Date.Value,
						Key = invoice.Key,
						Type = TransactionType.SalesInvoice,
						IsOpeningBalance = true
					});
					// The second pair reverses ConversionBalance. For example, a total of 500 and
					// a ConversionBalance of 200 leave the customer +500 and -200, a net of 300,
					// and equity -500 and +200, a net of -300.
					list.Add(new Transaction
					{
						Account = invoice.To.Value,
						Invoice = invoice.Key,
						Reference = invoice.Reference,
						TransactionAmount = invoice.ConversionBalance * Decimal.MinusOne,
						TransactionCurrency = currency,
						Date = this.Date.Value,
						Key = invoice.Key,
						Type = TransactionType.AccountsReceivableOpeningBalance,
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = invoice.ConversionBalance,
						TransactionCurrency = currency,
						Date = this.Date.Value,
						Key = invoice.Key,
						Type = TransactionType.AccountsReceivableOpeningBalance,
						IsOpeningBalance = true
					});
				}
			}
			// Purchase invoices mirror sales invoices, with the supplier from From and the signs
			// reversed. The invoice keyed Serialization.PurchaseInvoice is excluded, and so is any
			// invoice without lines or without a known supplier.
			foreach (PurchaseInvoice invoice in from x in context.PurchaseInvoices.Values
			where x.Key != Serialization.PurchaseInvoice
			where x.IssueDate < this.Date
			select x)
			{
				if (invoice.Lines != null && invoice.From.HasValue && context.Suppliers.ContainsKey(invoice.From.Value))
				{
					Guid? currency = context.Suppliers[invoice.From.Value].Currency;
					int decimalDigits = Currencies.GetDecimalDigits(currency);
					decimal total = 0m;
					foreach (TransactionLine line in invoice.Lines)
					{
						decimal qty = line.Qty ?? Decimal.One;
						decimal amount = line.Amount * qty;
						if (amount != 0.0m && line.Discount.HasValue && line.Discount.Value != 0.0m)
						{
							amount = amount / 100m * (100m - line.Discount.Value);
						}
						if (line.DiscountAmount.HasValue)
						{
							amount -= line.DiscountAmount.Value;
						}
						amount = context.Round(amount, currency);
						if (!invoice.AmountsIncludeTax && line.TaxCode.HasValue && context.TaxCodes.ContainsKey(line.TaxCode.Value))
						{
							amount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(amount, decimalDigits, false).Sum(x => x.Amount);
						}
						total += amount;
					}
					// The total posts negative to the supplier and positive to equity. Line totals
					// use the same discount, rounding and tax steps as sales invoices, in the
					// supplier's currency.
					list.Add(new Transaction
					{
						Account = invoice.From.Value,
						Invoice = invoice.Key,
						Reference = invoice.Reference,
						TransactionAmount = total * Decimal.MinusOne,
						TransactionCurrency = currency,
						Date = this.Date.Value,
						Key = invoice.Key,
						Type = TransactionType.PurchaseInvoice,
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = total,
						TransactionCurrency = currency,
						Date = this.Date.Value,
						Key = invoice.Key,
						Type = TransactionType.PurchaseInvoice,
						IsOpeningBalance = true
					});
					// ConversionBalance is posted positive to the supplier and negative to equity.
					// A total of 300 with a ConversionBalance of 100 nets the supplier to -200.
					list.Add(new Transaction
					{
						Account = invoice.From.Value,
						Invoice = invoice.Key,
						Reference = invoice.Reference,
						TransactionAmount = invoice.ConversionBalance,
						TransactionCurrency = currency,
						Date = this.Date.Value,
						Key = invoice.Key,
						Type = TransactionType.AccountsPayableOpeningBalance,
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = invoice.ConversionBalance * Decimal.MinusOne,
						TransactionCurrency = currency,
						Date = this.Date.Value,
						Key = invoice.Key,
						Type = TransactionType.AccountsPayableOpeningBalance,
						IsOpeningBalance = true
					});
				}
			}
			// An asset qualifies if either its cost or its accumulated depreciation is nonzero.
			// Both pairs are still emitted, so one of them may carry zero amounts.
			foreach (FixedAsset fixedAsset in 
				from x in context.FixedAssets.Values
				where x.StartingBalanceCost != Decimal.Zero || x.StartingBalanceAccumulatedDepreciation != Decimal.Zero
				select x)
			{
				list.Add(new Transaction
				{
					Account = fixedAsset.Key,
					Description = fixedAsset.Name,
					Date = this.Date.Value,
					TransactionAmount = fixedAsset.StartingBalanceCost,
					Key = fixedAsset.Key,
					Type = TransactionType.FixedAssetOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = fixedAsset.Name,
					Date = this.Date.Value,
					TransactionAmount = fixedAsset.StartingBalanceCost * Decimal.MinusOne,
					Key = fixedAsset.Key,
					Type = TransactionType.FixedAssetOpeningBalance,
					IsOpeningBalance = true
				});
				// Accumulated depreciation goes to the shared ChartOfAccounts account, tagged with
				// DepreciatedFixedAsset. For example, a cost of 1000 and depreciation of 300 give
				// asset +1000, equity -1000, accumulated depreciation -300, and equity +300.
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.FixedAssetsAccumulatedDepreciation,
					DepreciatedFixedAsset = fixedAsset.Key,
					Description = fixedAsset.Name,
					TransactionAmount = fixedAsset.StartingBalanceAccumulatedDepreciation * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = fixedAsset.Key,
					Type = TransactionType.FixedAssetAccumulatedDepreciationOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = fixedAsset.Name,
					TransactionAmount = fixedAsset.StartingBalanceAccumulatedDepreciation,
					Date = this.Date.Value,
					Key = fixedAsset.Key,
					Type = TransactionType.FixedAssetAccumulatedDepreciationOpeningBalance,
					IsOpeningBalance = true
				});
			}
			// Intangible assets follow the fixed-asset pattern: a cost pair, and an accumulated
			// amortization pair when either amount is nonzero.
			foreach (IntangibleAsset intangibleAsset in 
				from x in context.IntangibleAssets.Values
				where x.StartingBalanceCost != Decimal.Zero || x.StartingBalanceAccumulatedAmortization != Decimal.Zero
				select x)
			{
				list.Add(new Transaction
				{
					Account = intangibleAsset.Key,
					Description = intangibleAsset.Name,
					Date = this.Date.Value,
					TransactionAmount = intangibleAsset.StartingBalanceCost,
					Key = intangibleAsset.Key,
					Type = TransactionType.IntangibleAssetOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = intangibleAsset.Name,
					Date = this.Date.Value,
					TransactionAmount = intangibleAsset.StartingBalanceCost * Decimal.MinusOne,
					Key = intangibleAsset.Key,
					Type = TransactionType.IntangibleAssetOpeningBalance,
					IsOpeningBalance = true
				});
				// Amortization posts negative to the shared accumulated amortization account,
				// tagged with AmortizedIntangibleAsset, and positive to equity.
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.IntangibleAssetsAccumulatedAmortization,
					AmortizedIntangibleAsset = intangibleAsset.Key,
					Description = intangibleAsset.Name,
					TransactionAmount = intangibleAsset.StartingBalanceAccumulatedAmortization * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = intangibleAsset.Key,
					Type = TransactionType.IntangibleAssetAccumulatedAmortizationOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = intangibleAsset.Name,
					TransactionAmount = intangibleAsset.StartingBalanceAccumulatedAmortization,
					Date = this.Date.Value,
					Key = intangibleAsset.Key,
					Type = TransactionType.IntangibleAssetAccumulatedAmortizationOpeningBalance,
					IsOpeningBalance = true
				});
			}
			// Capital accounts use the debit and credit rule of balance sheet accounts, with
			// Credit balances negated. No currency is attached.
			foreach (CapitalAccount capitalAccount in 
				from x in context.CapitalAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				decimal amount = capitalAccount.StartingBalance;
				if (capitalAccount.StartingBalanceType == StartingBalanceType.Credit)
				{
					amount *= Decimal.MinusOne;
				}
				list.Add(new Transaction
				{
					Account = capitalAccount.Key,
					Description = capitalAccount.Name,
					TransactionAmount = amount,
					Date = this.Date.Value,
					Key = capitalAccount.Key,
					Type = TransactionType.CapitalAccountOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = capitalAccount.Name,
					TransactionAmount = amount * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = capitalAccount.Key,
					Type = TransactionType.CapitalAccountOpeningBalance,
					IsOpeningBalance = true
				});
			}
			// Items are chosen by quantity, not cost, so an item with a cost but zero quantity
			// emits nothing.
			foreach (InventoryItem item in 
				from x in context.InventoryItems.Values
				where x.StartingBalanceQty != Decimal.Zero
				select x)
			{
				// The value is cost times quantity, floored at zero. A negative quantity posts a
				// value of 0 while Qty still carries the negative count.
				decimal value = item.StartingBalanceCost * item.StartingBalanceQty;
				if (value < 0.0m)
				{
					value = 0m;
				}
				// The value is rounded in the base currency, because inventory postings here carry
				// no TransactionCurrency. For example, a cost of 2.5 and a quantity of 4 give 10.
				value = context.Round(value, context.BaseCurrency);
				// Only the item-side posting carries the starting InventoryLocation. The
				// description is Code and Name joined and trimmed, so a missing code leaves no
				// leading space.
				list.Add(new Transaction
				{
					Account = item.Key,
					Description = (item.Code + " " + item.Name).Trim(),
					TransactionAmount = value,
					Date = this.Date.Value,
					Key = item.Key,
					Type = TransactionType.InventoryItemOpeningBalance,
					Qty = item.StartingBalanceQty,
					IsOpeningBalance = true,
					InventoryLocation = item.StartingBalanceInventoryLocation
				});
				// The equity mirror repeats Qty but has no location.
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = (item.Code + " " + item.Name).Trim(),
					TransactionAmount = value * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = item.Key,
					Type = TransactionType.InventoryItemOpeningBalance,
					Qty = item.StartingBalanceQty,
					IsOpeningBalance = true
				});
			}
			// Special accounts use the Credit-negation rule and carry the account's own currency.
			foreach (SpecialAccount specialAccount in 
				from x in context.SpecialAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				decimal amount = specialAccount.StartingBalance;
				if (specialAccount.StartingBalanceType == StartingBalanceType.Credit)
				{
					amount *= Decimal.MinusOne;
				}
				list.Add(new Transaction
				{
					Account = specialAccount.Key,
					TransactionAmount = amount,
					TransactionCurrency = specialAccount.Currency,
					Date = this.Date.Value,
					Key = specialAccount.Key,
					Type = TransactionType.SpecialAccountOpeningBalance,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = specialAccount.Name,
					TransactionAmount = amount * Decimal.MinusOne,
					TransactionCurrency = specialAccount.Currency,
					Date = this.Date.Value,
					Key = specialAccount.Key,
					Type = TransactionType.SpecialAccountOpeningBalance,
					IsOpeningBalance = true
				});
			}
			// Control accounts with a nonzero balance are scanned, but only three are posted.
			foreach (BalanceSheetControlAccount controlAccount in 
				from x in context.BalanceSheetControlAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				// Postings are made only for the TaxLiability, RetainedEarnings and
				// PayrollLiabilities keys. Any other control account with a balance yields nothing
				// here.
				if (controlAccount.Key == ChartOfAccounts.TaxLiability || controlAccount.Key == ChartOfAccounts.RetainedEarnings || controlAccount.Key == ChartOfAccounts.PayrollLiabilities)
				{
					decimal amount = controlAccount.StartingBalance;
					if (controlAccount.StartingBalanceType == StartingBalanceType.Credit)
					{
						amount *= Decimal.MinusOne;
					}
					list.Add(new Transaction
					{
						Account = controlAccount.Key,
						TransactionAmount = amount,
						Date = this.Date.Value,
						Key = controlAccount.Key,
						Type = TransactionType.ControlAccountOpeningBalance,
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = amount * Decimal.MinusOne,
						Date = this.Date.Value,
						Key = controlAccount.Key,
						Type = TransactionType.ControlAccountOpeningBalance,
						IsOpeningBalance = true
					});
				}
			}
			// The result holds an even number of postings, and each mirrored pair sums to zero.
			// Within each currency the array therefore nets to zero on the accounts against
			// StartingBalanceEquity.
			return list.ToArray();
		}
	}
}
