/*
 * protobuf-net contract for a purchase invoice with issue and due dates, supplier, reference,
 * notes, control account and an array of lines; DeepClone copies it with freshly cloned lines.
 */
using ProtoBuf;
using System;
using System.Linq;

namespace Manager.Model.Obsolete
{
    [ProtoContract]
    sealed class PurchaseInvoice : Object
    {
        [ProtoMember(3)]
        public DateTime? IssueDate;
        [ProtoMember(4)]
        public string Reference;
        [ProtoMember(5)]
        public string From;
        [ProtoMember(6)]
        public PurchaseInvoiceLine[] Lines;
        [ProtoMember(7)]
        public DateTime? DueDate;
        [ProtoMember(8)]
        public string Notes;
        [ProtoMember(9)]
        public string ControlAccount;
        
        /// <summary>
        /// Shallow copy first, then a new Lines array holding each line's own DeepClone, so editing
        /// the clone's lines leaves the original's alone as far as PurchaseInvoiceLine.DeepClone
        /// copies them. A null Lines makes Select throw ArgumentNullException.
        /// </summary>
        public PurchaseInvoice DeepClone()
        {
			var clone = (PurchaseInvoice)MemberwiseClone();
			clone.Lines = Lines.Select(x => x.DeepClone()).ToArray();
			return clone;
        }
    }
}
