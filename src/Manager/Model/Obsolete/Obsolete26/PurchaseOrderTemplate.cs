/*
 * protobuf-net contract with a tax-inclusion flag at tag 1 and a reference number prefix at tag 2.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete26
{
    [ProtoContract]
    public sealed class PurchaseOrderTemplate : Object
    {
        [ProtoMember(1)]
        public bool Obsolete_AmountsIncludeTax;

        [ProtoMember(2)]
        public string ReferenceNumberPrefix;
    }
}
