/*
 * Protobuf record of a named theme whose definition is kept as text.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class CustomTheme : Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public string Definition;
    }
}
