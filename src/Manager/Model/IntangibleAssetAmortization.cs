/*
 * Records one amortization entry for an intangible asset and posts it to the general ledger.
 * GetTransactions returns a pair of lines that share the entry's key, date, description and
 * tracking code. ToString and Contains give the caption and tell whether the entry refers to a
 * key.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Manager.Globalization;
using Manager.Query;
using static Manager.Query.GeneralLedgerContext;
using ProtoBuf;
using Transaction = Manager.Query.Transaction;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class IntangibleAssetAmortization : ModelBase, ITransaction
	{
		[ProtoMember(1)]
		public Guid IntangibleAsset;

		[ProtoMember(2)]
		public DateTime Date;

		[ProtoMember(3)]
		public Decimal Amount;

		[ProtoMember(4)]
		public string Description;

		[ProtoMember(5)]
		public Dictionary<Guid, string> CustomFields;

		[ProtoMember(6)]
		public Guid? TrackingCode;

		/// <summary>
		/// An empty key gives the new-entry caption; saved entries show their date in the current
		/// culture's short date pattern.
		/// </summary>
		public override string ToString()
		{
			if (this.Key == Guid.Empty)
			{
				return Strings.NewAmortizationEntry;
			}
			return this.Date.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);
		}

		/// <summary>
		/// Only the asset link counts as a reference; custom field values and the tracking code are
		/// not checked.
		/// </summary>
		public override bool Contains(Guid key)
		{
			return this.IntangibleAsset == key;
		}

		Transaction[] ITransaction.GetTransactions(Context context)
		{
			// The two lines cancel each other. An Amount of 500 posts +500 to the amortization
			// account and -500 to accumulated amortization, so the pair sums to zero. Only the
			// second line carries the asset key. The context argument is not read.
			return new[]
			{
				new Transaction
				{
					Account = ChartOfAccounts.IntangibleAssetsAmortization, 
					Description = this.Description, 
                    TransactionAmount = this.Amount,
					Date = Date,
					Key = this.Key,
					TrackingCode = this.TrackingCode,
					Type = TransactionType.IntangibleAssetAmortization
				}, 
				new Transaction
				{
					Account = ChartOfAccounts.IntangibleAssetsAccumulatedAmortization, 
					AmortizedIntangibleAsset = this.IntangibleAsset, 
					Description = this.Description, 
                    TransactionAmount = this.Amount * -1,
					Date = Date,
					Key = this.Key,
					TrackingCode = this.TrackingCode,
					Type = TransactionType.IntangibleAssetAmortization
				}
			};
		}
	}
}
