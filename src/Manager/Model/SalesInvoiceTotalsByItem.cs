/*
 * Protobuf-serialized settings for sales invoice totals per item over a list of named date-range
 * columns.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesInvoiceTotalsByItem : Model.Object
    {
        [ProtoMember(1)] public Period[] Periods;
        [ProtoMember(2)] public string Description;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewReport;

            // With two periods, only the first one's From and To appear in the label, and later
            // periods never affect it. A missing or null first period gives the fixed report name.
            if (Periods != null && Periods.Length > 0 && Periods[0] != null)
                return string.Format(Strings.For_the_period_from_XXX_to_XXX, Periods[0].From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), Periods[0].To.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
            return Strings.SalesInvoiceTotalsByItem;
        }

        [ProtoContract]
        public sealed class Period
        {
            [ProtoMember(1)] public DateTime From;
            [ProtoMember(2)] public DateTime To;
            [ProtoMember(3)] public string ColumnName;
        }
    }
}
