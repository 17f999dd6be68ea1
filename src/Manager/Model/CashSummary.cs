/*
 * Holds protobuf-serialized cash summary report settings: description, title, footer, an
 * account-codes flag and an array of date periods. The display text is the first period's range in
 * the current culture's short date format, or Strings.CashSummary when no first period exists.
 */
using Manager.Globalization;
using ProtoBuf;
using System;
using System.Threading;

// ReSharper disable InconsistentNaming
namespace Manager.Model
{
    [ProtoContract]
    public sealed class CashSummary : Object
    {
        [ProtoContract]
        public sealed class Period
        {
            [ProtoMember(2)]
            public DateTime From;
            [ProtoMember(3)]
            public DateTime To;
        }

        [ProtoMember(1)]
        public string Description;
        [ProtoMember(2)]
        public Period[] Periods;
        [ProtoMember(3)]
        public string Footer;
        [ProtoMember(4)]
        public bool AccountCodes;
        [ProtoMember(5)]
        public string Title;

        public override string ToString()
        {
            if (Key == Guid.Empty)
                return Strings.NewReport;

            // Only Periods[0] is read, and each test guards the next. A null array, an empty array
            // or a null first entry falls through to the plain title, and Description is not
            // consulted here.
            if (Periods != null && Periods.Length > 0 && Periods[0] != null)
                return string.Format(Strings.For_the_period_from_XXX_to_XXX, Periods[0].From.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), Periods[0].To.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));

            return Strings.CashSummary;
        }
    }
}
