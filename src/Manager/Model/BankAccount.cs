/*
 * Stores a bank account for protobuf serialization. It reports whether the account references a
 * given key, resolves its control account against a set of known keys, and formats its display
 * name with an optional code prefix.
 */
using Manager.Globalization;
using Manager.Model.Enums;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BankAccount : Object
    {
        [ProtoMember(1)]
        public string Name;

        [ProtoMember(3)]
        public Guid? Currency;

        [ProtoMember(4)]
        public decimal? CreditLimit;

        [ProtoMember(6)]
        public decimal StartingBalance;

        [ProtoMember(9)]
        public Dictionary<Guid, string> CustomFields;

        [ProtoMember(10)]
        public bool Inactive;

        [ProtoMember(12)]
        public Guid? ControlAccount;

        [ProtoMember(13)]
        public string Code;






        [ProtoMember(7)]
        public string Obsolete_AccountNumber;

        [ProtoMember(8)]
        public string Obsolete_FinancialInsitution;

        [ProtoMember(11)]
        public ControlAccountType Obsolete_ControlAccountType;

        [ProtoMember(2)]
        public CashAccountType Obsolete_Type;

        [ProtoMember(14)]
        public bool Obsolete_IsBankAccount;

        [ProtoMember(5)]
        public bool Obsolete_HasStartingBalance;



        [ProtoMember(15)]
        public decimal Obsolete_StartingBalance;



        /// <summary>
        /// Returns true when key equals the control account, or when a custom field under that key
        /// holds non-blank text. A null ControlAccount never equals a key, and a custom field
        /// holding only whitespace does not count.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (ControlAccount == key)
                return true;
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            return false;
        }

        /// <summary>
        /// Returns the stored control account only when it is set and present in keys. Otherwise,
        /// whether it is null or unknown, the result is ChartOfAccounts.CashAtBank. keys is only
        /// dereferenced when ControlAccount has a value.
        /// </summary>
        public Guid GetControlAccount(HashSet<Guid> keys)
        {
            if (ControlAccount.HasValue && keys.Contains(ControlAccount.Value))
                return ControlAccount.Value;
            return ChartOfAccounts.CashAtBank;
        }

        /// <summary>
        /// An empty Key gets the new-bank-account label instead of the name.
        /// </summary>
        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewBankAccount;
            return this.NameWithCode;
        }

        /// <summary>
        /// Example: 1230 - Motor Vehicles - Accumulated Depreciation
        /// </summary>
        public string NameWithCode
        {
            // A blank or whitespace Code is left out. For example, Code "1010" with Name "Main"
            // gives "1010 - Main".
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Code))
                    return this.Code + " - " + this.Name;
                return this.Name;
            }
        }

    }
}
