/*
 * Serializable business record whose only field, Name, is also its display text.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Business : Object
    {
        [ProtoMember(1)]
        public string Name;

        public override string ToString()
        {
            return Name;
        }
    }
}
