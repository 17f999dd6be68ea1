/*
 * Serializable named subaccount whose display text is its Name, except that a Key of Guid.Empty
 * shows Strings.NewSubaccount.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CapitalSubaccount : Object
    {
        [ProtoMember(1)]
        public string Name;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewSubaccount;

            return Name;
        }
    }
}
