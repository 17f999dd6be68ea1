/*
 * Protobuf-serialized record of a summary, a CreditNoteType and withholding tax settings. The
 * amount and rate are nullable, so either can be left unset.
 */
using ProtoBuf;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CreditNote : Object
    {
        [ProtoMember(1)] public string Summary;
        [ProtoMember(2)] public CreditNoteType Type;
        [ProtoMember(3)] public bool WithholdingTax;
        [ProtoMember(4)] public WithholdingTaxType WithholdingTaxType;
        [ProtoMember(5)] public decimal? WithholdingTaxAmount;
        [ProtoMember(6)] public decimal? WithholdingTaxRate;
    }
}
