/*
 * Holds a special account for protobuf serialization: its name, optional currency, control account
 * and tax code, and a starting balance with its type.
 */
using ProtoBuf;
using System;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SpecialAccount : Object
    {
        [ProtoMember(1)] public string Name;
        /// <summary>
        /// Null means the base currency when GeneralLedgerContext works out the account amount of a
        /// posting to this account.
        /// </summary>
        [ProtoMember(2)] public Guid? Currency;
        [ProtoMember(3)] public Guid? ControlAccount;
        [ProtoMember(4)] public Guid? TaxCode;
        [ProtoMember(5)] public decimal StartingBalance;
        [ProtoMember(6)] public StartingBalanceType StartingBalanceType;
        [ProtoMember(7)] public BalanceSheetAccount Obsolete_BalanceSheetAccount;
        [ProtoMember(8)] public bool Obsolete_HasStartingBalance;
        [ProtoMember(9)] public decimal Obsolete_StartingBalance;
    }
}
