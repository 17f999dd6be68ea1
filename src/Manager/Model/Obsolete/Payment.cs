/*
 * protobuf-net contract for a payment with date, credit account, payee, reference, notes and an
 * array of lines, plus a copy method that duplicates the lines.
 */
using ProtoBuf;
using System;
using System.Linq;

namespace Manager.Model.Obsolete
{
    [ProtoContract]
    sealed class Payment : Object
    {
        [ProtoMember(3)]
        public string CreditAccount;
        [ProtoMember(4)]
        public DateTime? Date;
        [ProtoMember(5)]
        public string Notes;
        [ProtoMember(6)]
        public PaymentLine[] Lines;
        [ProtoMember(7)]
        public string To;
        [ProtoMember(8)]
        public string Reference;

        /// <summary>
        /// MemberwiseClone copies the strings and date, which needs no more work as strings are
        /// immutable; only Lines is rebuilt, each line through its own DeepClone. A null Lines
        /// makes Select throw ArgumentNullException, and a null element throws
        /// NullReferenceException.
        /// </summary>
        public Payment DeepClone()
        {
			var clone = (Payment)MemberwiseClone();
			clone.Lines = Lines.Select(x => x.DeepClone()).ToArray();
			return clone;
        }
    }
}
