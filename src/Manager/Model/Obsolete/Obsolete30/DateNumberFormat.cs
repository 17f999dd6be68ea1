/*
 * Protobuf record holding a culture string and an ISO 8601 flag.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete30
{
    [ProtoContract]
    public sealed class DateNumberFormat : Object
    {
        [ProtoMember(1)] public string Culture;
        [ProtoMember(2)] public bool ISO8601;
    }
}
