/*
 * One-string protobuf record; its type id is Serialization.SalesQuoteDefaultHeading.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete37
{
    [ProtoContract]
    public sealed class SalesQuoteDefaultHeading : Object
    {
        [ProtoMember(1)] public string Value;
    }
}
