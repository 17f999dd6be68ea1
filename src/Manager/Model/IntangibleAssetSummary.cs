/*
 * Stores settings for an intangible asset summary report covering a From-To period, with an
 * optional description, serialized with protobuf.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class IntangibleAssetSummary : Object
    {

        [ProtoMember(1)]
        public DateTime From;

        [ProtoMember(2)]
        public DateTime To;

        [ProtoMember(3)]
        public string Description;

        public override string ToString()
        {
            if (this.Key == Guid.Empty)
                return Strings.NewReport;
            // Both dates use the current thread culture's short date pattern, so the same report
            // shows differently under different cultures.
            return string.Format(Strings.For_the_period_from_XXX_to_XXX, From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), To.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }
    }
}
