using ProtoBuf;
using System;

namespace Manager.Model
{
    /// <summary>
    /// Credits for purchase invoices. This is used to offset the balance of the purchase invoice during reporting
    /// </summary>
	[ProtoContract]
    public sealed class PurchaseInvoiceCredit : Model.Object
    {
        /// <summary>
        /// Date of the repayment
        /// </summary>
		[ProtoMember(1)]
        public DateTime Date;
        /// <summary>
        /// Purchase invoice being repaid
        /// </summary>
		[ProtoMember(2)]
        public Guid PurchaseInvoice;
        /// <summary>
        /// Amount of the repayment
        /// </summary>
		[ProtoMember(3)]
        public decimal Amount;
        /// <summary>
        /// Description of the repayment
        /// </summary>
		[ProtoMember(4)]
        public string Description;
        /// <summary>
        /// Returns date
        /// </summary>
        /// <returns>Date</returns>
		public override string ToString()
        {
            // Only the date part is shown, formatted with the current culture, so the same credit
            // reads differently per user locale. Two credits on the same day give the same text.
            return Date.ToShortDateString();
        }
    }
}
