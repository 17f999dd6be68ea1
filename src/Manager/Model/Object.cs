/*
 * Abstract base for stored records: a Guid key, a timestamp, a protobuf deep clone, and no-op
 * reference hooks for subclasses.
 */
using System;

namespace Manager.Model
{
    public abstract class Object
    {
		public Guid Key;
		public long Timestamp;
		public Object DeepClone2()
		{
            var clone = ProtoBuf.Serializer.DeepClone(this);
			// Key has no ProtoMember attribute, so it is copied onto the clone by hand. Timestamp
			// is not.
			clone.Key = Key;
			return clone;
		}
        public virtual bool Replace(Guid oldKey, Guid newKey)
        {
            return false;
        }
        public virtual bool Contains(Guid key)
        {
            return false;
        }
    }
}
