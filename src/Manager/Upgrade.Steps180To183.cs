/*
 * Moves values held in obsolete note, delivery and authorization properties of documents into each
 * object's CustomFields dictionary, under fixed GUID keys, and creates a matching CustomField
 * definition for each key that is used. Each step receives the whole object array and changes the
 * matching objects in place. It returns a list holding only the new definitions and the changed
 * objects, with each definition placed ahead of the documents that carry its key. A definition is
 * created only when at least one object has a non-blank legacy value for it, so an array with no
 * such values yields an empty list. Upgrade183 works differently: it only turns off DisplayOnView
 * on existing custom fields whose keys are in a fixed set of four.
 */
using System.Linq;
using Manager.Model;

namespace Manager
{
	internal static partial class Upgrade
	{
		/// <summary>
		/// Converts the Obsolete_Notes text of sales quotes, sales invoices, delivery notes and
		/// purchase invoices, plus their recurring forms, into one Notes paragraph field per group.
		/// Sales invoices share one key with recurring sales invoices, and purchase invoices share
		/// one with recurring purchase invoices, so each pair gets a single definition. Blank or
		/// whitespace-only notes are filtered out first, so a quote whose notes are only spaces is
		/// neither changed nor returned.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Model.Object> Upgrade180(Model.Object[] objects)
		{
			var list = new System.Collections.Generic.List<Model.Object>();
			// ToArray fixes the filtered set once, so the Any test and the loop below see the same
			// quotes without re-running the filter.
			var quotes = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.SalesQuote>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			if (System.Linq.Enumerable.Any(quotes))
			{
				// The same key is used for the definition and for each quote's stored value; if
				// the two differed, the value would not be found under the field.
				var key = new System.Guid("0594cf61-1b01-4a81-a26f-7059f688930b");
				// The old default-notes setting for quotes becomes the field's DefaultValue. The
				// lookup takes the first object of that obsolete type whose Key matches; when
				// there is none, a new instance is used, so defaultNotes is never null.
				var defaultNotes = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Model.Obsolete.Obsolete36.SalesQuoteDefaultNotes>(objects), x => x.Key == Serialization.SalesQuoteDefaultNotes) ??
					new Model.Obsolete.Obsolete36.SalesQuoteDefaultNotes();
				// Adding the definition before the loop puts it ahead of every quote that uses its
				// key in the returned list.
				list.Add(new Model.CustomField
				{
					Key = key,
					Name = Globalization.Strings.Notes,
					FieldSize = Model.Enums.CustomFieldSize.Medium,
					FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
					Type = Serialization.SalesQuote,
					DefaultValue = defaultNotes.Value,
					DisplayOnView = true
				});
				foreach (var quote in quotes)
				{
					// Objects that never held custom values have a null dictionary, so one is
					// created before the value is added.
					if (quote.CustomFields == null)
						quote.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					// Dictionary.Add throws if the quote already holds a value under this key, so
					// the step expects quotes that do not yet carry it.
					quote.CustomFields.Add(key, quote.Obsolete_Notes);
					list.Add(quote);
				}
			}

			// The two invoice kinds are gathered separately but share one key and one definition.
			// The block runs if either set is non-empty: for example, zero invoices and two
			// recurring invoices with notes still create the field.
			var salesInvoices = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.SalesInvoice>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			var recurringSalesInvoices = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.RecurringSalesInvoice>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			if (System.Linq.Enumerable.Any(salesInvoices) || System.Linq.Enumerable.Any(recurringSalesInvoices))
			{
				var key = new System.Guid("3e57ff28-c959-417d-bc28-ae4b4a913d8f");
				// The sales-invoice default notes come from their own obsolete settings object,
				// found the same way as for quotes.
				var defaultNotes = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Model.Obsolete.Obsolete36.SalesInvoiceDefaultNotes>(objects), x => x.Key == Serialization.SalesInvoiceDefaultNotes) ??
					new Model.Obsolete.Obsolete36.SalesInvoiceDefaultNotes();
				list.Add(new Model.CustomField
				{
					Key = key,
					Name = Globalization.Strings.Notes,
					FieldSize = Model.Enums.CustomFieldSize.Medium,
					FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
					Type = Serialization.SalesInvoice,
					DefaultValue = defaultNotes.Value,
					DisplayOnView = true
				});
				foreach (var item in salesInvoices)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					item.CustomFields.Add(key, item.Obsolete_Notes);
					list.Add(item);
				}
				// Recurring invoices receive the same key as plain invoices, so their notes are
				// stored under the one definition whose Type is SalesInvoice.
				foreach (var item in recurringSalesInvoices)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					item.CustomFields.Add(key, item.Obsolete_Notes);
					list.Add(item);
				}
			}

			// Delivery notes follow the quote pattern with their own key and their own obsolete
			// default-notes object.
			var deliveryNotes = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.DeliveryNote>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			if (System.Linq.Enumerable.Any(deliveryNotes))
			{
				var key = new System.Guid("d86a9646-4007-4cd5-a523-ee3d7556516f");
				var defaultNotes = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Model.Obsolete.Obsolete36.DeliveryNotesDefaultNotes>(objects), x => x.Key == Serialization.DeliveryNotesDefaultNotes) ??
					new Model.Obsolete.Obsolete36.DeliveryNotesDefaultNotes();
				list.Add(new Model.CustomField
				{
					Key = key,
					Name = Globalization.Strings.Notes,
					FieldSize = Model.Enums.CustomFieldSize.Medium,
					FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
					Type = Serialization.DeliveryNote,
					DefaultValue = defaultNotes.Value,
					DisplayOnView = true
				});
				foreach (var item in deliveryNotes)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					item.CustomFields.Add(key, item.Obsolete_Notes);
					list.Add(item);
				}
			}

			// Purchase invoices follow the same pattern, but no default-notes object is looked up,
			// so their definition is created without a DefaultValue.
			var purchaseBills = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.PurchaseInvoice>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			var recurringPurchaseBills = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.RecurringPurchaseInvoice>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			if (System.Linq.Enumerable.Any(purchaseBills) || System.Linq.Enumerable.Any(recurringPurchaseBills))
			{
				var key = new System.Guid("aaf1c9cc-341a-4a26-9baf-b6893817d450");
				list.Add(new Model.CustomField
				{
					Key = key,
					Name = Globalization.Strings.Notes,
					FieldSize = Model.Enums.CustomFieldSize.Medium,
					FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
					Type = Serialization.PurchaseInvoice,
					DisplayOnView = true
				});
				foreach (var item in purchaseBills)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					item.CustomFields.Add(key, item.Obsolete_Notes);
					list.Add(item);
				}
				foreach (var item in recurringPurchaseBills)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					item.CustomFields.Add(key, item.Obsolete_Notes);
					list.Add(item);
				}
			}

			return list;
		}

		/// <summary>
		/// Moves four legacy properties of sales orders and purchase orders into custom fields:
		/// delivery date, delivery address, delivery instructions and authorized by. Each order
		/// type has its own set of four keys. Unlike the notes steps, every order of a type is
		/// visited. Each definition is created only if at least one order has a value for that
		/// property.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Model.Object> Upgrade181(Model.Object[] objects)
		{
			var list = new System.Collections.Generic.List<Model.Object>();
			var salesOrders = System.Linq.Enumerable.OfType<Model.SalesOrder>(objects).ToArray();
			if (System.Linq.Enumerable.Any(salesOrders))
			{
				// Each flag decides whether its definition is emitted. For example, if one order
				// has an authorizer and none has a delivery date, only the AuthorizedBy field is
				// created, not a DeliveryDate field.
				var hasAuthorizedBy = System.Linq.Enumerable.Any(salesOrders, x => !string.IsNullOrWhiteSpace(x.Obsolete_AuthorizedBy));
				var hasDeliveryAddress = System.Linq.Enumerable.Any(salesOrders, x => !string.IsNullOrWhiteSpace(x.Obsolete_DeliveryAddress));
				var hasDeliveryDate = System.Linq.Enumerable.Any(salesOrders, x => x.Obsolete_DeliveryDate.HasValue);
				var hasDeliveryInstructions = System.Linq.Enumerable.Any(salesOrders, x => !string.IsNullOrWhiteSpace(x.Obsolete_DeliveryInstructions));
				var authorizedByKey = new System.Guid("472334c3-23a5-45ee-a1e5-771e4a7fb4ea");
				var deliveryAddressKey = new System.Guid("89afb50d-e740-454d-bd5f-3a1790e72514");
				var deliveryDateKey = new System.Guid("3c41c4c6-9437-4116-b1cd-b9184a399a22");
				var deliveryInstructionsKey = new System.Guid("471a38fe-cf45-4f73-bf56-4c4722c1e891");
				// Position sets the display order of these fields: date 1, address 2, instructions
				// 3, authorized by 4. The numbers stay fixed when some fields are skipped, so a
				// gap such as 1 then 3 can occur. The date uses the Date style, the address and
				// instructions use ParagraphText, and the authorizer uses SingleLineText.
				if (hasDeliveryDate)
					list.Add(new Model.CustomField
					{
						Key = deliveryDateKey,
						Position = 1,
						Name = Globalization.Strings.DeliveryDate,
						FieldSize = Model.Enums.CustomFieldSize.Medium,
						FieldType = Model.Enums.CustomFieldStyle.Date,
						Type = Serialization.SalesOrder,
						DisplayOnView = true
					});
				if (hasDeliveryAddress)
					list.Add(new Model.CustomField
					{
						Key = deliveryAddressKey,
						Position = 2,
						Name = Globalization.Strings.DeliveryAddress,
						FieldSize = Model.Enums.CustomFieldSize.Medium,
						FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
						Type = Serialization.SalesOrder,
						DisplayOnView = true
					});
				if (hasDeliveryInstructions)
					list.Add(new Model.CustomField
					{
						Key = deliveryInstructionsKey,
						Position = 3,
						Name = Globalization.Strings.DeliveryInstructions,
						FieldSize = Model.Enums.CustomFieldSize.Medium,
						FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
						Type = Serialization.SalesOrder,
						DisplayOnView = true
					});
				if (hasAuthorizedBy)
					list.Add(new Model.CustomField
					{
						Key = authorizedByKey,
						Position = 4,
						Name = Globalization.Strings.AuthorizedBy,
						FieldSize = Model.Enums.CustomFieldSize.Medium,
						FieldType = Model.Enums.CustomFieldStyle.SingleLineText,
						Type = Serialization.SalesOrder,
						DisplayOnView = true
					});

				foreach (var item in salesOrders)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					// The count taken before adding shows whether this order received any value.
					// Orders with nothing to move are left out of the returned list, even if a
					// null dictionary was just replaced by an empty one.
					var count = item.CustomFields.Count;
					if (item.Obsolete_DeliveryDate.HasValue)
						item.CustomFields.Add(deliveryDateKey, item.Obsolete_DeliveryDate.Value.ToString("yyyy-MM-dd"));
					if (!string.IsNullOrWhiteSpace(item.Obsolete_DeliveryAddress))
						item.CustomFields.Add(deliveryAddressKey, item.Obsolete_DeliveryAddress);
					if (!string.IsNullOrWhiteSpace(item.Obsolete_DeliveryInstructions))
						item.CustomFields.Add(deliveryInstructionsKey, item.Obsolete_DeliveryInstructions);
					if (!string.IsNullOrWhiteSpace(item.Obsolete_AuthorizedBy))
						item.CustomFields.Add(authorizedByKey, item.Obsolete_AuthorizedBy);
					if (item.CustomFields.Count > count)
						list.Add(item);
				}
			}

			// Purchase orders repeat the sales-order logic with their own four keys and Type
			// PurchaseOrder, so sales orders and purchase orders never share a field definition.
			var purchaseOrders = System.Linq.Enumerable.OfType<Model.PurchaseOrder>(objects).ToArray();
			if (System.Linq.Enumerable.Any(purchaseOrders))
			{
				var hasAuthorizedBy = System.Linq.Enumerable.Any(purchaseOrders, x => !string.IsNullOrWhiteSpace(x.Obsolete_AuthorizedBy));
				var hasDeliveryAddress = System.Linq.Enumerable.Any(purchaseOrders, x => !string.IsNullOrWhiteSpace(x.Obsolete_DeliveryAddress));
				var hasDeliveryDate = System.Linq.Enumerable.Any(purchaseOrders, x => x.Obsolete_DeliveryDate.HasValue);
				var hasDeliveryInstructions = System.Linq.Enumerable.Any(purchaseOrders, x => !string.IsNullOrWhiteSpace(x.Obsolete_DeliveryInstructions));
				var authorizedByKey = new System.Guid("02d3d9cc-ef4a-4ca8-8a69-4ac20fc2ed2d");
				var deliveryAddressKey = new System.Guid("e027461f-01c1-4ab4-a164-bbd3b9a79d40");
				var deliveryDateKey = new System.Guid("02b6d503-d389-499a-b6c4-aa1ffda678ba");
				var deliveryInstructionsKey = new System.Guid("5494ef34-c376-4567-a6e4-87c56cc3f496");
				if (hasDeliveryDate)
					list.Add(new Model.CustomField
					{
						Key = deliveryDateKey,
						Position = 1,
						Name = Globalization.Strings.DeliveryDate,
						FieldSize = Model.Enums.CustomFieldSize.Medium,
						FieldType = Model.Enums.CustomFieldStyle.Date,
						Type = Serialization.PurchaseOrder,
						DisplayOnView = true
					});
				if (hasDeliveryAddress)
					list.Add(new Model.CustomField
					{
						Key = deliveryAddressKey,
						Position = 2,
						Name = Globalization.Strings.DeliveryAddress,
						FieldSize = Model.Enums.CustomFieldSize.Medium,
						FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
						Type = Serialization.PurchaseOrder,
						DisplayOnView = true
					});
				if (hasDeliveryInstructions)
					list.Add(new Model.CustomField
					{
						Key = deliveryInstructionsKey,
						Position = 3,
						Name = Globalization.Strings.DeliveryInstructions,
						FieldSize = Model.Enums.CustomFieldSize.Medium,
						FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
						Type = Serialization.PurchaseOrder,
						DisplayOnView = true
					});
				if (hasAuthorizedBy)
					list.Add(new Model.CustomField
					{
						Key = authorizedByKey,
						Position = 4,
						Name = Globalization.Strings.AuthorizedBy,
						FieldSize = Model.Enums.CustomFieldSize.Medium,
						FieldType = Model.Enums.CustomFieldStyle.SingleLineText,
						Type = Serialization.PurchaseOrder,
						DisplayOnView = true
					});

				foreach (var item in purchaseOrders)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					var count = item.CustomFields.Count;
					// The values are added in the same order as the definitions above, and each is
					// guarded by the same blank or HasValue test as its flag. As a result, a value
					// is never stored under a key whose definition was skipped.
					if (item.Obsolete_DeliveryDate.HasValue)
						item.CustomFields.Add(deliveryDateKey, item.Obsolete_DeliveryDate.Value.ToString("yyyy-MM-dd"));
					if (!string.IsNullOrWhiteSpace(item.Obsolete_DeliveryAddress))
						item.CustomFields.Add(deliveryAddressKey, item.Obsolete_DeliveryAddress);
					if (!string.IsNullOrWhiteSpace(item.Obsolete_DeliveryInstructions))
						item.CustomFields.Add(deliveryInstructionsKey, item.Obsolete_DeliveryInstructions);
					if (!string.IsNullOrWhiteSpace(item.Obsolete_AuthorizedBy))
						item.CustomFields.Add(authorizedByKey, item.Obsolete_AuthorizedBy);
					if (item.CustomFields.Count > count)
						list.Add(item);
				}
			}


			return list;
		}

		/// <summary>
		/// Applies the notes conversion to journal entries, and to payslips together with recurring
		/// payslips, which share one key. As with purchase invoices, these definitions get no
		/// DefaultValue.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Model.Object> Upgrade182(Model.Object[] objects)
		{
			var list = new System.Collections.Generic.List<Model.Object>();
			var journalEntries = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.JournalEntry>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			if (System.Linq.Enumerable.Any(journalEntries))
			{
				var key = new System.Guid("3cd7f782-9af1-4b5d-a4e4-b5ec1aad2304");
				list.Add(new Model.CustomField
				{
					Key = key,
					Name = Globalization.Strings.Notes,
					FieldSize = Model.Enums.CustomFieldSize.Medium,
					FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
					Type = Serialization.JournalEntry,
					DisplayOnView = true
				});
				foreach (var item in journalEntries)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					item.CustomFields.Add(key, item.Obsolete_Notes);
					list.Add(item);
				}
			}

			var paySlips = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.Payslip>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			var recurringPaySlips = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.RecurringPayslip>(objects), x => !string.IsNullOrWhiteSpace(x.Obsolete_Notes)).ToArray();
			// The payslip field is created when either payslips or recurring payslips have
			// non-blank notes. Both loops then use the single key created here.
			if (System.Linq.Enumerable.Any(paySlips) || System.Linq.Enumerable.Any(recurringPaySlips))
			{
				var key = new System.Guid("dd60ed00-9b2d-4345-980f-57afb09a0cd5");
				list.Add(new Model.CustomField
				{
					Key = key,
					Name = Globalization.Strings.Notes,
					FieldSize = Model.Enums.CustomFieldSize.Medium,
					FieldType = Model.Enums.CustomFieldStyle.ParagraphText,
					Type = Serialization.Payslip,
					DisplayOnView = true
				});
				foreach (var item in paySlips)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					item.CustomFields.Add(key, item.Obsolete_Notes);
					list.Add(item);
				}
				foreach (var item in recurringPaySlips)
				{
					if (item.CustomFields == null)
						item.CustomFields = new System.Collections.Generic.Dictionary<System.Guid, string>();
					item.CustomFields.Add(key, item.Obsolete_Notes);
					list.Add(item);
				}
			}

			return list;
		}

		/// <summary>
		/// Sets DisplayOnView to false on existing custom field definitions whose Key is one of
		/// four fixed values, and returns just those definitions. Custom fields with any other key
		/// are left untouched and are not returned. If none match, the list is empty.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Model.Object> Upgrade183(Model.Object[] objects)
		{
			var list = new System.Collections.Generic.List<Model.Object>();
			// A HashSet gives a constant-time membership test for each CustomField checked in the
			// filter below.
			var keys = new System.Collections.Generic.HashSet<System.Guid>();
			keys.Add(new System.Guid("e8e8dd97-e5f9-4bb7-a5e9-390b8c56923e"));
			keys.Add(new System.Guid("33e4168b-d19a-47db-8f36-a729f7002a76"));
			keys.Add(new System.Guid("18327127-5362-4949-8f35-468dd93bc4ca"));
			keys.Add(new System.Guid("33065dfc-365f-47a8-8bfe-fc7ecd62545f"));
			var customFields = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Model.CustomField>(objects), x => keys.Contains(x.Key)).ToArray();
			foreach (var item in customFields)
			{
				// Only the view flag changes; the field is added to the result so that the change
				// is part of what this step returns.
				item.DisplayOnView = false;
				list.Add(item);
			}
			return list;
		}
	}
}
