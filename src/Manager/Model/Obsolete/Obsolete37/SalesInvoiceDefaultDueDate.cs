/*
 * Protobuf record pairing a DueDateType with an optional day count; its type id is
 * Serialization.SalesInvoiceDefaultDueDate.
 */
using ProtoBuf;
using Manager.Model.Enums;

namespace Manager.Model.Obsolete.Obsolete37
{
    [ProtoContract]
    public sealed class SalesInvoiceDefaultDueDate : Object
    {
        [ProtoMember(1)] public DueDateType DueDateType;
        [ProtoMember(2)] public int? DueDateDays;
    }
}
