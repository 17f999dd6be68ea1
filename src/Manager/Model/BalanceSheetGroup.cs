/*
 * Stores a balance sheet group's name, optional code and optional Group key; an empty key shows
 * the new-group caption.
 */
using System;
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class BalanceSheetGroup : TreeItem
	{
		[ProtoMember(1)]
		public string Name;

		[ProtoMember(2)]
		public int? Code;

		[ProtoMember(3)]
		public Guid? Group;

		public override string ToString()
		{
			if (this.Key == Guid.Empty)
			{
				return Strings.NewGroup;
			}
			return this.Name;
		}
	}
}
