using System;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Stored by ProtoMember number; OpeningBalance and OpeningBalanceType use 4 and 5.
    /// </summary>
    [ProtoContract()]
    public sealed class ExpenseClaimsPayer : Object
    {
        /// <summary>
        /// This account's name
        /// </summary>
        [ProtoMember(1)]
        public string Name;

        /// <summary>
        /// The register's starting balance
        /// </summary>
        [ProtoMember(4)]
        public decimal OpeningBalance;

        /// <summary>
        /// The register's starting balance type
        /// </summary>
        [ProtoMember(5)]
        public StartingBalanceType OpeningBalanceType;

        /// <summary>
        /// Shows the generic localized contact label, not Name.
        /// </summary>
        public override string ToString()
        {
            return Strings.Contact;
        }
    }
}
