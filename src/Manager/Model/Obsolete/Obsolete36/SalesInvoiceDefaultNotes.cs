/*
 * One-string protobuf record; its type id is Serialization.SalesInvoiceDefaultNotes.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete36
{
    [ProtoContract]
    public sealed class SalesInvoiceDefaultNotes : Object
    {
        [ProtoMember(1)] public string Value;
    }
}
