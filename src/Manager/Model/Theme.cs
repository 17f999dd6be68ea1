/*
 * Protobuf-serialized named theme holding a template string. ToString returns Name, or the
 * new-theme text while Key is empty.
 */
using ProtoBuf;
using System;
using Manager.Globalization;

namespace Manager.Model
{

    [ProtoContract]
    public sealed class Theme : Model.Object
    {
        [ProtoMember(1)] public string Template;
        [ProtoMember(2)] public string Name;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewTheme;
            return Name;
        }
    }
}
