/*
 * Records a closing balance for a bank account on a date; its caption is always the fixed bank
 * reconciliation text.
 */
using System;
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class BankReconciliationBalance : ModelBase
	{
		[ProtoMember(2)]
		public Guid Account;

		[ProtoMember(3)]
		public DateTime Date;

		[ProtoMember(4)]
		public Decimal ClosingBalance;

		public override string ToString()
		{
			return (Strings.BankReconciliation);
		}
	}
}
