/*
 * Holds a billing address string serialized with protobuf.
 */
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CloudEdition : Object
    {
        [ProtoMember(1)]
        public string BillingAddress;
    }

}
