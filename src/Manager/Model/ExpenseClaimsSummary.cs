using ProtoBuf;
using System;
using System.Threading;

namespace Manager.Model
{
    /// <summary>
    /// Expense Claims Summary (this is the structure of the report, not the generated report itself)
    /// </summary>
	[ProtoContract]
	public sealed class ExpenseClaimsSummary : Model.Object
    {
        /// <summary>
        /// From date (inclusive)
        /// </summary>
		[ProtoMember(1)]
        public DateTime From;
        /// <summary>
        /// To date (inclusive)
        /// </summary>
		[ProtoMember(2)]
        public DateTime? To;
        /// <summary>
        /// Report name
        /// </summary>
		[ProtoMember(3)]
        public string Description;
        /// <summary>
        /// A string equivalent of the report, to be used for UI etc
        /// </summary>
        /// <returns>String equivalent of the report</returns>
		public override string ToString()
        {
            // Until Key is set the report shows the "new" label instead of a period.
            if (Key == Guid.Empty)
                return Globalization.Strings.NewReport;
            // A missing To date is treated as open-ended and shown as DateTimeWithTimeZone.Today.
            // Both dates use the current thread's short date pattern.
            return string.Format(Globalization.Strings.For_the_period_from_XXX_to_XXX, From.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), (To ?? DateTimeWithTimeZone.Today).ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }
    }
}
