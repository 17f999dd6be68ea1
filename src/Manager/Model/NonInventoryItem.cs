/*
 * Holds a non-inventory item's code, name, prices, sale and purchase accounts, tax codes, custom
 * fields and flags for protobuf storage. Contains tells whether a key is used by the sale account,
 * the purchase account or a custom field with a non-blank value.
 */
using System;
using System.Collections.Generic;
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class NonInventoryItem : Item
	{
		[ProtoMember(1)]
		public string Code;

		[ProtoMember(2)]
		public string Name;

		[ProtoMember(3)]
		public string Description;

		[ProtoMember(4)]
		public Decimal? SalePrice;

		[ProtoMember(5)]
		public Decimal? PurchasePrice;

		[ProtoMember(6)]
		public Guid? SaleAccount;

		[ProtoMember(7)]
		public Guid? PurchaseAccount;

		[ProtoMember(8)]
		public Guid? SaleTaxCode;

		[ProtoMember(9)]
		public Guid? PurchaseTaxCode;

		[ProtoMember(10)]
		public Dictionary<Guid, string> CustomFields;

		[ProtoMember(11)]
		public Guid? TrackingCode;

		[ProtoMember(12)]
		public bool Inactive;

		[ProtoMember(13)]
		public bool IsSaleItem;

		[ProtoMember(14)]
		public bool IsPurchaseItem;

		[ProtoMember(15)]
		public string UnitName;

		public override bool Contains(Guid key)
		{
			if (this.SaleAccount == key)
			{
				return true;
			}
			if (this.PurchaseAccount == key)
			{
				return true;
			}
			// A key mapped to a blank or whitespace value does not count as a reference, so an
			// emptied custom field does not tie the item to that field.
			if (this.CustomFields != null && this.CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(this.CustomFields[key]))
			{
				return true;
			}
			return false;
		}

		public override string ToString()
		{
			if (this.Key == Guid.Empty)
			{
				return Strings.NonInventoryItem;
			}
			// Trim drops the joining space when Code or Name is missing: a null Code with Name
			// "Consulting" gives " Consulting", trimmed to "Consulting".
			return (this.Code + " " + this.Name).Trim();
		}
	}
}
