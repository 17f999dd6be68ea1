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
	/// Field numbers 1 and 2 are the protobuf-net wire tags. Changing or reusing them breaks
	/// reading of books that were already saved.
	/// </summary>
	[ProtoContract]
	public sealed class StartDate : Object, ITransaction
	{
		[ProtoMember(1)]
		public DateTime? Date;

		[ProtoMember(2)]
		public bool Obsolete_Enabled;

		public override string ToString()
		{
			return Globalization.Strings.StartDate;
		}

		/// <summary>
		/// Every opening balance is written as a pair: one entry on the real account and one of
		/// opposite sign on StartingBalanceEquity, so the returned set always nets to zero.
		/// Positive amounts act as debits and negative amounts as credits. Every entry is dated on
		/// the start date, whatever the date of its source document.
		/// </summary>
		Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
		{
			// Without a start date this returns null, not an empty array, so callers must check
			// for null.
			if (!this.Date.HasValue)
			{
				return null;
			}
			List<Transaction> list = new List<Transaction>();
			// Control accounts are left out here. The few that take an opening balance are handled
			// in the last loop, which also posts them to the equity account.
			foreach (BalanceSheetAccount current in from x in context.BalanceSheetAccounts.Values
			where !x.ControlAccount && x.StartingBalance != Decimal.Zero
			select x)
			{
				decimal num = current.StartingBalance;
				// A credit balance is stored as a positive number with a type flag and becomes
				// negative here. For example, a credit of 500 posts -500 to the account and +500
				// to equity.
				if (current.StartingBalanceType == StartingBalanceType.Credit)
				{
					num *= Decimal.MinusOne;
				}
				list.Add(new Transaction
				{
					Description = current.Name,
					Account = current.Key,
					TransactionAmount = num,
					Date = this.Date.Value,
					Key = new Guid?(current.Key),
					Type = new TransactionType?(TransactionType.GeneralLedgerAccountOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Description = current.Name,
					Account = ChartOfAccounts.StartingBalanceEquity,
					TransactionAmount = num * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = new Guid?(current.Key),
					Type = new TransactionType?(TransactionType.GeneralLedgerAccountOpeningBalance),
					IsOpeningBalance = true
				});
			}
			foreach (BankAccount current2 in 
				from x in context.BankAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				decimal startingBalance = current2.StartingBalance;
				list.Add(new Transaction
				{
					Account = current2.Key,
					Description = current2.Name,
					Date = this.Date.Value,
					Key = new Guid?(current2.Key),
					Type = new TransactionType?(TransactionType.BankAccountOpeningBalance),
					TransactionAmount = startingBalance,
					TransactionCurrency = current2.Currency,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current2.Name,
					Date = this.Date.Value,
					Key = new Guid?(current2.Key),
					Type = new TransactionType?(TransactionType.BankAccountOpeningBalance),
					TransactionAmount = startingBalance * Decimal.MinusOne,
					TransactionCurrency = current2.Currency,
					IsOpeningBalance = true
				});
			}
			foreach (CashAccount current3 in 
				from x in context.CashAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				decimal startingBalance2 = current3.StartingBalance;
				list.Add(new Transaction
				{
					Account = current3.Key,
					Description = current3.Name,
					Date = this.Date.Value,
					Key = new Guid?(current3.Key),
					Type = new TransactionType?(TransactionType.CashAccountOpeningBalance),
					TransactionAmount = startingBalance2,
					TransactionCurrency = current3.Currency,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current3.Name,
					Date = this.Date.Value,
					Key = new Guid?(current3.Key),
					Type = new TransactionType?(TransactionType.CashAccountOpeningBalance),
					TransactionAmount = startingBalance2 * Decimal.MinusOne,
					TransactionCurrency = current3.Currency,
					IsOpeningBalance = true
				});
			}
			// This picks receipts dated before the start date that had not yet cleared the bank on
			// that date: either never cleared, or cleared on or after the start date. The bank
			// account must still exist in the context, because its currency is read from it below.
			foreach (BankReceipt current4 in 
				from x in context.BankReceipts.Values
				where 
					x.Date < this.Date.Value && x.BankAccount.HasValue && context.BankAccounts.ContainsKey(x.BankAccount.Value) && ((x.BankClearStatus != BankClearStatus.Pending) ? (x.BankClearDate >= this.Date) : true)
				select x)
			{
				Guid? currency = context.BankAccounts[current4.BankAccount.Value].Currency;
				decimal num2 = 0m;
				// Each line is Amount times Qty, with no Qty meaning the Amount alone. Each line
				// is rounded in the bank account's currency before summing, so the total matches
				// the sum of the shown line totals. For example, lines of 0.333 x 3 and 1.005 give
				// 1.00 + 1.01 (or 1.00, depending on the rounding mode) rather than one rounded
				// total.
				foreach (TransactionLine current5 in current4.Lines)
				{
					decimal num3 = current5.Amount;
					if (current5.Qty.HasValue)
					{
						num3 *= current5.Qty.Value;
					}
					num3 = context.Round(num3, currency);
					num2 += num3;
				}
				list.Add(new Transaction
				{
					Account = current4.BankAccount.Value,
					Description = current4.Description,
					Date = this.Date.Value,
					Key = new Guid?(current4.Key),
					Type = new TransactionType?(TransactionType.BankReceipt),
					TransactionAmount = num2,
					TransactionCurrency = currency,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current4.Description,
					Date = this.Date.Value,
					Key = new Guid?(current4.Key),
					Type = new TransactionType?(TransactionType.BankReceipt),
					TransactionAmount = num2 * Decimal.MinusOne,
					TransactionCurrency = currency,
					IsOpeningBalance = true
				});
			}
			// This uses the same uncleared-before-start filter as receipts.
			foreach (BankPayment current6 in 
				from x in context.BankPayments.Values
				where 
					x.Date < this.Date.Value && x.BankAccount.HasValue && context.BankAccounts.ContainsKey(x.BankAccount.Value) && ((x.BankClearStatus != BankClearStatus.Pending) ? (x.BankClearDate >= this.Date) : true)
				select x)
			{
				Guid? currency2 = context.BankAccounts[current6.BankAccount.Value].Currency;
				decimal num4 = 0m;
				foreach (TransactionLine current7 in current6.Lines)
				{
					decimal num5 = current7.Amount;
					if (current7.Qty.HasValue)
					{
						num5 *= current7.Qty.Value;
					}
					num5 = context.Round(num5, currency2);
					num4 += num5;
				}
				// A payment reduces the bank balance, so the sign is reversed compared with
				// receipts: the bank gets -total and equity gets +total.
				list.Add(new Transaction
				{
					Account = current6.BankAccount.Value,
					Description = current6.Description,
					Date = this.Date.Value,
					Key = new Guid?(current6.Key),
					Type = new TransactionType?(TransactionType.BankPayment),
					TransactionAmount = num4 * Decimal.MinusOne,
					TransactionCurrency = currency2,
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current6.Description,
					Date = this.Date.Value,
					Key = new Guid?(current6.Key),
					Type = new TransactionType?(TransactionType.BankPayment),
					TransactionAmount = num4,
					TransactionCurrency = currency2,
					IsOpeningBalance = true
				});
			}
			foreach (Customer current8 in from x in context.Customers.Values
			where x.Key != Serialization.Customer
			where x.StartingBalance != Decimal.Zero
			select x)
			{
				// A positive customer starting balance is flipped to a credit, and any result
				// above zero is clamped to 0. Only balances the customer has paid in advance are
				// posted. For example, 100 posts -100; -50 would become +50 and is posted as 0.
				// Money owed by customers comes from the invoice loop instead.
				decimal startingBalance3 = current8.StartingBalance * Decimal.MinusOne;
				if (startingBalance3 > 0.0m)
				{
					startingBalance3 = 0m;
				}
				list.Add(new Transaction
				{
					Account = current8.Key,
					Description = current8.Name,
					TransactionAmount = startingBalance3,
					TransactionCurrency = current8.Currency,
					Date = this.Date.Value,
					Key = new Guid?(current8.Key),
					Type = new TransactionType?(TransactionType.CustomerAdvancePaymentsOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current8.Name,
					TransactionAmount = startingBalance3 * Decimal.MinusOne,
					TransactionCurrency = current8.Currency,
					Date = this.Date.Value,
					Key = new Guid?(current8.Key),
					Type = new TransactionType?(TransactionType.CustomerAdvancePaymentsOpeningBalance),
					IsOpeningBalance = true
				});
			}
			foreach (Supplier current9 in from x in context.Suppliers.Values
			where x.Key != Serialization.Supplier
			where x.StartingBalance != Decimal.Zero
			select x)
			{
				// For suppliers the balance keeps its sign and anything below zero is clamped to
				// 0. Only advances paid to the supplier are posted here; amounts owed come from
				// purchase invoices.
				decimal startingBalance4 = current9.StartingBalance;
				if (startingBalance4 < 0.0m)
				{
					startingBalance4 = 0m;
				}
				list.Add(new Transaction
				{
					Account = current9.Key,
					Description = current9.Name,
					TransactionAmount = startingBalance4,
					TransactionCurrency = current9.Currency,
					Date = this.Date.Value,
					Key = new Guid?(current9.Key),
					Type = new TransactionType?(TransactionType.SupplierAdvancePaymentsOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current9.Name,
					TransactionAmount = startingBalance4 * Decimal.MinusOne,
					TransactionCurrency = current9.Currency,
					Date = this.Date.Value,
					Key = new Guid?(current9.Key),
					Type = new TransactionType?(TransactionType.SupplierAdvancePaymentsOpeningBalance),
					IsOpeningBalance = true
				});
			}
			foreach (Employee current10 in from x in context.Employees.Values
			where x.Key != Serialization.Employee
			where x.StartingBalance != Decimal.Zero
			select x)
			{
				decimal startingBalance5 = current10.StartingBalance;
				if (current10.StartingBalanceType == StartingBalanceType.Credit)
				{
					startingBalance5 *= Decimal.MinusOne;
				}
				list.Add(new Transaction
				{
					Account = current10.Key,
					Description = current10.Name,
					TransactionAmount = startingBalance5,
					TransactionCurrency = current10.Currency,
					Date = this.Date.Value,
					Key = new Guid?(current10.Key),
					Type = new TransactionType?(TransactionType.EmployeeOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current10.Name,
					TransactionAmount = startingBalance5 * Decimal.MinusOne,
					TransactionCurrency = current10.Currency,
					Date = this.Date.Value,
					Key = new Guid?(current10.Key),
					Type = new TransactionType?(TransactionType.EmployeeOpeningBalance),
					IsOpeningBalance = true
				});
			}
			// Invoices issued before the start date are replayed as opening balances. An invoice
			// with no lines, no customer, or a customer missing from the context is skipped
			// entirely.
			foreach (SalesInvoice current11 in from x in context.SalesInvoices.Values
			where x.Key != Serialization.SalesInvoice
			where x.IssueDate < this.Date
			select x)
			{
				if (current11.Lines != null && current11.To.HasValue && context.Customers.ContainsKey(current11.To.Value))
				{
					Guid? currency3 = context.Customers[current11.To.Value].Currency;
					int decimalDigits = Currencies.GetDecimalDigits(currency3);
					decimal num6 = 0m;
					foreach (TransactionLine current12 in current11.Lines)
					{
						decimal? qty = current12.Qty;
						// A missing Qty counts as 1. The percent discount is applied before the
						// fixed DiscountAmount, and the result is rounded before tax. For example,
						// Amount 10, Qty 3, Discount 10% and DiscountAmount 2 give 30 / 100 * 90 =
						// 27, then 25.
						decimal d = qty.HasValue ? qty.GetValueOrDefault() : Decimal.One;
						decimal num7 = current12.Amount * d;
						if (num7 != 0.0m && current12.Discount.HasValue && current12.Discount.Value != 0.0m)
						{
							num7 = num7 / 100m * (100m - current12.Discount.Value);
						}
						if (current12.DiscountAmount.HasValue)
						{
							num7 -= current12.DiscountAmount.Value;
						}
						num7 = context.Round(num7, currency3);
						// Tax is added on top only when the invoice amounts exclude tax. The tax
						// is computed on the already rounded net, using the customer currency's
						// decimal digits.
						if (!current11.AmountsIncludeTax && current12.TaxCode.HasValue && context.TaxCodes.ContainsKey(current12.TaxCode.Value))
						{
							num7 += context.TaxCodes[current12.TaxCode.Value].CalculateTaxAmounts(num7, decimalDigits, false).Sum((TaxCode.TaxAmount x) => x.Amount);
						}
						num6 += num7;
					}
					// This posts the full invoice total to the customer. The later pair reverses
					// ConversionBalance again, so the net left on the customer is total minus
					// ConversionBalance. For example, a total of 1,000 and a ConversionBalance of
					// 400 leave 600.
					list.Add(new Transaction
					{
						Account = current11.To.Value,
						Invoice = new Guid?(current11.Key),
						TransactionAmount = num6,
						TransactionCurrency = currency3,
						Date = this.Date.Value,
						Key = new Guid?(current11.Key),
						Reference = current11.Reference,
						Type = new TransactionType?(TransactionType.SalesInvoice),
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = num6 * Decimal.MinusOne,
						TransactionCurrency = currency3,
						Date = this.Date.Value,
						Key = new Guid?(current11.Key),
						Type = new TransactionType?(TransactionType.SalesInvoice),
						IsOpeningBalance = true
					});
					// This reversal is tagged AccountsReceivableOpeningBalance and carries the
					// invoice key. That keeps it linked to the invoice, separately from the
					// SalesInvoice entries.
					list.Add(new Transaction
					{
						Account = current11.To.Value,
						Invoice = new Guid?(current11.Key),
						Reference = current11.Reference,
						TransactionAmount = current11.ConversionBalance * Decimal.MinusOne,
						TransactionCurrency = currency3,
						Date = this.Date.Value,
						Key = new Guid?(current11.Key),
						Type = new TransactionType?(TransactionType.AccountsReceivableOpeningBalance),
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = current11.ConversionBalance,
						TransactionCurrency = currency3,
						Date = this.Date.Value,
						Key = new Guid?(current11.Key),
						Type = new TransactionType?(TransactionType.AccountsReceivableOpeningBalance),
						IsOpeningBalance = true
					});
				}
			}
			// This mirrors the sales invoice loop using the supplier's currency. Signs are
			// inverted because purchase invoices are liabilities: the supplier gets -total and
			// +ConversionBalance.
			foreach (PurchaseInvoice current13 in from x in context.PurchaseInvoices.Values
			where x.Key != Serialization.PurchaseInvoice
			where x.IssueDate < this.Date
			select x)
			{
				if (current13.Lines != null && current13.From.HasValue && context.Suppliers.ContainsKey(current13.From.Value))
				{
					Guid? currency4 = context.Suppliers[current13.From.Value].Currency;
					int decimalDigits2 = Currencies.GetDecimalDigits(currency4);
					decimal num8 = 0m;
					foreach (TransactionLine current14 in current13.Lines)
					{
						decimal? qty = current14.Qty;
						decimal d2 = qty.HasValue ? qty.GetValueOrDefault() : Decimal.One;
						decimal num9 = current14.Amount * d2;
						if (num9 != 0.0m && current14.Discount.HasValue && current14.Discount.Value != 0.0m)
						{
							num9 = num9 / 100m * (100m - current14.Discount.Value);
						}
						if (current14.DiscountAmount.HasValue)
						{
							num9 -= current14.DiscountAmount.Value;
						}
						num9 = context.Round(num9, currency4);
						if (!current13.AmountsIncludeTax && current14.TaxCode.HasValue && context.TaxCodes.ContainsKey(current14.TaxCode.Value))
						{
							num9 += context.TaxCodes[current14.TaxCode.Value].CalculateTaxAmounts(num9, decimalDigits2, false).Sum((TaxCode.TaxAmount x) => x.Amount);
						}
						num8 += num9;
					}
					// The supplier entry is a credit. The equity entry below takes the opposite
					// debit.
					list.Add(new Transaction
					{
						Account = current13.From.Value,
						Invoice = new Guid?(current13.Key),
						Reference = current13.Reference,
						TransactionAmount = num8 * Decimal.MinusOne,
						TransactionCurrency = currency4,
						Date = this.Date.Value,
						Key = new Guid?(current13.Key),
						Type = new TransactionType?(TransactionType.PurchaseInvoice),
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = num8,
						TransactionCurrency = currency4,
						Date = this.Date.Value,
						Key = new Guid?(current13.Key),
						Type = new TransactionType?(TransactionType.PurchaseInvoice),
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = current13.From.Value,
						Invoice = new Guid?(current13.Key),
						Reference = current13.Reference,
						TransactionAmount = current13.ConversionBalance,
						TransactionCurrency = currency4,
						Date = this.Date.Value,
						Key = new Guid?(current13.Key),
						Type = new TransactionType?(TransactionType.AccountsPayableOpeningBalance),
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = current13.ConversionBalance * Decimal.MinusOne,
						TransactionCurrency = currency4,
						Date = this.Date.Value,
						Key = new Guid?(current13.Key),
						Type = new TransactionType?(TransactionType.AccountsPayableOpeningBalance),
						IsOpeningBalance = true
					});
				}
			}
			// An asset is included if either cost or accumulated depreciation is non-zero, so one
			// of the two pairs may carry a zero amount.
			foreach (FixedAsset current15 in 
				from x in context.FixedAssets.Values
				where x.StartingBalanceCost != Decimal.Zero || x.StartingBalanceAccumulatedDepreciation != Decimal.Zero
				select x)
			{
				list.Add(new Transaction
				{
					Account = current15.Key,
					Description = current15.Name,
					Date = this.Date.Value,
					TransactionAmount = current15.StartingBalanceCost,
					Key = new Guid?(current15.Key),
					Type = new TransactionType?(TransactionType.FixedAssetOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current15.Name,
					Date = this.Date.Value,
					TransactionAmount = current15.StartingBalanceCost * Decimal.MinusOne,
					Key = new Guid?(current15.Key),
					Type = new TransactionType?(TransactionType.FixedAssetOpeningBalance),
					IsOpeningBalance = true
				});
				// Accumulated depreciation is posted as a credit to the shared control account.
				// DepreciatedFixedAsset records which asset it belongs to.
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.FixedAssetsAccumulatedDepreciation,
					DepreciatedFixedAsset = new Guid?(current15.Key),
					Description = current15.Name,
					TransactionAmount = current15.StartingBalanceAccumulatedDepreciation * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = new Guid?(current15.Key),
					Type = new TransactionType?(TransactionType.FixedAssetAccumulatedDepreciationOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current15.Name,
					TransactionAmount = current15.StartingBalanceAccumulatedDepreciation,
					Date = this.Date.Value,
					Key = new Guid?(current15.Key),
					Type = new TransactionType?(TransactionType.FixedAssetAccumulatedDepreciationOpeningBalance),
					IsOpeningBalance = true
				});
			}
			// This is the same pattern as fixed assets, with amortization in place of
			// depreciation.
			foreach (IntangibleAsset current16 in 
				from x in context.IntangibleAssets.Values
				where x.StartingBalanceCost != Decimal.Zero || x.StartingBalanceAccumulatedAmortization != Decimal.Zero
				select x)
			{
				list.Add(new Transaction
				{
					Account = current16.Key,
					Description = current16.Name,
					Date = this.Date.Value,
					TransactionAmount = current16.StartingBalanceCost,
					Key = new Guid?(current16.Key),
					Type = new TransactionType?(TransactionType.IntangibleAssetOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current16.Name,
					Date = this.Date.Value,
					TransactionAmount = current16.StartingBalanceCost * Decimal.MinusOne,
					Key = new Guid?(current16.Key),
					Type = new TransactionType?(TransactionType.IntangibleAssetOpeningBalance),
					IsOpeningBalance = true
				});
				// Accumulated amortization is posted as a credit to the shared control account and
				// tagged with the asset it belongs to.
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.IntangibleAssetsAccumulatedAmortization,
					AmortizedIntangibleAsset = new Guid?(current16.Key),
					Description = current16.Name,
					TransactionAmount = current16.StartingBalanceAccumulatedAmortization * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = new Guid?(current16.Key),
					Type = new TransactionType?(TransactionType.IntangibleAssetAccumulatedAmortizationOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current16.Name,
					TransactionAmount = current16.StartingBalanceAccumulatedAmortization,
					Date = this.Date.Value,
					Key = new Guid?(current16.Key),
					Type = new TransactionType?(TransactionType.IntangibleAssetAccumulatedAmortizationOpeningBalance),
					IsOpeningBalance = true
				});
			}
			// Capital accounts follow the same debit/credit flag rule as general ledger accounts.
			foreach (CapitalAccount current17 in 
				from x in context.CapitalAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				decimal num10 = current17.StartingBalance;
				if (current17.StartingBalanceType == StartingBalanceType.Credit)
				{
					num10 *= Decimal.MinusOne;
				}
				list.Add(new Transaction
				{
					Account = current17.Key,
					Description = current17.Name,
					TransactionAmount = num10,
					Date = this.Date.Value,
					Key = new Guid?(current17.Key),
					Type = new TransactionType?(TransactionType.CapitalAccountOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current17.Name,
					TransactionAmount = num10 * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = new Guid?(current17.Key),
					Type = new TransactionType?(TransactionType.CapitalAccountOpeningBalance),
					IsOpeningBalance = true
				});
			}
			// An item is included when its quantity is non-zero. Its value is cost times quantity,
			// clamped at zero and rounded in the base currency. For example, 12.345 x 4 gives
			// 49.38. A negative product, such as a negative quantity, still posts its quantity
			// with a value of 0.
			foreach (InventoryItem current18 in 
				from x in context.InventoryItems.Values
				where x.StartingBalanceQty != Decimal.Zero
				select x)
			{
				decimal value = current18.StartingBalanceCost * current18.StartingBalanceQty;
				if (value < 0.0m)
				{
					value = 0m;
				}
				value = context.Round(value, context.BaseCurrency);
				// Only the item entry carries the inventory location. Both entries carry the
				// quantity.
				list.Add(new Transaction
				{
					Account = current18.Key,
					Description = (current18.Code + " " + current18.Name).Trim(),
					TransactionAmount = value,
					Date = this.Date.Value,
					Key = new Guid?(current18.Key),
					Type = new TransactionType?(TransactionType.InventoryItemOpeningBalance),
					Qty = new decimal?(current18.StartingBalanceQty),
					IsOpeningBalance = true,
					InventoryLocation = current18.StartingBalanceInventoryLocation
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = (current18.Code + " " + current18.Name).Trim(),
					TransactionAmount = value * Decimal.MinusOne,
					Date = this.Date.Value,
					Key = new Guid?(current18.Key),
					Type = new TransactionType?(TransactionType.InventoryItemOpeningBalance),
					Qty = new decimal?(current18.StartingBalanceQty),
					IsOpeningBalance = true
				});
			}
			// Special accounts follow the debit/credit flag rule and keep their own currency on
			// both entries.
			foreach (SpecialAccount current19 in 
				from x in context.SpecialAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				decimal num11 = current19.StartingBalance;
				if (current19.StartingBalanceType == StartingBalanceType.Credit)
				{
					num11 *= Decimal.MinusOne;
				}
				// This entry has no Description; only the equity side carries the name.
				list.Add(new Transaction
				{
					Account = current19.Key,
					TransactionAmount = num11,
					TransactionCurrency = current19.Currency,
					Date = this.Date.Value,
					Key = new Guid?(current19.Key),
					Type = new TransactionType?(TransactionType.SpecialAccountOpeningBalance),
					IsOpeningBalance = true
				});
				list.Add(new Transaction
				{
					Account = ChartOfAccounts.StartingBalanceEquity,
					Description = current19.Name,
					TransactionAmount = num11 * Decimal.MinusOne,
					TransactionCurrency = current19.Currency,
					Date = this.Date.Value,
					Key = new Guid?(current19.Key),
					Type = new TransactionType?(TransactionType.SpecialAccountOpeningBalance),
					IsOpeningBalance = true
				});
			}
			// Only these three control accounts take a manual opening balance. Starting balances
			// on any other control account are ignored here.
			foreach (BalanceSheetControlAccount current20 in 
				from x in context.BalanceSheetControlAccounts.Values
				where x.StartingBalance != Decimal.Zero
				select x)
			{
				// The other control accounts are filled by the invoice, asset and inventory
				// entries above, so posting their own starting balance as well would count them
				// twice.
				if (current20.Key == ChartOfAccounts.TaxLiability || current20.Key == ChartOfAccounts.RetainedEarnings || current20.Key == ChartOfAccounts.PayrollLiabilities)
				{
					decimal num12 = current20.StartingBalance;
					if (current20.StartingBalanceType == StartingBalanceType.Credit)
					{
						num12 *= Decimal.MinusOne;
					}
					list.Add(new Transaction
					{
						Account = current20.Key,
						TransactionAmount = num12,
						Date = this.Date.Value,
						Key = new Guid?(current20.Key),
						Type = new TransactionType?(TransactionType.ControlAccountOpeningBalance),
						IsOpeningBalance = true
					});
					list.Add(new Transaction
					{
						Account = ChartOfAccounts.StartingBalanceEquity,
						TransactionAmount = num12 * Decimal.MinusOne,
						Date = this.Date.Value,
						Key = new Guid?(current20.Key),
						Type = new TransactionType?(TransactionType.ControlAccountOpeningBalance),
						IsOpeningBalance = true
					});
				}
			}
			return list.ToArray();
		}
	}
}
