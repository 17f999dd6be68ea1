/*
 * Holds a subject and body for an email template as protobuf members 1 and 2; ToString gives a
 * localized label, not the subject.
 */
using System;
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract()]
    public sealed class EmailTemplate : Object
    {
        /// <summary>
        /// The Subject
        /// </summary>
        [ProtoMember(1)]
        public string Subject;

        /// <summary>
        /// The Body
        /// </summary>
        [ProtoMember(2)]
        public string Body;

        public override string ToString()
        {
            return Strings.EmailTemplate;
        }
    }
}
