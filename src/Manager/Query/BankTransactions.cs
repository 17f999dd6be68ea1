/*
 * Builds a flat list of bank-account movements for one entity from its bank receipts, bank
 * payments, inter-account transfers and bank-account starting balances. GetBankTransactions first
 * fills three lookup tables that map the keys of accounts, contacts, assets and items to display
 * labels of the form "parent — name". It then walks each transaction kind, computes a signed
 * amount with per-line rounding and optional tax, and emits one Item per bank-account side, naming
 * the opposite side through GetCategories. When a start date is set, it finally zeroes the amounts
 * of items that fall before it while keeping the rows in the list.
 */
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Master;
using Enums = Manager.Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Query
{
	/// <summary>
	/// Extension methods on ApplicationData, so callers write
	/// objects.GetBankTransactions(entityId).
	/// </summary>
	public static class BankTransactions
	{
		/// <summary>
		/// Returns all bank transactions of the entity.
		/// </summary>
		public static Item[] GetBankTransactions(this ApplicationData objects, Guid entityId)
		{
			List<Item> output = new List<Item>();
			// The context supplies Round and TaxCodes, and every amount below passes through them,
			// so results follow the entity's rounding and tax setup.
			GeneralLedgerContext.Context contextObj = GeneralLedgerContext.GetGeneralLedgerContext(objects, entityId);

			// Entity currency
			Guid? baseCurrency = BaseCurrency.GetBaseCurrency(objects, entityId);


			// Start date
			DateTime? startDate = StartDate.GetStartDate(objects, entityId);

			// Retrieve bank accounts
			Dictionary<Guid, BankAccount> bankAccounts = objects.Get(entityId).OfType<BankAccount>().ToDictionary(x => x.Key);

			// Retrieve cash accounts
			Dictionary<Guid, CashAccount> cashAccounts = objects.Get(entityId).OfType<CashAccount>().ToDictionary(x => x.Key);


			// Load accounts summary
			Dictionary<Guid, GeneralLedgerAccounts2.Account> accounts = GeneralLedgerAccounts2.GetAccounts(objects, entityId).ToDictionary(x => x.Key);

			// Descriptions
			Dictionary<Guid, string> salesAccounts = new Dictionary<Guid, string>();
			// Receipt lines that name an item are labelled from salesAccounts and payment lines
			// from costOfSaleAccounts; accountAccounts is the fallback keyed by the line's
			// Account, and it also labels the other side of transfers.
			Dictionary<Guid, string> costOfSaleAccounts = new Dictionary<Guid, string>();
			Dictionary<Guid, string> accountAccounts = new Dictionary<Guid, string>();

			// Only plain accounts are labelled by their bare name here; control accounts are left
			// out because the loops below label the subsidiary records that sit under them.
			foreach (GeneralLedgerAccounts2.Account accountObj in accounts.Values.Where(x => !x.ControlAccountType.HasValue))
			{
				// All loops share one dictionary and use Add, so two records of any kinds with the
				// same key make Add throw ArgumentException.
				accountAccounts.Add(accountObj.Key, accountObj.Name);
			}
			// A bank account takes its control account's name as parent only when that control
			// account exists and is of type BankAccounts; otherwise it keeps the default
			// CashAtBank label.
			foreach (BankAccount bankAccountObj in objects.Get(entityId).OfType<BankAccount>())
			{
				string parent = Strings.CashAtBank;
				if (bankAccountObj.ControlAccount.HasValue && accounts.ContainsKey(bankAccountObj.ControlAccount.Value))
				{
					GeneralLedgerAccounts2.Account controlAccountObj = accounts[bankAccountObj.ControlAccount.Value];
					if (controlAccountObj.ControlAccountType == Enums.ControlAccountType.BankAccounts)
					{
						parent = controlAccountObj.Name;
					}
				}

				// The label joins parent and record name with " — ", so a bank account named Main
				// under a control account named Banks becomes "Banks — Main".
				accountAccounts.Add(bankAccountObj.Key,
					parent + " — " + bankAccountObj.Name);
			}
			foreach (CashAccount cashAccountObj in objects.Get(entityId).OfType<CashAccount>())
			{
				string parent = Strings.CashOnHand;
				if (cashAccountObj.ControlAccount.HasValue && accounts.ContainsKey(cashAccountObj.ControlAccount.Value))
				{
					GeneralLedgerAccounts2.Account controlAccountObj = accounts[cashAccountObj.ControlAccount.Value];
					if (controlAccountObj.ControlAccountType == Enums.ControlAccountType.CashAccounts)
					{
						parent = controlAccountObj.Name;
					}
				}

				accountAccounts.Add(cashAccountObj.Key,
					parent + " — " + cashAccountObj.Name);
			}
			foreach (Customer customerObj in objects.Get(entityId).OfType<Customer>())
			{
				string parent = Strings.Accounts_receivable;
				if (customerObj.ControlAccount.HasValue && accounts.ContainsKey(customerObj.ControlAccount.Value))
				{
					GeneralLedgerAccounts2.Account controlAccountObj = accounts[customerObj.ControlAccount.Value];
					if (controlAccountObj.ControlAccountType == Enums.ControlAccountType.Customers)
					{
						parent = controlAccountObj.Name;
					}
				}

				accountAccounts.Add(customerObj.Key,
					parent + " — " + customerObj.Name);
			}
			foreach (Supplier supplierObj in objects.Get(entityId).OfType<Supplier>())
			{
				string parent = Strings.Accounts_payable;
				if (supplierObj.ControlAccount.HasValue && accounts.ContainsKey(supplierObj.ControlAccount.Value))
				{
					GeneralLedgerAccounts2.Account controlAccountObj = accounts[supplierObj.ControlAccount.Value];
					if (controlAccountObj.ControlAccountType == Enums.ControlAccountType.Suppliers)
					{
						parent = controlAccountObj.Name;
					}
				}

				accountAccounts.Add(supplierObj.Key,
					parent + " — " + supplierObj.Name);
			}
			foreach (Employee employeeObj in objects.Get(entityId).OfType<Employee>())
			{
				// Employees, capital accounts and expense claim payers read a fixed chart account
				// through the indexer, which throws KeyNotFoundException if that account is
				// absent, though only when at least one such record exists.
				string parent = accounts[ChartOfAccounts.EmployeeClearingAccount].Name;

				accountAccounts.Add(employeeObj.Key,
					parent + " — " + employeeObj.Name);
			}
			foreach (CapitalAccount capitalAccountObj in objects.Get(entityId).OfType<CapitalAccount>())
			{
				string parent = accounts[ChartOfAccounts.CapitalAccounts].Name;

				accountAccounts.Add(capitalAccountObj.Key,
					parent + " — " + capitalAccountObj.Name);
			}
			foreach (ExpenseClaimsPayer expenseClaimsPayerObj in objects.Get(entityId).OfType<ExpenseClaimsPayer>())
			{
				string parent = accounts[ChartOfAccounts.ExpenseClaims].Name;

				accountAccounts.Add(expenseClaimsPayerObj.Key,
					parent + " — " + expenseClaimsPayerObj.Name);
			}
			foreach (SpecialAccount specialAccountObj in objects.Get(entityId).OfType<SpecialAccount>())
			{
				string parent = Strings.SpecialAccounts;
				if (specialAccountObj.ControlAccount.HasValue && accounts.ContainsKey(specialAccountObj.ControlAccount.Value))
				{
					GeneralLedgerAccounts2.Account controlAccountObj = accounts[specialAccountObj.ControlAccount.Value];
					if (controlAccountObj.ControlAccountType == Enums.ControlAccountType.SpecialAccounts)
					{
						parent = controlAccountObj.Name;
					}
				}

				accountAccounts.Add(specialAccountObj.Key,
					parent + " — " + specialAccountObj.Name);
			}
			foreach (FixedAsset fixedAssetObj in objects.Get(entityId).OfType<FixedAsset>())
			{
				string parent = Strings.Fixed_assets;
				if (fixedAssetObj.ControlAccount.HasValue && accounts.ContainsKey(fixedAssetObj.ControlAccount.Value))
				{
					GeneralLedgerAccounts2.Account controlAccountObj = accounts[fixedAssetObj.ControlAccount.Value];
					if (controlAccountObj.ControlAccountType == Enums.ControlAccountType.FixedAssets)
					{
						parent = controlAccountObj.Name;
					}
				}

				accountAccounts.Add(fixedAssetObj.Key,
					parent + " — " + fixedAssetObj.Name);
			}
			foreach (IntangibleAsset intangibleAssetObj in objects.Get(entityId).OfType<IntangibleAsset>())
			{
				string parent = Strings.Intangible_assets;
				if (intangibleAssetObj.ControlAccount.HasValue && accounts.ContainsKey(intangibleAssetObj.ControlAccount.Value))
				{
					GeneralLedgerAccounts2.Account controlAccountObj = accounts[intangibleAssetObj.ControlAccount.Value];
					if (controlAccountObj.ControlAccountType == Enums.ControlAccountType.IntangibleAssets)
					{
						parent = controlAccountObj.Name;
					}
				}

				accountAccounts.Add(intangibleAssetObj.Key,
					parent + " — " + intangibleAssetObj.Name);
			}

			// An inventory item gets three labels: accountAccounts and costOfSaleAccounts both use
			// the inventory-on-hand parent, while salesAccounts uses its custom income account's
			// name when that account exists and is not a control account, else the InventorySales
			// default.
			foreach (InventoryItem inventoryItemObj in objects.Get(entityId).OfType<InventoryItem>())
			{
				string parent = Strings.Inventory_on_hand;
				string parent2 = Strings.InventorySales;
				if (inventoryItemObj.ControlAccount.HasValue && accounts.ContainsKey(inventoryItemObj.ControlAccount.Value))
				{
					GeneralLedgerAccounts2.Account controlAccountObj = accounts[inventoryItemObj.ControlAccount.Value];
					if (controlAccountObj.ControlAccountType == Enums.ControlAccountType.InventoryItems)
					{
						parent = controlAccountObj.Name;
					}
				}

				if (inventoryItemObj.CustomIncomeAccount && inventoryItemObj.IncomeAccount.HasValue && accounts.ContainsKey(inventoryItemObj.IncomeAccount.Value))
				{
					GeneralLedgerAccounts2.Account accountObj = accounts[inventoryItemObj.IncomeAccount.Value];
					if (!accountObj.ControlAccountType.HasValue)
					{
						parent2 = accountObj.Name;
					}
				}

				accountAccounts.Add(inventoryItemObj.Key, parent + " — " + inventoryItemObj.Name);
				costOfSaleAccounts.Add(inventoryItemObj.Key, parent + " — " + inventoryItemObj.Name);
				salesAccounts.Add(inventoryItemObj.Key, parent2 + " — " + inventoryItemObj.Name);
			}
			// A non-inventory item gets a sales or purchase entry only when it is flagged for that
			// side and its account is found; the label is the bare account name, or Suspense if
			// that account is a control account, and with no entry GetCategories falls back to the
			// line's Account.
			foreach (NonInventoryItem nonInventoryItemObj in objects.Get(entityId).OfType<NonInventoryItem>())
			{
				if (nonInventoryItemObj.IsSaleItem && nonInventoryItemObj.SaleAccount.HasValue && accounts.ContainsKey(nonInventoryItemObj.SaleAccount.Value))
				{
					string parent = Strings.Suspense;
					GeneralLedgerAccounts2.Account accountObj = accounts[nonInventoryItemObj.SaleAccount.Value];
					if (!accountObj.ControlAccountType.HasValue)
					{
						parent = accountObj.Name;
					}

					salesAccounts.Add(nonInventoryItemObj.Key, parent);
				}

				if (nonInventoryItemObj.IsPurchaseItem && nonInventoryItemObj.PurchaseAccount.HasValue && accounts.ContainsKey(nonInventoryItemObj.PurchaseAccount.Value))
				{
					string parent = Strings.Suspense;
					GeneralLedgerAccounts2.Account accountObj = accounts[nonInventoryItemObj.PurchaseAccount.Value];
					if (!accountObj.ControlAccountType.HasValue)
					{
						parent = accountObj.Name;
					}

					costOfSaleAccounts.Add(nonInventoryItemObj.Key, parent);
				}
			}


			// Bank receipts
			{
				// Undated receipts are skipped, as is the one whose key equals
				// Serialization.BankReceipt; ToArray takes a snapshot before the loop runs.
				foreach (BankReceipt receiptObj in objects.Get(entityId).OfType<BankReceipt>().Where(x => x.Date.HasValue && x.Key != Serialization.BankReceipt).ToArray())
				{
					BankAccount account = null;
					// An unknown or missing bank account leaves account null, so AccountName is
					// null and currency falls back to the base currency.
					if (receiptObj.BankAccount.HasValue && bankAccounts.ContainsKey(receiptObj.BankAccount.Value))
					{
						account = bankAccounts[receiptObj.BankAccount.Value];
					}

					// Decimal digits
					Guid? currency = baseCurrency;
					// With no base currency, currency stays null throughout; otherwise the bank
					// account's own currency wins and base currency fills in when it is unset.
					if (currency.HasValue && account != null)
					{
						currency = account.Currency ?? baseCurrency.Value;
					}
					// The decimal digits are only passed to the tax calculation; the line amount
					// itself is rounded by contextObj.Round.
					int decimals = Currencies.GetDecimalDigits(currency);

					// Bank clear
					Enums.BankClearStatus status = receiptObj.BankClearStatus;
					DateTime clearDate = receiptObj.BankClearDate ?? receiptObj.Date.Value;
					// The clear date defaults to the receipt date and is never earlier than it: a
					// bank clear date two days before the receipt date is replaced by the receipt
					// date.
					if (clearDate < receiptObj.Date.Value) clearDate = receiptObj.Date.Value;

					// Calculate total
					decimal total = 0M;
					if (receiptObj.Lines != null)
					{
						foreach (TransactionLine lineObj in receiptObj.Lines)
						{
							decimal amount = lineObj.Amount;
							// Decimal multiplication throws OverflowException when the product is
							// too large; the catch keeps the unit amount in that case.
							try { if (lineObj.Qty.HasValue) amount *= lineObj.Qty.Value; }
							catch (OverflowException) { }

							// Round
							amount = contextObj.Round(amount, currency);

							// Tax
							if (!receiptObj.AmountsIncludeTax)
							{
								if (lineObj.TaxCode.HasValue && contextObj.TaxCodes.ContainsKey(lineObj.TaxCode.Value))
								{
									// Tax is added only when amounts exclude tax and the tax code
									// is known to the context; it is computed on the already
									// rounded line amount, so a line of 10.005 × 2 rounds to 20.01
									// first, and if its tax amounts sum to 2.00 the line adds
									// 22.01 to the total.
									amount += contextObj.TaxCodes[lineObj.TaxCode.Value].CalculateTaxAmounts(amount, decimals, false).Sum(x => x.Amount);
								}
							}

							total += amount;
						}
					}

					// Receipts keep a positive total; a receipt with null Lines still yields an
					// item, with Amount 0 and an empty Category.
					output.Add(new Item
					{
						Amount = total,
						Account = receiptObj.BankAccount,
						AccountName = account?.Name,
						Contact = receiptObj.Payer,
						Description = receiptObj.Description,
						Reference = receiptObj.Reference,
						Date = receiptObj.Date.Value,
						Transaction = receiptObj.Key,
						Type = ItemType.BankReceipt,
						Category = GetCategories(receiptObj.Lines, salesAccounts, accountAccounts),
						Currency = currency,
						Status = status,
						ClearDate = clearDate,
						CustomFields = receiptObj.CustomFields
					});
				}
			}

			// Bank payments
			{
				// Payments follow the receipt logic, but they read Payee, label item lines from
				// costOfSaleAccounts and store the total negated.
				foreach (BankPayment paymentObj in objects.Get(entityId).OfType<BankPayment>().Where(x => x.Date.HasValue && x.Key != Serialization.BankPayment).ToArray())
				{
					BankAccount account = null;
					if (paymentObj.BankAccount.HasValue && bankAccounts.ContainsKey(paymentObj.BankAccount.Value))
					{
						account = bankAccounts[paymentObj.BankAccount.Value];
					}

					// Decimal digits
					Guid? currency = baseCurrency;
					if (currency.HasValue && account != null)
					{
						currency = account.Currency ?? baseCurrency.Value;
					}
					int decimals = Currencies.GetDecimalDigits(currency);

					// Bank clear
					Enums.BankClearStatus status = paymentObj.BankClearStatus;
					DateTime clearDate = paymentObj.BankClearDate ?? paymentObj.Date.Value;
					if (clearDate < paymentObj.Date.Value) clearDate = paymentObj.Date.Value;
					
					// Calculate total
					decimal total = 0M;
					if (paymentObj.Lines != null)
					{
						foreach (TransactionLine lineObj in paymentObj.Lines)
						{
							decimal amount = lineObj.Amount;
							try { if (lineObj.Qty.HasValue) amount *= lineObj.Qty.Value; }
							catch (OverflowException) { }

							// Round
							amount = contextObj.Round(amount, currency);

							// Tax
							if (!paymentObj.AmountsIncludeTax)
							{
								if (lineObj.TaxCode.HasValue && contextObj.TaxCodes.ContainsKey(lineObj.TaxCode.Value))
								{
									amount += contextObj.TaxCodes[lineObj.TaxCode.Value].CalculateTaxAmounts(amount, decimals, false).Sum(x => x.Amount);
								}
							}

							total += amount;
						}
					}

					// A payment whose lines total 50 appears with Amount -50, so summing Amount
					// per account gives the balance movement.
					output.Add(new Item
					{
						Amount = total * decimal.MinusOne,
						Account = paymentObj.BankAccount,
						AccountName = account?.Name,
						Contact = paymentObj.Payee,
						Description = paymentObj.Description,
						Reference = paymentObj.Reference,
						Date = paymentObj.Date.Value,
						Transaction = paymentObj.Key,
						Type = ItemType.BankPayment,
						Category = GetCategories(paymentObj.Lines, costOfSaleAccounts, accountAccounts),
						Currency = currency,
						Status = status,
						ClearDate = clearDate,
						CustomFields = paymentObj.CustomFields
					});
				}
			}

			// Bank transfers
			{
				// Each transfer yields up to two items, one for each side that is a bank account;
				// a side that is a cash account yields no item.
				foreach (InterAccountTransfer transferObj in objects.Get(entityId).OfType<InterAccountTransfer>().Where(x => x.Date.HasValue && x.Key != Serialization.InterAccountTransfer).ToArray())
				{
					Guid? creditCurrency = null;
					// The credit currency is first taken from a cash account, so a cash-to-bank
					// transfer still knows the sending currency; the block below overwrites it
					// when the credit side is a bank account.
					if (baseCurrency.HasValue && transferObj.CreditAccount.HasValue && cashAccounts.ContainsKey(transferObj.CreditAccount.Value))
					{
						creditCurrency = cashAccounts[transferObj.CreditAccount.Value].Currency ?? baseCurrency.Value;
					}

					if (transferObj.CreditAccount.HasValue && bankAccounts.ContainsKey(transferObj.CreditAccount.Value))
					{
						BankAccount bankAccountObj = bankAccounts[transferObj.CreditAccount.Value];
						if (baseCurrency.HasValue)
						{
							creditCurrency = bankAccountObj.Currency ?? baseCurrency.Value;
						}

						// Bank clear
						Enums.BankClearStatus status = transferObj.CreditClearStatus;
						// Unlike receipts and payments, a transfer's clear date is not raised to
						// the transaction date.
						DateTime clearDate = transferObj.CreditClearDate ?? transferObj.Date.Value;

						// Add transaction
						output.Add(new Item
						{
							Amount = contextObj.Round(transferObj.CreditAmount * decimal.MinusOne, creditCurrency),
							Account = transferObj.CreditAccount.Value,
							AccountName = bankAccountObj.Name,
							Description = transferObj.Description,
							Reference = transferObj.Reference,
							Date = transferObj.Date.Value,
							Transaction = transferObj.Key,
							Type = ItemType.Transfer,
							Category = transferObj.DebitAccount.HasValue && accountAccounts.ContainsKey(transferObj.DebitAccount.Value) ? accountAccounts[transferObj.DebitAccount.Value] : Strings.Suspense,
							Currency = creditCurrency,
							Status = status,
							ClearDate = clearDate
						});
					}

					if (transferObj.DebitAccount.HasValue && bankAccounts.ContainsKey(transferObj.DebitAccount.Value))
					{
						BankAccount bankAccountObj = bankAccounts[transferObj.DebitAccount.Value];
						// Debit currency stays null when there is no base currency, so both
						// currencies are null and compare equal.
						Guid? debitCurrency = null;
						if (baseCurrency.HasValue)
						{
							debitCurrency = bankAccountObj.Currency ?? baseCurrency.Value;
						}

						// Bank clear
						Enums.BankClearStatus status = transferObj.DebitClearStatus;
						// The debit side's item is built with CreditAmount first; the category
						// names the credit side, or Suspense when that side has no label.
						DateTime clearDate = transferObj.DebitClearDate ?? transferObj.Date.Value;

						// Add transaction
						Item item = new Item
						{
							Amount = contextObj.Round(transferObj.CreditAmount, creditCurrency),
							Account = transferObj.DebitAccount.Value,
							AccountName = bankAccountObj.Name,
							Description = transferObj.Description,
							Reference = transferObj.Reference,
							Date = transferObj.Date.Value,
							Transaction = transferObj.Key,
							Type = ItemType.Transfer,
							Category = transferObj.CreditAccount.HasValue && accountAccounts.ContainsKey(transferObj.CreditAccount.Value) ? accountAccounts[transferObj.CreditAccount.Value] : Strings.Suspense,
							Currency = debitCurrency,
							Status = status,
							ClearDate = clearDate
						};

						// When the currencies match, both legs use CreditAmount and offset
						// exactly, so 100 out of one account shows as 100 into the other whatever
						// DebitAmount holds; when they differ, including when the credit side was
						// not a known cash or bank account, DebitAmount is used instead.
						if (debitCurrency != creditCurrency)
						{
							item.Amount = contextObj.Round(transferObj.DebitAmount, debitCurrency);
						}

						output.Add(item);
					}
				}
			}

			// Starting balance
			if (startDate.HasValue)
			{
				// Starting balances are emitted only when a start date exists and only for bank
				// accounts with a nonzero balance; the item's Transaction holds the bank account's
				// own key.
				foreach (var item in bankAccounts.Where(x => x.Value.StartingBalance != 0M))
				{
					Guid? currency = null;
					if (baseCurrency.HasValue) currency = item.Value.Currency ?? baseCurrency.Value;
					output.Add(new Item
					{
						Amount = contextObj.Round(item.Value.StartingBalance, currency),
						Account = item.Key,
						AccountName = item.Value.Name,
						Description = Strings.StartingBalance,
						Category = Strings.StartingBalanceEquity,
						Date = startDate.Value,
						Transaction = item.Key,
						Type = ItemType.StartingBalance,
						Currency = currency,
						Status = Enums.BankClearStatus.Cleared,
						ClearDate = startDate.Value
					});
				}
			}

			// Remove bank transactions before start date
			if (startDate.HasValue)
			{
				// Cleared items that cleared before the start date stay in the list but with zero
				// amount, since the starting balance already covers them; starting balance items
				// clear on the start date itself, so they are not affected.
				foreach (Item item in output.Where(x => x.Status == Enums.BankClearStatus.Cleared && x.ClearDate < startDate))
				{
					item.Amount = 0M;
				}
				// Pending items dated before the start date are zeroed only when their
				// account is not a known bank account; pending items on known bank accounts
				// keep their amount.
				foreach (Item item in output.Where(x => x.Status == Enums.BankClearStatus.Pending && x.Date < startDate &&
																				(!x.Account.HasValue || !bankAccounts.ContainsKey(x.Account.Value))))
				{
					item.Amount = 0M;
				}
			}

			// Items appear grouped in the order receipts, payments, transfers, starting balances;
			// nothing here sorts them by date.
			return output.ToArray();
		}

		/// <summary>
		/// Turns a transaction's lines into one category label: each nonzero line adds its item's
		/// label if known, else its account's label, else Suspense; repeats are dropped and the
		/// rest are joined with " , ". Lines for item X, account Y and item X again give "labelX ,
		/// labelY", and null lines give an empty string.
		/// </summary>
		private static string GetCategories(TransactionLine[] lines, Dictionary<Guid, string> items, Dictionary<Guid, string> accounts)
		{
			List<string> list = new List<string>();
			if (lines != null)
			{
				foreach (TransactionLine lineObj in lines)
				{
					// The skip checks the unit Amount only, so a line with a zero amount is left
					// out whatever its quantity.
					if (lineObj.Amount == 0M) continue;

					if (lineObj.Item.HasValue && items.ContainsKey(lineObj.Item.Value))
					{
						list.Add(items[lineObj.Item.Value]);
					}
					else if (lineObj.Account.HasValue && accounts.ContainsKey(lineObj.Account.Value))
					{
						list.Add(accounts[lineObj.Account.Value]);
					}
					else
					{
						list.Add(Strings.Suspense);
					}
				}
			}

			return String.Join(" , ", list.Distinct().ToArray());
		}
		/// <summary>
		/// One row per bank-account movement. Fields are public and mutable because the start-date
		/// pass sets Amount to zero after the row is built.
		/// </summary>
		public sealed class Item
		{
			/// <summary>
			/// Unique reference of the transaction
			/// </summary>
			public Guid Transaction;

			/// <summary>
			/// Transaction type
			/// </summary>
			public ItemType Type;

			/// <summary>
			/// Bank account affected
			/// </summary>
			public Guid? Account;

			/// <summary>
			/// Name of the bank account affected
			/// </summary>
			public string AccountName;

			/// <summary>
			/// Transaction date
			/// </summary>
			public DateTime Date;

			/// <summary>
			/// Currency of the bank account
			/// </summary>
			public Guid? Currency;

			/// <summary>
			/// Amount of the transaction
			/// </summary>
			public decimal Amount;

			/// <summary>
			/// Payer or Payee
			/// </summary>
			public string Contact;

			/// <summary>
			/// Description
			/// </summary>
			public string Description;

			/// <summary>
			/// Reference
			/// </summary>
			public string Reference;

			/// <summary>
			/// Category
			/// </summary>
			public string Category;

			/// <summary>
			/// Status of the transaction
			/// </summary>
			public Enums.BankClearStatus Status;

			/// <summary>
			/// The date the transaction was cleared
			/// </summary>
			public DateTime ClearDate;

			/// <summary>
			/// Custom fields
			/// </summary>
			public Dictionary<Guid, string> CustomFields;
		}
		/// <summary>
		/// Kind of row in the output; for StartingBalance rows, Transaction holds a bank account
		/// key rather than a transaction key.
		/// </summary>
		public enum ItemType
		{
			StartingBalance = 0,

			BankReceipt = 1,

			BankPayment = 2,

			Transfer = 3
		}
	}
}
