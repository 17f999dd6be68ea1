/*
 * One-string protobuf record; its type id is Serialization.SalesQuoteDefaultNotes.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete36
{
    [ProtoContract]
    public sealed class SalesQuoteDefaultNotes : Object
    {
        [ProtoMember(1)] public string Value;
    }
}
