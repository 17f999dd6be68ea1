/*
 * Describes a stock item: identifying text, default prices, tax and tracking references, starting
 * balance figures and optional account overrides, all serialized with protobuf. The account
 * getters resolve each posting account from the item's own value and otherwise fall back to a
 * ChartOfAccounts default, so they never return null. Contains reports whether another record's
 * key is referenced here, and NameWithCode supplies the display text that ToString uses.
 */
using Manager.Globalization;
using Manager.Model.Attributes;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    [ComputedObservable(0, "StartingBalanceTotal", "var qty = Globalize.parseFloat((self.StartingBalanceQty() || '').toString()); var unitPrice = Globalize.parseFloat((self.StartingBalanceCost() || '').toString()); if (isNaN(qty)) { qty = 0; }; if (isNaN(unitPrice)) { unitPrice = 0; }; return qty*unitPrice;")]
    [ComputedObservable(1, "FormattedStartingBalanceTotal", "var total = self.StartingBalanceTotal(); return Globalize.format(total, 'n'+total.getDecimals());")]
    public sealed class InventoryItem
        : Object
    {
        /// <summary>
        /// Protobuf identifies fields by ProtoMember number, not declaration order, so each number
        /// has to stay with its field for stored data to read back.
        /// </summary>
        [ProtoMember(1)]
        public string Code;
        [ProtoMember(11)]
        public string Name;
        [ProtoMember(4)]
        public string Description;
        [ProtoMember(13)]
        public string UnitName;
        [ProtoMember(2)]
        public decimal? PurchasePrice;
        [ProtoMember(3)]
        public decimal? SalePrice;
        [ProtoMember(12)]
        public Guid? TaxCode;
        [ProtoMember(6)]
        public decimal StartingBalanceCost;
        [ProtoMember(7)]
        public decimal StartingBalanceQty;
        [ProtoMember(10)]
        public bool Inactive;
        [ProtoMember(9)]
        public Dictionary<Guid, string> CustomFields;
        [ProtoMember(15)]
        public Guid? ExpenseAccount;
        [ProtoMember(16)]
        public bool CustomExpenseAccount;
        [ProtoMember(17)]
        public Guid? TrackingCode;
        [ProtoMember(18)]
        public Guid? IncomeAccount;
        [ProtoMember(19)]
        public bool CustomIncomeAccount;
        [ProtoMember(20)]
        public Guid? ControlAccount;
        [ProtoMember(21)]
        public Guid? StartingBalanceInventoryLocation;
        [ProtoMember(5)]
        public bool Obsolete_HasOpeningBalance;
        [ProtoMember(8)]
        public DateTime Obsolete_OpeningBalanceDate;
        [ProtoMember(14)]
        public bool Obsolete_HasStartingBalance;
        [ProtoMember(22)]
        public decimal Obsolete_StartingBalanceCost;
        [ProtoMember(23)]
        public decimal Obsolete_StartingBalanceQty;

        /// <summary>
        /// Uses ControlAccount whenever it has a value, without checking it against any set of
        /// known accounts; GetControlAccount adds that check.
        /// </summary>
        public Guid GetAssetAccount()
        {
            if (ControlAccount.HasValue)
            {
                return ControlAccount.Value;
            }
            else
            {
                return Model.ChartOfAccounts.InventoryOnHand;
            }
        }
        /// <summary>
        /// The override applies only when CustomExpenseAccount is set and ExpenseAccount has a
        /// value. A set flag with a null account still yields InventoryPurchases.
        /// </summary>
        public Guid GetExpenseAccount()
        {
            if (CustomExpenseAccount && ExpenseAccount.HasValue)
            {
                return ExpenseAccount.Value;
            }
            else
            {
                return Model.ChartOfAccounts.InventoryPurchases;
            }
        }
        /// <summary>
        /// Same rule as GetExpenseAccount: CustomIncomeAccount and IncomeAccount must both be set,
        /// otherwise InventorySales is used.
        /// </summary>
        public Guid GetIncomeAccount()
        {
            if (CustomIncomeAccount && IncomeAccount.HasValue)
            {
                return IncomeAccount.Value;
            }
            else
            {
                return Model.ChartOfAccounts.InventorySales;
            }
        }
        /// <summary>
        /// Falls back to InventoryOnHand unless ControlAccount is present in keys. A null keys set
        /// is touched only when ControlAccount has a value, because the &amp;&amp; short-circuits.
        /// </summary>
        public Guid GetControlAccount(System.Collections.Generic.HashSet<Guid> keys)
        {
            if (ControlAccount.HasValue && keys.Contains(ControlAccount.Value))
            {
                return ControlAccount.Value;
            }
            else
            {
                return Model.ChartOfAccounts.InventoryOnHand;
            }
        }
        /// <summary>
        /// The account fields are compared whatever the Custom flags say. ControlAccount, TaxCode,
        /// TrackingCode and StartingBalanceInventoryLocation are not checked.
        /// </summary>
        public override bool Contains(Guid key)
        {
            // The expense and income accounts and non-blank custom fields count as references here.
            if (ExpenseAccount == key || IncomeAccount == key)
                return true;
            // A whitespace-only custom field value does not count as a reference.
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            return false;
        }
        public override string ToString()
        {
            if (Key == System.Guid.Empty)
                return Strings.NewInventoryItem;
            return NameWithCode;
        }
        /// <summary>
        /// Code "A1" and Name "Widget" give "A1 - Widget". A blank or whitespace Code gives Name
        /// alone, which may be null.
        /// </summary>
        public string NameWithCode
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Code))
                    return Code + " - " + Name;
                return Name;
            }
        }
    }
}
