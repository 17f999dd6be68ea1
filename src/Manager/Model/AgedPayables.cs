/*
 * Holds the saved settings of an aged payables report for protobuf storage and builds its caption.
 * A non-blank Description is used as given; otherwise the caption is an "as at" text with a short
 * date in the current culture.
 */
using System;
using System.Threading;
using Manager.Globalization;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class AgedPayables : TreeItem
	{
		[ProtoMember(1)]
		public DateTime Date;

		[ProtoMember(2)]
		public string Description;

		[ProtoMember(3)]
		public SortBy SortBy;

		[ProtoMember(4)]
		public DateType DateType;

		public string GetDescription()
		{
			if (!string.IsNullOrWhiteSpace(this.Description))
			{
				return this.Description;
			}
			var date = this.Date;
			// The Today date type ignores the stored Date, so the caption moves with the current
			// day each time it is built.
			if (this.DateType == DateType.Today)
			{
				date = DateTimeWithTimeZone.Today;
			}
			return string.Format(Strings.As_at_XXX, date.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
		}

		public override string ToString()
		{
			if (this.Key == Guid.Empty)
			{
				return Strings.NewReport;
			}
			return this.GetDescription();
		}
	}
}
