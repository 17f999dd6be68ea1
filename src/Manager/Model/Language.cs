/*
 * Holds one language value as a protobuf-serialized record.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Language
        : Object
    {
        [ProtoMember(1)]
        public string Value;
    }
}
