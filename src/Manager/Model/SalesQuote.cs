/*
 * Protobuf record of a quote's tax-inclusive flag, header text, custom fields, notes and rounding
 * choice at tags 1 to 6; its type id is Serialization.SalesQuote.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesQuote : Object
    {
        [ProtoMember(1)] public bool AmountsIncludeTax;
        [ProtoMember(2)] public string DocumentHeader;
        [ProtoMember(3)] public Dictionary<Guid, string> CustomFields;
        [ProtoMember(4)] public string Obsolete_Notes;
        [ProtoMember(5)] public bool Rounding;
        [ProtoMember(6)] public RoundingMethod RoundingMethod;
    }
}
