/*
 * Holds a depreciation report's date range and description as a protobuf contract, and builds a
 * caption from that range.
 */
using Manager.Globalization;
using ProtoBuf;
using System.Threading;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class DepreciationSchedule
        : Object
    {
        [ProtoMember(1)]
        public System.DateTime From;
        [ProtoMember(2)]
        public System.DateTime To;
        [ProtoMember(3)]
        public string Description;
        public override string ToString()
        {
            // When Key is Guid.Empty the new-report label is returned. Otherwise both dates use
            // the calling thread's current-culture short date pattern, so the caption changes with
            // the culture.
            if (Key == System.Guid.Empty)
                return Strings.NewReport;
            return string.Format(Strings.For_the_period_from_XXX_to_XXX, From.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), To.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }
    }
}
