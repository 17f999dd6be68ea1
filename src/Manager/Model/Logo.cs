/*
 * Holds business logo bytes together with their content type as a protobuf record. The caption is
 * a fixed localized label, whatever the content.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Logo
        : Object
    {
        [ProtoMember(1)]
        public string ContentType;
        [ProtoMember(3)]
        public byte[] Content;
        [ProtoMember(2)]
        public Guid Obsolete_BlobID;
        public override string ToString()
        {
            return Strings.BusinessLogo;
        }
    }
}
