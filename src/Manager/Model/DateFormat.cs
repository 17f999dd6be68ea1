/*
 * Protobuf-serialized record holding one custom short date pattern string.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class DateFormat : Model.Object
    {
        [ProtoMember(1)] public string ShortDatePattern;
    }
}
