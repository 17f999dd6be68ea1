using ProtoBuf;
using System;
using Manager.Model.Enums;

namespace Manager.Model
{
    /// <summary>
    /// Money moved from the credit account to the debit account; DebitAmount is what arrives when the two currencies differ.
    /// </summary>
    [ProtoContract]
    public sealed class InterAccountTransfer : Object
    {
        [ProtoMember(1)] public DateTime? Date;
        [ProtoMember(2)] public Guid? CreditAccount;
        [ProtoMember(3)] public Guid? DebitAccount;
        [ProtoMember(4)] public decimal CreditAmount;
        [ProtoMember(5)] public decimal DebitAmount;
        [ProtoMember(6)] public string Description;
        [ProtoMember(7)] public string Reference;
        [ProtoMember(8)] public BankClearStatus CreditClearStatus;
        [ProtoMember(9)] public DateTime? CreditClearDate;
        [ProtoMember(10)] public BankClearStatus DebitClearStatus;
        [ProtoMember(11)] public DateTime? DebitClearDate;
    }
}
