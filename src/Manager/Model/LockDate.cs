/*
 * Stores an optional lock date as a protobuf record. Its caption is always the localized lock date
 * label.
 */
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class LockDate
        : Object
    {
        [ProtoMember(1)]
        public System.DateTime? Date;
        public override string ToString()
        {
            return Strings.LockDate;
        }
    }
}
