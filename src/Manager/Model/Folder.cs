/*
 * Protobuf-serialized folder with a description and custom field values keyed by field Guid. Its
 * label is the new-folder text while Key is empty.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Folder : Model.Object
    {
        [ProtoMember(1)] public string Description;
        [ProtoMember(2)] public System.Collections.Generic.Dictionary<Guid, string> CustomFields;
        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewFolder;
            return Strings.Folder;
        }
    }
}
