/*
 * Protobuf-serialized settings for sales invoice totals per customer, reported across one or more
 * date-range columns, each with its own name.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesInvoiceTotalsByCustomer : Model.Object
    {
        [ProtoMember(1)] public Period[] Periods;
        [ProtoMember(2)] public string Description;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewReport;

            // The label comes from Periods[0] only, formatted with the thread culture's short date
            // pattern. An empty or null array, or a null first entry, falls back to the report
            // name.
            if (Periods != null && Periods.Length > 0 && Periods[0] != null)
                return string.Format(Strings.For_the_period_from_XXX_to_XXX, Periods[0].From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), Periods[0].To.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
            return Strings.SalesInvoiceTotalsByCustomer;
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
