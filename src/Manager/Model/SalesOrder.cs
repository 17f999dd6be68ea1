/*
 * Protobuf record of custom-field values keyed by Guid plus four Obsolete_ fields at tags 2 to 5;
 * its type id is Serialization.SalesOrder.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesOrder : Object
    {
        [ProtoMember(1)] public Dictionary<Guid, string> CustomFields;
        [ProtoMember(2)] public string Obsolete_AuthorizedBy;
        [ProtoMember(3)] public string Obsolete_DeliveryAddress;
        [ProtoMember(4)] public DateTime? Obsolete_DeliveryDate;
        [ProtoMember(5)] public string Obsolete_DeliveryInstructions;
    }
}
