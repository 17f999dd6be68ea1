/*
 * Serializable payslip report definition for the range From to an optional To; ToString renders
 * that range in the current culture's short date pattern.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class PayslipSummary : Object
    {
        [ProtoMember(1)]
        public DateTime From;

        [ProtoMember(2)]
        public DateTime? To;

        [ProtoMember(3)]
        public String Description;

        public override String ToString()
        {
            if (this.Key == Guid.Empty)
            {
                return Strings.NewReport;
            }

            // A missing To is shown as today's date, so an open-ended report's label shifts each
            // day.
            return String.Format(Strings.For_the_period_from_XXX_to_XXX,
                    this.From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern),
                    (this.To != null ? this.To.Value : DateTimeWithTimeZone.Today).ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern)
                );
        }
    }
}
