/*
 * Data migration steps that each take the full array of stored objects, change some of them in
 * place or create new ones, and return only the objects that need saving. Upgrade184 and
 * Upgrade185 build or update default objects whose Key is a type's serialization GUID. Upgrade186,
 * Upgrade187 and Upgrade190 repair values on existing records. Upgrade188 moves nonzero starting
 * balances into Obsolete_ fields and zeroes them, marking balance sheet accounts with
 * Obsolete_DoNotReverse. Upgrade189 skips accounts carrying that flag when it copies
 * Obsolete_StartingBalance back into StartingBalance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Obsolete.Obsolete37;
using Enums = Manager.Model.Enums;
using Object = Manager.Model.Object;

namespace Manager
{
	internal static partial class Upgrade
	{
		/// <summary>
		/// Perform the database upgrade.
		/// </summary>
		/// <param name="objects">The objects to upgrade.</param>
		/// <returns>The objects to save.</returns>
		private static IEnumerable<Object> Upgrade184(Object[] objects)
		{
			// Move custom field defaults to the constructor
			var objectsWithCustomFields = new Dictionary<Guid, Dictionary<Guid, string>>();
			// Only custom fields with a default that is not null, empty or whitespace take part,
			// and each one is visited once.
			foreach (var customField in from x in objects.OfType<CustomField>() where !string.IsNullOrWhiteSpace(x.DefaultValue) select x)
			{
				// Find the objects this custom field is used for
				var types = new[] { customField.Type };
				// The field's Type is a type GUID, and at most one of these checks can match.
				// Transaction and invoice types fan out to two concrete types. For example, a
				// default on a CashTransaction field is recorded for both CashPayment and
				// CashReceipt.
				if (customField.Type == Serialization.CashTransaction)
					types = new[] { Serialization.CashPayment, Serialization.CashReceipt };
				if (customField.Type == Serialization.BankTransaction)
					types = new[] { Serialization.BankPayment, Serialization.BankReceipt };
				if (customField.Type == Serialization.SalesInvoice)
					types = new[] { Serialization.SalesInvoice, Serialization.RecurringSalesInvoice };
				if (customField.Type == Serialization.PurchaseInvoice)
					types = new[] { Serialization.PurchaseInvoice, Serialization.RecurringPurchaseInvoice };
				if (customField.Type == Serialization.Payslip)
					types = new[] { Serialization.Payslip, Serialization.RecurringPayslip };

				// Save custom field values for each object
				foreach (var guid in types)
				{
					// The inner map for a type is created the first time any field targets that
					// type.
					if (!objectsWithCustomFields.ContainsKey(guid))
						objectsWithCustomFields.Add(guid, new Dictionary<Guid, string>());
					objectsWithCustomFields[guid].Add(customField.Key, customField.DefaultValue);
				}
			}
			// Set custom fields for objects
			var newObjects = new List<Object>();
			// Each entry pairs one type GUID with its map of custom field key to default value.
			foreach (var values in objectsWithCustomFields)
			{
				// Get the type of the object these custom fields are for
				var objectType = Serialization.GetTypeByGuid(values.Key);

				// Create the object we are modifying
				var obj = Activator.CreateInstance(objectType) as Object;
				// The as cast gives null when the created type does not derive from Object, and
				// such a type is skipped with nothing saved.
				if (obj == null)
					continue;

				// Set custom field defaults for the object
				obj.Key = values.Key;
				// GetField finds only a public instance field, not a property. The value is
				// assigned only when the field type is exactly Dictionary<Guid, string>; otherwise
				// the object is dropped.
				var fieldInfo = objectType.GetField("CustomFields");
				if (fieldInfo != null && fieldInfo.FieldType == typeof(Dictionary<Guid, string>))
				{
					// The dictionary built above is assigned directly as the object's
					// CustomFields.
					fieldInfo.SetValue(obj, values.Value);
					newObjects.Add(obj);
				}
			}

			// Move defaults to the constructors
			var sqdh = (from x in objects.OfType<SalesQuoteDefaultHeading>() where x.Key == Serialization.SalesQuoteDefaultHeading select x).SingleOrDefault();
			// SingleOrDefault throws if more than one heading has this key. The SalesQuote default
			// built in the custom field pass is reused, so its custom fields survive and only one
			// object carries that key.
			if (sqdh != null)
			{
				var obj = newObjects.SingleOrDefault(x => x.Key == Serialization.SalesQuote) as SalesQuote;
				if (obj == null)
				{
					obj = new SalesQuote { Key = Serialization.SalesQuote };
					newObjects.Add(obj);
				}
				obj.DocumentHeader = sqdh.Value;
			}

			// This follows the same reuse-or-create pattern, copying both due date settings onto
			// the SalesInvoice default.
			var sidd = (from x in objects.OfType<SalesInvoiceDefaultDueDate>() where x.Key == Serialization.SalesInvoiceDefaultDueDate select x).SingleOrDefault();
			if (sidd != null)
			{
				var obj = newObjects.SingleOrDefault(x => x.Key == Serialization.SalesInvoice) as SalesInvoice;
				if (obj == null)
				{
					obj = new SalesInvoice { Key = Serialization.SalesInvoice };
					newObjects.Add(obj);
				}
				obj.DueDateType = sidd.DueDateType;
				obj.DueDateDays = sidd.DueDateDays;
			}

			// The old tax-inclusive setting applies to both invoices and quotes. Either default
			// may already exist from the custom field pass or an earlier block, so each is looked
			// up before a new one is created.
			var sitid = (from x in objects.OfType<SalesInvoiceAmountsTaxInclusiveDefault>() where x.Key == Serialization.SalesInvoiceAmountsTaxInclusiveDefault select x).SingleOrDefault();
			if (sitid != null)
			{
				var obj = newObjects.SingleOrDefault(x => x.Key == Serialization.SalesInvoice) as SalesInvoice;
				if (obj == null)
				{
					obj = new SalesInvoice { Key = Serialization.SalesInvoice };
					newObjects.Add(obj);
				}
				obj.AmountsIncludeTax = sitid.Value;
				var quote = newObjects.SingleOrDefault(x => x.Key == Serialization.SalesQuote) as SalesQuote;
				if (quote == null)
				{
					quote = new SalesQuote { Key = Serialization.SalesQuote };
					newObjects.Add(quote);
				}
				quote.AmountsIncludeTax = sitid.Value;
			}

			// The purchase order tax-inclusive setting moves onto the PurchaseOrder default in the
			// same way.
			var pitid = (from x in objects.OfType<PurchaseOrderAmountsTaxInclusiveDefault>() where x.Key == Serialization.PurchaseOrderAmountsTaxInclusiveDefault select x).SingleOrDefault();
			if (pitid != null)
			{
				var obj = newObjects.SingleOrDefault(x => x.Key == Serialization.PurchaseOrder) as PurchaseOrder;
				if (obj == null)
				{
					obj = new PurchaseOrder { Key = Serialization.PurchaseOrder };
					newObjects.Add(obj);
				}
				obj.AmountsIncludeTax = pitid.Value;
			}

			// Return the new objects to save
			return newObjects;
		}

		/// <summary>
		/// Perform the database upgrade.
		/// </summary>
		/// <param name="objects">The objects to upgrade.</param>
		/// <returns>The objects to save.</returns>
		private static IEnumerable<Object> Upgrade185(Object[] objects)
		{
			// Set amounts includes tax to true by default
			var cashPayment = objects.OfType<CashPayment>().SingleOrDefault(x => x.Key == Serialization.CashPayment) ?? new CashPayment { Key = Serialization.CashPayment };
			// An existing default object is reused when present, otherwise a fresh one is created.
			// All four are always returned for saving, whether or not they existed.
			var cashReceipt = objects.OfType<CashReceipt>().SingleOrDefault(x => x.Key == Serialization.CashReceipt) ?? new CashReceipt { Key = Serialization.CashReceipt };
			var bankPayment = objects.OfType<BankPayment>().SingleOrDefault(x => x.Key == Serialization.BankPayment) ?? new BankPayment { Key = Serialization.BankPayment };
			var bankReceipt = objects.OfType<BankReceipt>().SingleOrDefault(x => x.Key == Serialization.BankReceipt) ?? new BankReceipt { Key = Serialization.BankReceipt };

			// These assignments overwrite any value already stored on existing defaults.
			cashPayment.AmountsIncludeTax = true;
			cashReceipt.AmountsIncludeTax = true;
			bankPayment.AmountsIncludeTax = true;
			bankReceipt.AmountsIncludeTax = true;

			// Set bank transactions to be cleared by default
			bankPayment.BankClearStatus = Enums.BankClearStatus.Cleared;
			// Only bank transactions get a clear status; the cash defaults have none set here.
			bankReceipt.BankClearStatus = Enums.BankClearStatus.Cleared;

			// Return the new objects to save
			return new Object[] { cashPayment, cashReceipt, bankPayment, bankReceipt };
		}

		/// <summary>
		/// Perform the database upgrade.
		/// </summary>
		/// <param name="objects">The objects to upgrade.</param>
		/// <returns>The objects to save.</returns>
		private static IEnumerable<Object> Upgrade186(Object[] objects)
		{
			// Remove new lines at the end of inventory item custom fields
			var newObjects = new List<Object>();
			// Items whose CustomFields is null are skipped.
			foreach (var inventoryItem in from x in objects.OfType<InventoryItem>() where x.CustomFields != null select x)
			{
				// The keys are copied to an array so that dictionary values can be reassigned
				// inside the loop.
				var keys = inventoryItem.CustomFields.Keys.ToArray();
				foreach (var key in keys)
				{
					var value = inventoryItem.CustomFields[key];
					// Whitespace-only values, including a lone "\n", are left unchanged.
					if (string.IsNullOrWhiteSpace(value))
						continue;
					// "\r\n" is tested first so both characters go. Otherwise the "\n" branch
					// would match and leave a stray "\r". Only one trailing break is removed, so
					// "a\r\n\r\n" becomes "a\r\n".
					if (value.EndsWith("\r\n"))
					{
						inventoryItem.CustomFields[key] = value.Substring(0, value.Length - 2);
						// An item with several trimmed fields is added once per field, so it can
						// appear more than once in the result.
						newObjects.Add(inventoryItem);
					}
					else if (value.EndsWith("\r"))
					{
						inventoryItem.CustomFields[key] = value.Substring(0, value.Length - 1);
						newObjects.Add(inventoryItem);
					}
					else if (value.EndsWith("\n"))
					{
						inventoryItem.CustomFields[key] = value.Substring(0, value.Length - 1);
						newObjects.Add(inventoryItem);
					}
				}
			}
			return newObjects;
		}

		/// <summary>
		/// Perform the database upgrade.
		/// </summary>
		/// <param name="objects">The objects to upgrade.</param>
		/// <returns>The objects to save.</returns>
		private static IEnumerable<Object> Upgrade187(Object[] objects)
		{
			// Update early payment discount credit notes to their own type instead of linking based on summary
			var newObjects = new List<Object>();
			// The old link was the exact, case-sensitive match of Summary against the
			// Strings.EarlyPaymentDiscount text. Matching notes are stamped with the explicit type
			// instead.
			foreach (var creditNote in from x in objects.OfType<CreditNote>() where x.Summary == Strings.EarlyPaymentDiscount select x)
			{
				creditNote.Type = Enums.CreditNoteType.EarlyPaymentDiscount;
				newObjects.Add(creditNote);
			}
			return newObjects;
		}

		/// <summary>
		/// Perform the database upgrade.
		/// </summary>
		/// <param name="objects">The objects to upgrade.</param>
		/// <returns>The objects to save.</returns>
		private static IEnumerable<Object> Upgrade188(Object[] objects)
		{
			// Copy starting balances over to obsolete starting balances on accounts
			// We don't want to reverse any opening balance transactions
			var newObjects = new List<Object>();
			// Accounts already flagged Obsolete_HasStartingBalance are left alone.
			foreach (var account in from x in objects.OfType<BalanceSheetAccount>() where !x.Obsolete_HasStartingBalance select x)
			{
				// Zero balances are not moved and the account is not saved.
				if (account.StartingBalance == 0)
					continue;
				// Only balance sheet accounts get this flag, and Upgrade189 skips flagged
				// accounts. As a result, balances moved here are not copied back there.
				account.Obsolete_DoNotReverse = true;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<BalanceSheetControlAccount>() where !x.Obsolete_HasStartingBalance select x)
			{
				if (account.StartingBalance == 0)
					continue;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			// Customers are also moved when they had an old Debit starting balance; suppliers
			// below use Credit instead.
			foreach (var account in from x in objects.OfType<Customer>() where !x.Obsolete_HasStartingBalance || x.Obsolete_StartingBalanceType == Enums.StartingBalanceType.Debit select x)
			{
				if (account.StartingBalance == 0)
					continue;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<Supplier>() where !x.Obsolete_HasStartingBalance || x.Obsolete_StartingBalanceType == Enums.StartingBalanceType.Credit select x)
			{
				if (account.StartingBalance == 0)
					continue;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<BankAccount>() where !x.Obsolete_HasStartingBalance select x)
			{
				if (account.StartingBalance == 0)
					continue;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<CashAccount>() where !x.Obsolete_HasStartingBalance select x)
			{
				if (account.StartingBalance == 0)
					continue;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<FixedAsset>() where !x.Obsolete_HasStartingBalance select x)
			{
				// Fixed assets are moved when either amount is nonzero, and both amounts are
				// copied and zeroed together. Cost 1000 with depreciation 0 still moves.
				if (account.StartingBalanceCost == 0 && account.StartingBalanceAccumulatedDepreciation == 0)
					continue;
				account.Obsolete_StartingBalanceCost = account.StartingBalanceCost;
				account.Obsolete_StartingBalanceAccumulatedDepreciation = account.StartingBalanceAccumulatedDepreciation;
				account.StartingBalanceCost = 0;
				account.StartingBalanceAccumulatedDepreciation = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<IntangibleAsset>() where !x.Obsolete_HasStartingBalance select x)
			{
				// Intangible assets follow the same two-amount rule, using amortization in place
				// of depreciation.
				if (account.StartingBalanceCost == 0 && account.StartingBalanceAccumulatedAmortization == 0)
					continue;
				account.Obsolete_StartingBalanceCost = account.StartingBalanceCost;
				account.Obsolete_StartingBalanceAccumulatedAmortization = account.StartingBalanceAccumulatedAmortization;
				account.StartingBalanceCost = 0;
				account.StartingBalanceAccumulatedAmortization = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<CapitalAccount>() where !x.Obsolete_HasStartingBalance select x)
			{
				if (account.StartingBalance == 0)
					continue;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<SpecialAccount>() where !x.Obsolete_HasStartingBalance select x)
			{
				if (account.StartingBalance == 0)
					continue;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<Employee>() where !x.Obsolete_HasStartingBalance select x)
			{
				if (account.StartingBalance == 0)
					continue;
				account.Obsolete_StartingBalance = account.StartingBalance;
				account.StartingBalance = 0;
				newObjects.Add(account);
			}
			foreach (var account in from x in objects.OfType<InventoryItem>() where !x.Obsolete_HasStartingBalance select x)
			{
				// Inventory items move when either cost or quantity is nonzero, and both are moved
				// together.
				if (account.StartingBalanceCost == 0 && account.StartingBalanceQty == 0)
					continue;
				account.Obsolete_StartingBalanceCost = account.StartingBalanceCost;
				account.Obsolete_StartingBalanceQty = account.StartingBalanceQty;
				account.StartingBalanceCost = 0;
				account.StartingBalanceQty = 0;
				newObjects.Add(account);
			}
			return newObjects;
		}

		/// <summary>
		/// Perform the database upgrade.
		/// </summary>
		/// <param name="objects">The objects to upgrade.</param>
		/// <returns>The objects to save.</returns>
		private static IEnumerable<Object> Upgrade189(Object[] objects)
		{
			// Convert old starting balance system to the new system
			var newObjects = new List<Object>();
			// Accounts flagged in Upgrade188 are excluded here.
			foreach (var account in from x in objects.OfType<BalanceSheetAccount>() where !x.Obsolete_DoNotReverse select x)
			{
				// A balance is restored only when there is an old value and the current one is
				// zero, so an existing StartingBalance is never overwritten. For example,
				// Obsolete_StartingBalance 500 with StartingBalance 0 becomes StartingBalance 500.
				if (account.Obsolete_StartingBalance == 0 || account.StartingBalance != 0)
					continue;
				account.StartingBalance = account.Obsolete_StartingBalance;
				newObjects.Add(account);
			}
			return newObjects;
		}

		/// <summary>
		/// Perform the database upgrade.
		/// </summary>
		/// <param name="objects">The objects to upgrade.</param>
		/// <returns>The objects to save.</returns>
		private static IEnumerable<Object> Upgrade190(Object[] objects)
		{
			// Convert inventory write off reference to text instead of a number
			var newObjects = new List<Object>();
			// Only write-offs with an old numeric reference are converted.
			foreach (var inventoryWriteOff in from x in objects.OfType<InventoryWriteOff>() where x.Obsolete_Reference.HasValue select x)
			{
				// The number's default string form becomes Reference, and Obsolete_Reference keeps
				// its value.
				inventoryWriteOff.Reference = inventoryWriteOff.Obsolete_Reference.Value.ToString();
				newObjects.Add(inventoryWriteOff);
			}
			return newObjects;
		}
	}
}
