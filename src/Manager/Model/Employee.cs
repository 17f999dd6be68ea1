using System;
using System.Collections.Generic;
using Manager.Model;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract()]
    public sealed class Employee : Object
    {
        /// <summary>
        /// The Name
        /// </summary>
        [ProtoMember(1)]
        public string Name;

        /// <summary>
        /// The Address
        /// </summary>
        [ProtoMember(2)]
        public string Address;

        /// <summary>
        /// The Email
        /// </summary>
        [ProtoMember(3)]
        public string Email;

        /// <summary>
        /// The Telephone
        /// </summary>
        [ProtoMember(4)]
        public string Obsolete_Telephone;

        /// <summary>
        /// The Mobile
        /// </summary>
        [ProtoMember(5)]
        public string Obsolete_Mobile;

        /// <summary>
        /// The Notes
        /// </summary>
        [ProtoMember(6)]
        public string Obsolete_Notes = null;


        /// <summary>
        /// The default currency for this employee
        /// </summary>
        [ProtoMember(7)]
        public Guid? Currency = null;

        /// <summary>
        /// The custom fields
        /// </summary>
        [ProtoMember(8)]
        public System.Collections.Generic.Dictionary<System.Guid, string> CustomFields = null;


        /// <summary>
        /// Whether or not this employee is inactive
        /// </summary>
        [ProtoMember(9)]
        public bool Inactive;

        /// <summary>
        /// The opening balance for this employee
        /// </summary>
        [ProtoMember(10)]
        public decimal StartingBalance = decimal.Zero;

        /// <summary>
        /// Whether or not this employee has an opening balance
        /// </summary>
        [ProtoMember(11)]
        public bool Obsolete_HasStartingBalance = false;

        /// <summary>
        /// The type of starting balance for this employee
        /// </summary>
        [ProtoMember(12)]
        public StartingBalanceType StartingBalanceType;

        /// <summary>
        /// The opening balance for this employee
        /// </summary>
        [ProtoMember(13)]
        public decimal Obsolete_StartingBalance = decimal.Zero;


        public override string ToString()
        {
            // A record whose Key is still Guid.Empty shows the localized new-employee label
            // instead of Name.
            if (this.Key == Guid.Empty)
            {
                return Globalization.Strings.NewEmployee;
            }
            return this.Name;
        }

        /// <summary>
        /// Only custom fields are checked here: true when key names a custom field holding
        /// non-whitespace text. A field stored as empty or whitespace counts as absent, and
        /// Currency is never matched.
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
