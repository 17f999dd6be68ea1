/*
 * Records a production run that consumes input inventory lines and optional expense lines to make
 * a quantity of one output item, all serialized with protobuf. Contains and Replace both cover the
 * output item and the input lines, so other code can find and re-point inventory item references.
 * ToString labels the order with its numeric reference.
 */
using Manager.Globalization;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProductionOrder
        : Object
    {
        [ProtoMember(1)]
        public DateTime? Date;
        [ProtoMember(2)]
        public string Description;
        [ProtoMember(3)]
        public Item[] InputItems;
        [ProtoMember(4)]
        public Guid? OutputInventoryItem;
        [ProtoMember(5)]
        public decimal? Qty;
        [ProtoMember(6)]
        public Dictionary<Guid, string> CustomFields;
        [ProtoMember(9)]
        public bool AddNonInventoryCostIntoProduction;
        [ProtoMember(10)]
        public ExpenseItem[] ExpenseItems;
        /// <summary>
        /// Reference is an int, not text as on journal entries and write-offs, and it is appended
        /// to the caption by ToString.
        /// </summary>
        [ProtoMember(11)]
        public int? Reference;
        [ProtoMember(13)]
        public Guid? InventoryLocation;
        [ProtoMember(14)]
        public bool CustomTheme;
        [ProtoMember(15)]
        public Guid? Theme;
        /// <summary>
        /// One consumed input. The inventory item key and the quantity are both optional, and null
        /// entries are skipped by Contains and Replace.
        /// </summary>
        [ProtoContract]
        public sealed class Item
        {
            [ProtoMember(1)]
            public Guid? InventoryItem;
            [ProtoMember(2)]
            public decimal? Qty;
        }
        /// <summary>
        /// An extra cost line charged to an expense account. Both the account and the amount may be
        /// null.
        /// </summary>
        [ProtoContract]
        public sealed class ExpenseItem
        {
            [ProtoMember(1)]
            public Guid? ExpenseAccount;
            [ProtoMember(2)]
            public decimal? Amount;
        }
        [ProtoMember(7)]
        public Guid? Obsolete_ExpenseAccount;
        [ProtoMember(8)]
        public decimal? Obsolete_Amount;
        [ProtoMember(12)]
        public JournalEntry Obsolete_JournalEntry;
        public override string ToString()
        {
            if (Key == System.Guid.Empty)
                return Strings.NewProductionOrder;
            // Reference 12 yields the label followed by " 12". A null Reference concatenates as
            // empty, and Trim removes the trailing space.
            return (Strings.ProductionOrder + " " + Reference).Trim();
        }
        /// <summary>
        /// The output item, an input line and non-blank custom fields count; location and expense
        /// accounts are not checked.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (OutputInventoryItem == key)
                return true;
            if (InputItems != null)
                foreach (var item in InputItems)
                    if (item != null && item.InventoryItem == key)
                        return true;
            // Whitespace-only custom field values are ignored.
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            return false;
        }
        /// <summary>
        /// The output item and every matching input line are re-pointed, and true means any of them
        /// changed. CustomFields, InventoryLocation, Theme and ExpenseItems keep their keys.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            bool replaced = false;
            if (OutputInventoryItem == oldKey)
            {
                OutputInventoryItem = newKey;
                replaced = true;
            }
            if (InputItems != null)
            {
                foreach (var item in InputItems)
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
    }
}
