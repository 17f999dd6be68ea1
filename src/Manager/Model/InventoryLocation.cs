/*
 * Protobuf-serialized named inventory location. ToString returns Name, or the new-location text
 * while Key is empty.
 */
using ProtoBuf;
using System;
using Manager.Globalization;

namespace Manager.Model
{

    [ProtoContract]
    public sealed class InventoryLocation : Model.Object
    {
        [ProtoMember(1)] public string Name;
        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewInventoryLocation;
            return Name;
        }
    }
}
