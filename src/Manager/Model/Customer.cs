/*
 * Holds a protobuf-serialized customer record with contact details, starting balance, custom field
 * values, currency, credit limit and control account. Display text and lookups read these fields,
 * and GetControlAccount resolves which account key applies.
 */
using Manager.Globalization;
using Manager.Model.Enums;
using ProtoBuf;
using System;
using System.Collections.Generic;

// ReSharper disable InconsistentNaming
namespace Manager.Model
{
    [ProtoContract]
    public sealed class Customer : Object
    {
        [ProtoMember(1)]
        public string Name;
        [ProtoMember(2)]
        public string BillingAddress;
        [ProtoMember(3)]
        public string Email;
        [ProtoMember(4)]
        public string Obsolete_Telephone;
        [ProtoMember(5)]
        public string Obsolete_Fax;
        [ProtoMember(6)]
        public string Obsolete_Mobile;
        [ProtoMember(7)]
        public string Obsolete_Notes;
        [ProtoMember(8)]
        public string Obsolete_SouthAfrica_VAT_Number;
        [ProtoMember(9)]
        public string Obsolete_Philippines_TIN_Number;
        [ProtoMember(10)]
        public string BusinessIdentifier;
        [ProtoMember(11)]
        public decimal StartingBalance;
        /// <summary>
        /// Protobuf tags here are out of source order (17, 18 and 23 come before 12), so a new
        /// member needs a tag not already taken, wherever it is declared.
        /// </summary>
        [ProtoMember(17)]
        //legacy
        public bool Obsolete_HasStartingBalance;
        [ProtoMember(18)]
        //legacy
        public StartingBalanceType Obsolete_StartingBalanceType;
        [ProtoMember(23)]
        //legacy
        public decimal Obsolete_StartingBalance;
        [ProtoMember(12)]
        public Dictionary<Guid, string> CustomFields;
        [ProtoMember(13)]
        public string Code;
        [ProtoMember(14)]
        public Guid? Currency;
        [ProtoMember(15)]
        public bool Inactive;
        [ProtoMember(16)]
        public decimal? CreditLimit;

        [ProtoMember(19)]
        public Guid? ControlAccount;
        [ProtoMember(20)]
        public string DeliveryAddress;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewCustomer;

            return Name;
        }

        public string NameWithCode
        {
            get
            {
                // With Code "C01" and Name "Acme" this gives "C01 - Acme". A blank or
                // whitespace-only Code gives just the Name.
                if (!string.IsNullOrWhiteSpace(Code))
                    return Code + " - " + Name;

                return Name;
            }
        }

        public override bool Contains(Guid key)
        {
            // A custom field counts only when the dictionary exists, holds the key, and its value
            // is neither null nor whitespace.
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;

            return false;
        }

        public Guid GetControlAccount(HashSet<Guid> keys)
        {
            // The stored ControlAccount is used only if it is in keys. A null value, or one not in
            // the set, yields ChartOfAccounts.AccountsReceivable. keys must be non-null whenever
            // ControlAccount has a value.
            if (ControlAccount.HasValue && keys.Contains(ControlAccount.Value))
                return ControlAccount.Value;

            return ChartOfAccounts.AccountsReceivable;
        }
    }
}
