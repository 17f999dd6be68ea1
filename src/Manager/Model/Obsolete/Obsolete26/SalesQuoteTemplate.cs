/*
 * protobuf-net contract for a sales quote template: title, notes, a tax-inclusion flag and a
 * reference number prefix, at tags 1 to 4 in that order.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete26
{
    [ProtoContract]
    public sealed class SalesQuoteTemplate : Object
    {
        [ProtoMember(1)]
        public string Title;

        [ProtoMember(2)]
        public string Obsolete_Notes;

        [ProtoMember(3)]
        public bool Obsolete_AmountsIncludeTax;

        [ProtoMember(4)]
        public string ReferenceNumberPrefix;
    }
}
