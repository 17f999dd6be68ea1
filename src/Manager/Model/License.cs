/*
 * Holds only Obsolete_-prefixed fields under protobuf member numbers 1 to 5, with no behaviour
 * beyond the base Object.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class License
        : Object
    {
        [ProtoMember(1)]
        public DateTime Obsolete_Timestamp;
        [ProtoMember(2)]
        public bool Obsolete_IsTrial;
        [ProtoMember(3)]
        public string Obsolete_CustomerToken;
        [ProtoMember(4)]
        public bool Obsolete_IsDelinquent;
        [ProtoMember(5)]
        public DateTime? Obsolete_SuppressDelinquentUntil;
    }
}
