using ProtoBuf;
using System;

namespace Manager.Model
{
    /// <summary>
    /// Credits for sales invoices. This is used to offset the balance of the sales invoices during reporting
    /// </summary>
	[ProtoContract]
	public sealed class SalesInvoiceCredit : Model.Object
	{
        /// <summary>
        /// Date of the repayment
        /// </summary>
		[ProtoMember(1)]
		public DateTime Date;
        /// <summary>
        /// Sales invoice being repaid
        /// </summary>
		[ProtoMember(2)]
		public Guid SalesInvoice;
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
	}
}
