/*
 * Extends Expense with a disbursement status, an optional sales invoice key and an optional
 * write-off date, and always shows the fixed billable expense caption.
 */
using System;
using Manager.Globalization;
using Manager.Model.Enums;
using Manager.Query;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class BillableExpense : Expense
	{
		[ProtoMember(1)]
		public DisbursementStatus Status;

		[ProtoMember(2)]
		public Guid? SalesInvoice;

		[ProtoMember(3)]
		public DateTime? WriteOffDate;

		public override string ToString()
		{
			return Strings.BillableExpense;
		}
	}
}
