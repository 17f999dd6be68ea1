/*
 * Holds a general ledger summary's period, description and AccountCodes flag for protobuf
 * serialization, and renders the period as a caption.
 */
using Manager.Globalization;
using ProtoBuf;
using System.Threading;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class GeneralLedgerSummary
        : Object
    {
        [ProtoMember(2)]
        public System.DateTime From;
        [ProtoMember(3)]
        public System.Nullable<System.DateTime> To;
        [ProtoMember(4)]
        public string Description;
        [ProtoMember(6)]
        public bool AccountCodes;
        public override string ToString()
        {
            if (Key == System.Guid.Empty)
                return Strings.NewReport;
            // Both dates are formatted with the current thread culture's short date pattern.
            return string.Format(Strings.For_the_period_from_XXX_to_XXX, From.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), (To ?? DateTimeWithTimeZone.Today).ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }
    }
}
