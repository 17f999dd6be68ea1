/*
 * Holds a protobuf-serialized attachment record with file metadata and AES key material. Its only
 * behaviour is Contains, which matches a key against the Object reference.
 */
using Manager.Utilities;

using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Attachment : Object
    {
        [ProtoMember(1)]
        public DateTime Date;
        [ProtoMember(2)]
        public string Name;
        [ProtoMember(3)]
        public string ContentType;
        [ProtoMember(4)]
        public int Size;
        [ProtoMember(6)]
        public Guid? Object;

        [ProtoMember(7)] public byte[] AesKey;
        [ProtoMember(8)] public byte[] AesIV;

        [ProtoMember(5)]
        public string Obsolete_Url;

        [ProtoMember(9)] public Guid Account;

        [ProtoMember(10)] public Guid File;

        [ProtoMember(11)] public bool IsLocal;

        /// <summary>
        /// Comparing a Guid with the nullable Object gives false when Object is null, so an
        /// unlinked attachment contains no key.
        /// </summary>
        public override bool Contains(Guid key) => key == Object;
    }
}
