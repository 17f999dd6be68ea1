/*
 * Saves a tracking exception report's date range and description; the caption is built from the
 * range alone and ignores Description.
 */
using System;
using System.Threading;
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class TrackingExceptionReport : TreeItem
	{
		[ProtoMember(1)]
		public DateTime From;

		[ProtoMember(2)]
		public DateTime? To;

		[ProtoMember(3)]
		public string Description;

		public override string ToString()
		{
			if (this.Key == Guid.Empty)
			{
				return (Strings.NewReport);
			}
			// A null To falls back to today, so the caption's end date moves with the current day.
			return string.Format(Strings.For_the_period_from_XXX_to_XXX, this.From.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), (this.To ?? DateTimeWithTimeZone.Today).ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
		}
	}
}
