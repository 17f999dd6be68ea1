/*
 * Protobuf record of a payslip with custom-field values keyed by Guid and a notes string; the
 * three nested contracts declare no members.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Payslip : Object
    {
        [ProtoMember(1)] public Dictionary<Guid, string> CustomFields;
        /// <summary>
        /// Renumbering tag 2 would leave notes already stored under it unread by this class.
        /// </summary>
        [ProtoMember(2)] public string Obsolete_Notes;

        [ProtoContract]
        public sealed class Earned
        {
        }

        [ProtoContract]
        public sealed class Deduction
        {
        }

        [ProtoContract]
        public sealed class Contribution
        {
        }
    }
}
