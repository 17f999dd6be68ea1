using System;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Serialized with protobuf-net, which matches members by their ProtoMember numbers rather than
    /// names, so an existing number must not be changed or given to another member.
    /// </summary>
    [ProtoContract()]
    public sealed class Email : Object
    {
        /// <summary>
        /// The sender of the message
        /// </summary>
        [ProtoMember(1)]
        public string From;

        /// <summary>
        /// The Recipients of the message
        /// </summary>
        [ProtoMember(2)]
        public string[] To;

        /// <summary>
        /// The Subject
        /// </summary>
        [ProtoMember(3)]
        public string Subject;

        /// <summary>
        /// The Body
        /// </summary>
        [ProtoMember(4)]
        public string Body;

        /// <summary>
        /// The Date
        /// </summary>
        [ProtoMember(5)]
        public DateTime Date;

        /// <summary>
        /// Date viewed by request if track email read is enabled
        /// </summary>
        [ProtoMember(6)]
        public DateTime? Obsolete_Viewed = null;

        /// <summary>
        /// The Attachment File
        /// </summary>
        [ProtoMember(8)]
        public string Obsolete_Attachment = null;

        public override string ToString()
        {
            // Returns Subject as is, so the display text is null when no subject is set.
            return this.Subject;
        }
    }
}
