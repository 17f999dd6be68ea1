/*
 * Protobuf-serialized number formatting settings: decimal and group separator strings plus the
 * digit group sizes.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class NumberFormat : Model.Object
    {
        [ProtoMember(1)] public string DecimalSeparator;
        [ProtoMember(2)] public string GroupSeparator;
        [ProtoMember(3)] public int[] GroupSizes;
    }
}
