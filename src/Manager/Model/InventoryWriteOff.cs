/*
 * Records a write-off of inventory lines, each an item key and quantity, together with account,
 * tax, tracking, location, fixed asset and custom field values, all serialized with protobuf.
 * Contains reports references held through the location, item lines or custom fields, while
 * Replace re-points only the item lines. ToString builds the caption from the reference text.
 */
using Manager.Globalization;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class InventoryWriteOff
        : Object
    {
        [ProtoMember(1)]
        public DateTime? Date;
        [ProtoMember(2)]
        public string Description;
        [ProtoMember(3)]
        public Item[] Items;
        [ProtoMember(4)]
        public Guid? Account;
        [ProtoMember(5)]
        public Guid? TrackingCode;
        [ProtoMember(6)]
        public Guid? TaxCode;
        [ProtoMember(7)]
        public Dictionary<Guid, string> CustomFields;
        [ProtoMember(9)]
        public Guid? FixedAsset;
        [ProtoMember(10)]
        public Guid? InventoryLocation;
        [ProtoMember(12)]
        public string Reference;
        /// <summary>
        /// One written-off line. The item key and the quantity are both optional, and null lines in
        /// Items are skipped by Contains and Replace.
        /// </summary>
        [ProtoContract]
        public sealed class Item
        {
            [ProtoMember(1)]
            public Guid? InventoryItem;
            [ProtoMember(2)]
            public decimal? Qty;
        }
        [ProtoMember(8)]
        public JournalEntry Obsolete_JournalEntry;
        [ProtoMember(11)]
        public long? Obsolete_Reference;
        /// <summary>
        /// The item counts as holding key through InventoryLocation, an item line or a non-blank
        /// custom field.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (InventoryLocation == key)
                return true;
            if (Items != null)
                foreach (var item in Items)
                    if (item != null && item.InventoryItem == key)
                        return true;
            // A custom field counts only when its value is non-blank.
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            return false;
        }
        /// <summary>
        /// Only Items lines are rewritten; InventoryLocation, Account, TaxCode and CustomFields
        /// keep their keys. Every matching line changes, and true means at least one did.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            bool replaced = false;
            if (Items != null)
            {
                foreach (var item in Items)
                {
                    if (item != null)
                    {
                        if (item.InventoryItem == oldKey)
                        {
                            item.InventoryItem = newKey;
                            replaced = true;
                        }
                    }
                }
            }
            return replaced;
        }
        public override string ToString()
        {
            if (Key == System.Guid.Empty)
                return Strings.NewWriteOff;
            // A null or empty Reference leaves only the label, because Trim removes the space
            // added by the concatenation.
            return (Strings.InventoryWriteOff + " " + Reference).Trim();
        }
    }
}
