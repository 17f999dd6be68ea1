/*
 * Holds an active flag for a built-in theme. ToString always returns the localized theme label.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class InBuiltTheme : Object
    {
        [ProtoMember(1)]
        public bool Active;

        public override string ToString()
        {
            return Strings.Theme;
        }
    }
}
