/*
 * protobuf-net contract for a contact's name and details, each field read and written under the
 * tag in its ProtoMember attribute; this class declares nothing for tags 1, 3, 4 or 7.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete
{
    [ProtoContract]
    sealed class Contact : Object
    {
        [ProtoMember(2)]
        public string Name;
        [ProtoMember(5)]
        public string Email;
        [ProtoMember(6)]
        public string Address;
        [ProtoMember(8)]
        public string Telephone;
        [ProtoMember(9)]
        public string Fax;
        [ProtoMember(10)]
        public string Mobile;
        [ProtoMember(11)]
        public string Notes;
        [ProtoMember(12)]
        public string Group;
    }
}
