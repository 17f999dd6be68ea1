/*
 * protobuf-net contract class that adds no members of its own to Object.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete
{
    [ProtoContract]
    sealed class ObsoleteObject : Object
    {
    }
}
