/*
 * A report period whose From, To and Description are serialized through protobuf member numbers 1
 * to 3, with ToString giving its display title.
 */
using System;

namespace Manager.Model
{
    [ProtoBuf.ProtoContract]
    public sealed partial class WorkInProgressReport : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public DateTime From;

        [ProtoBuf.ProtoMember(2)]
        public DateTime To;

        [ProtoBuf.ProtoMember(3)]
        public string Description;

        public override string ToString()
        {
            // An empty Key gives the new-report text instead of a period.
            if (Key == Guid.Empty)
            {
                return Globalization.Strings.NewReport;
            }
            // Both dates use the current thread's short date pattern, so the time of day is
            // dropped and the format follows the user's culture.
            return string.Format(Globalization.Strings.For_the_period_from_XXX_to_XXX, From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), To.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }
    }
}
