/*
 * Stores the settings for a custom tax report: a report type key, a date range, an accounting
 * basis and a description. All fields are protobuf-serialized, and ToString builds a display label
 * from the date range.
 */
using Manager.Globalization;
using Manager.Model.Enums;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CustomTaxReport : Model.Object
    {
        [ProtoMember(1)] public Guid Type;
        [ProtoMember(2)] public DateTime From;
        [ProtoMember(3)] public DateTime To;
        [ProtoMember(4)] public AccountingBasis AccountingBasis;
        [ProtoMember(5)] public string Description;

        public override string ToString()
        {
            // An empty Key gets the new-report label instead of a date range.
            if (Key == Guid.Empty)
                return Strings.NewReport;
            // Both dates use the current thread culture's short date pattern, so the label changes
            // with culture and drops the time of day.
            return string.Format(Strings.For_the_period_from_XXX_to_XXX, From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), To.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }
    }
}
