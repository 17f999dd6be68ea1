/*
 * Protobuf record holding one bool; its type id is
 * Serialization.PurchaseOrderAmountsTaxInclusiveDefault.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete37
{
    [ProtoContract]
    public sealed class PurchaseOrderAmountsTaxInclusiveDefault : Object
    {
        [ProtoMember(1)] public bool Value;
    }
}
