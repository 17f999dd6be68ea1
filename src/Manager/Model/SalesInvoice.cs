/*
 * Protobuf record of a sales invoice: issue date, reference, optional recipient Guid,
 * TransactionLine array, tax and due-date settings, custom fields, withholding tax and rounding
 * options; its type id is Serialization.SalesInvoice.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesInvoice : Object
    {
        [ProtoMember(1)] public DateTime? IssueDate;
        [ProtoMember(2)] public string Reference;
        [ProtoMember(3)] public Guid? To;
        [ProtoMember(4)] public TransactionLine[] Lines;
        [ProtoMember(5)] public bool AmountsIncludeTax;
        [ProtoMember(6)] public decimal ConversionBalance;
        [ProtoMember(7)] public DueDateType DueDateType;
        [ProtoMember(8)] public int? DueDateDays;
        [ProtoMember(9)] public Dictionary<Guid, string> CustomFields;
        [ProtoMember(10)] public string Obsolete_Notes;
        [ProtoMember(11)] public bool WithholdingTax;
        [ProtoMember(12)] public WithholdingTaxType WithholdingTaxType;
        [ProtoMember(13)] public decimal? WithholdingTaxAmount;
        /// <summary>
        /// TdsRate and WithholdingTaxAmount are nullable, so an unset value stays distinct from an
        /// explicit zero.
        /// </summary>
        [ProtoMember(14)] public decimal? TdsRate;
        [ProtoMember(15)] public bool Rounding;
        [ProtoMember(16)] public RoundingMethod RoundingMethod;
    }
}
