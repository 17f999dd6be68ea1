/*
 * Holds a balance sheet account: its name, optional code and group, starting balance, tax code and
 * control account settings, stored with protobuf. NameWithCode and ToString give the texts used to
 * show it.
 */
using System;
using Manager.Globalization;
using Manager.Model.Enums;
using Manager.Model.Obsolete.Obsolete18;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class BalanceSheetAccount : TreeItem
	{
		[ProtoMember(1)]
		public string Name;

		[ProtoMember(2)]
		public int? Code;

		[ProtoMember(3)]
		public Guid? Group;

		[ProtoMember(5)]
		public Decimal StartingBalance;

		[ProtoMember(6)]
		public StartingBalanceType StartingBalanceType;

		[ProtoMember(8)]
		public Guid? TaxCode;

		[ProtoMember(10)]
		public bool ControlAccount;

		[ProtoMember(11)]
		public ControlAccountType? ControlAccountType;

		/// <summary>
		/// Fields prefixed Obsolete_ keep tags 9, 7, 4, 13 and 15, so older saved data still loads;
		/// new members need other tag numbers.
		/// </summary>
		[ProtoMember(9)]
		public GeneralLedgerAccount Obsolete_GeneralLedgerAccount;

		[ProtoMember(7)]
		public Guid? Obsolete_Currency;

		[ProtoMember(4)]
		public bool Obsolete_HasStartingBalance;

		[ProtoMember(13)]
		public decimal Obsolete_StartingBalance;

		[ProtoMember(15)]
		public bool Obsolete_DoNotReverse;

		public string NameWithCode
		{
			get
			{
				// For example, Code 1100 and Name "Cash" give "1100 - Cash"; a null Code returns
				// the Name alone.
				if (this.Code != null)
				{
					return this.Code + " - " + this.Name;
				}
				return this.Name;
			}
		}

		public override string ToString()
		{
			// An empty Key marks an unsaved account, which shows the new-account caption instead
			// of a name.
			if (this.Key == Guid.Empty)
			{
				return Strings.New_account;
			}
			return this.Name;
		}
	}
}
