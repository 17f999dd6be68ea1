/*
 * Protobuf-serialized record with two Obsolete_ strings and custom field values keyed by field
 * Guid, under members 1 to 3.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BillableTimeEntry : Object
    {
        [ProtoMember(1)] public string Obsolete_StaffMember;
        [ProtoMember(2)] public string Obsolete_Category;
        [ProtoMember(3)] public Dictionary<Guid, string> CustomFields;
    }
}
