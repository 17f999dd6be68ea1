/*
 * Protobuf record of a named tax code with a decimal VAT rate and an optional flat rate.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete29
{
    [ProtoContract]
    public sealed class CountryUnitedKingdomVatFlatRateTaxCode : Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public decimal VatRate;
        [ProtoMember(3)] public decimal? FlatRate;
    }
}
