/*
 * Protobuf-serialized settings for sales invoice totals grouped by one custom field. The report
 * covers a list of date-range columns, each with its own column name.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesInvoiceTotalsByCustomField : Model.Object
    {
        [ProtoMember(1)] public Period[] Periods;
        [ProtoMember(2)] public string Name;
        [ProtoMember(3)] public Guid? CustomField;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewReport;

            // Only the first period labels the report. With no periods, or a null first entry, the
            // fixed report-type name is used instead.
            if (Periods != null && Periods.Length > 0 && Periods[0] != null)
                return string.Format(Strings.For_the_period_from_XXX_to_XXX, Periods[0].From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), Periods[0].To.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
            return Strings.SalesInvoiceTotalsByCustomField;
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
