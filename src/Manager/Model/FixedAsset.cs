using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Attributes;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// The client script computes StartingBalanceBookValue as cost minus accumulated depreciation,
    /// counting blank or unparsable input as 0, and formats the result with Globalize. Example:
    /// cost 10000 and depreciation 2500 give 7500. The class has no member holding this value.
    /// </summary>
    [ProtoContract()]
    [ComputedObservable(0, "StartingBalanceBookValue", "var cost = Globalize.parseFloat((self.StartingBalanceCost() || '').toString()); var depreciation = Globalize.parseFloat((self.StartingBalanceAccumulatedDepreciation() || '').toString()); if (isNaN(cost)) { cost = 0; }; if (isNaN(depreciation)) { depreciation = 0; }; var bookValue = cost-depreciation; return Globalize.format(bookValue, 'n'+bookValue.getDecimals());;")]
    public sealed class FixedAsset : Object
    {
        /// <summary>
        /// Only the ProtoMember number matters for storage, so Code may sit first in the class
        /// while using number 10.
        /// </summary>
        [ProtoMember(10)]
        public string Code;

        /// <summary>
        /// This fixed asset's name
        /// </summary>
        [ProtoMember(1)]
        public string Name;

        /// <summary>
        /// This fixed asset's description
        /// </summary>
        [ProtoMember(2)]
        public string Description;

        /// <summary>
        /// This fixed asset's starting balance cost
        /// </summary>
        [ProtoMember(4)]
        public decimal StartingBalanceCost = decimal.Zero;

        /// <summary>
        /// This fixed asset's starting balance accumulated depreciation
        /// </summary>
        [ProtoMember(8)]
        public decimal StartingBalanceAccumulatedDepreciation = decimal.Zero;

        /// <summary>
        /// Whether or not this fixed asset has been disposed
        /// </summary>
        [ProtoMember(6)]
        public bool IsDisposed = false;

        /// <summary>
        /// This fixed asset's disposal date
        /// </summary>
        [ProtoMember(7)]
        public DateTime? DisposalDate = null;

        /// <summary>
        /// The custom fields
        /// </summary>
        [ProtoMember(9)]
        public System.Collections.Generic.Dictionary<System.Guid, string> CustomFields = null;

        /// <summary>
        /// Whether or not this fixed asset has an opening balance
        /// </summary>
        [ProtoMember(3)]
        public bool Obsolete_HasOpeningBalance = false;

        /// <summary>
        /// This fixed assets' opening balance date
        /// </summary>
        [ProtoMember(5)]
        public DateTime Obsolete_OpeningBalanceDate;

        /// <summary>
        /// This fixed assets' depreciation method
        /// </summary>
        [ProtoMember(11)]
        public DepreciationMethod Obsolete_DepreciationMethod;

        /// <summary>
        /// This fixed assets' effective life
        /// </summary>
        [ProtoMember(12)]
        public int? Obsolete_EffectiveLife = null;

        /// <summary>
        /// Whether or not this fixed asset has a starting balance
        /// </summary>
        [ProtoMember(13)]
        public bool Obsolete_HasStartingBalance = false;

        /// <summary>
        /// This fixed asset's starting balance's cost
        /// </summary>
        [ProtoMember(15)]
        public decimal Obsolete_StartingBalanceCost = decimal.Zero;

        /// <summary>
        /// This fixed asset's starting balance's accumulated depreciation
        /// </summary>
        [ProtoMember(16)]
        public decimal Obsolete_StartingBalanceAccumulatedDepreciation = decimal.Zero;

        /// <summary>
        /// The optional control account for this fixed asset
        /// </summary>
        [ProtoMember(14)]
        public Guid? ControlAccount = null;

        public override string ToString()
        {
            if (this.Key == Guid.Empty)
            {
                return Strings.NewFixedAsset;
            }
            // A record whose Key is still Guid.Empty shows the localized new-asset label;
            // otherwise Code and Name are combined.
            return this.NameWithCode;
        }

        /// <summary>
        /// Code is prefixed only when it is not whitespace. Example: Code "FA01" and Name "Van"
        /// give "FA01 - Van". A null Name gives "FA01 - ".
        /// </summary>
        public string NameWithCode
        {
            get 
            {
                if (!string.IsNullOrWhiteSpace(this.Code))
                {
                    return string.Format("{0} - {1}", this.Code, Name);
                }
                return Name;
            }
        }

        /// <summary>
        /// The stored control account is returned only when keys contains it; otherwise, or when
        /// unset, ChartOfAccounts.FixedAssets is returned. keys is not read when ControlAccount is
        /// null, so it may be null only then.
        /// </summary>
        public Guid GetControlAccount(HashSet<Guid> keys)
        {
            if (this.ControlAccount.HasValue && keys.Contains(this.ControlAccount.Value))
            {
                return this.ControlAccount.Value;
            }
            return ChartOfAccounts.FixedAssets;
        }

        /// <summary>
        /// Only custom fields are checked; ControlAccount is never matched.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (this.CustomFields != null && this.CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(this.CustomFields[key]))
            {
                return true;
            }
            return false;
        }
    }
}
