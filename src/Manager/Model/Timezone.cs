/*
 * Stores a base UTC offset as a protobuf field.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Timezone
        : Object
    {
        [ProtoMember(2)]
        public int BaseUtcOffset;
        [ProtoMember(1)]
        public string Obsolete_Value;
    }
}
