/*
 * Protobuf record of a purchase order's tax-inclusive flag and custom-field values keyed by Guid,
 * plus four Obsolete_ fields whose tags 3 to 6 must keep their numbers while stored bytes may hold
 * them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class PurchaseOrder : Object
    {
        [ProtoMember(1)] public bool AmountsIncludeTax;
        [ProtoMember(2)] public Dictionary<Guid, string> CustomFields;
        [ProtoMember(3)] public string Obsolete_AuthorizedBy;
        [ProtoMember(4)] public string Obsolete_DeliveryAddress;
        [ProtoMember(5)] public DateTime? Obsolete_DeliveryDate;
        [ProtoMember(6)] public string Obsolete_DeliveryInstructions;
    }
}
