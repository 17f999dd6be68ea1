/*
 * Stores settings for a named inventory price list, serialized with protobuf, with an optional
 * custom field and filter text. ToString shows the new-report label while Key is empty, otherwise
 * the Name.
 */
using Manager.Globalization;
using Manager.Model.Attributes;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    [Subscription("CustomField", "self.Filter(null);")]
    public sealed class InventoryPriceList : Object
    {
        [ProtoMember(1)]
        public string Name;

        [ProtoMember(2)]
        public bool FilterByCustomField;

        [ProtoMember(3)]
        public Guid? CustomField;

        [ProtoMember(4)]
        public string Filter;

        public override string ToString()
        {
            if (this.Key == Guid.Empty)
                return Strings.NewReport;
            return this.Name;
        }
    }
}
