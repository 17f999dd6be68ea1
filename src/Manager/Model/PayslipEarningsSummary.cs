/*
 * Protobuf-serialized settings for a payslip earnings summary over a date range whose end can be
 * left open.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class PayslipEarningsSummary : Model.Object
    {
        [ProtoMember(1)]
        public DateTime From;
        [ProtoMember(2)]
        public DateTime? To;
        [ProtoMember(3)]
        public String Description;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewReport;
            // A null To is shown as today's date from DateTimeWithTimeZone, so an open-ended
            // summary reads as ending today. Both dates use the thread culture's short pattern.
            return string.Format(Strings.For_the_period_from_XXX_to_XXX, From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), (To ?? DateTimeWithTimeZone.Today).ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }
    }
}
