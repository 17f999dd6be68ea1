/*
 * Holds the protobuf-serialized settings of an aged receivables report and builds its display
 * text. A non-blank Description is used as is; otherwise the text is an as-at date in the current
 * culture's short date pattern.
 */
using Manager.Globalization;
using Manager.Model.Enums;
using ProtoBuf;
using System;
using System.Threading;

// ReSharper disable InconsistentNaming
namespace Manager.Model
{
    [ProtoContract]
    public sealed class AgedReceivables : Object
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
            if (!string.IsNullOrWhiteSpace(Description))
                return Description;

            var date = Date;

            // When DateType is Today, the stored Date is ignored and the current day from
            // DateTimeWithTimeZone is shown instead.
            if (DateType == DateType.Today)
                date = DateTimeWithTimeZone.Today;

            return string.Format(Strings.As_at_XXX, date.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }

        public override string ToString()
        {
            // A Key of Guid.Empty returns Strings.NewReport before any description is built.
            if (Key == Guid.Empty)
                return Strings.NewReport;

            return GetDescription();
        }
    }
}
