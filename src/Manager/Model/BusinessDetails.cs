/*
 * Protobuf-serialized business name, contact text, identifier and a nullable Guid in member 4. Its
 * display text is always the fixed Strings.BusinessDetails value.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

// ReSharper disable InconsistentNaming
namespace Manager.Model
{
    [ProtoContract]
    public sealed class BusinessDetails : Object
    {
        [ProtoMember(1)]
        public string BusinessName;
        [ProtoMember(2)]
        public string BusinessContactInformation;
        [ProtoMember(3)]
        public string BusinessIdentifier;
        [ProtoMember(4)]
        public Guid? Obsolete_Currency;

        public override string ToString()
        {
            return Strings.BusinessDetails;
        }
    }
}
