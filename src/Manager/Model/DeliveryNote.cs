/*
 * Protobuf-serialized record of custom field values keyed by Guid, plus an Obsolete_Notes string.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class DeliveryNote : Object
    {
        [ProtoMember(1)] public Dictionary<Guid, string> CustomFields;
        [ProtoMember(2)] public string Obsolete_Notes;
    }
}
