/*
 * One-bool protobuf record; its type id is Serialization.SalesInvoiceAmountsTaxInclusiveDefault.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete37
{
    [ProtoContract]
    public sealed class SalesInvoiceAmountsTaxInclusiveDefault : Object
    {
        [ProtoMember(1)] public bool Value;
    }
}
