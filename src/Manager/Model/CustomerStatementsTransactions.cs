/*
 * Stores settings for a customer statement of transactions over a date range, serialized with
 * protobuf. GetToDate resolves the effective end date.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CustomerStatementsTransactions : Object
    {
        [ProtoMember(1)]
        public DateTime? From;

        //all the way up to a certain date
        [ProtoMember(2)]
        public DateTime? To;

        [ProtoMember(3)]
        public Guid? Theme;

        [ProtoMember(4)]
        public Enums.DateType ToDateType;

        /// <summary>
        /// When ToDateType is Today, the stored To is ignored and today's date is returned.
        /// Otherwise To is used, or today when To is null.
        /// </summary>
        public DateTime GetToDate()
        {
            if (this.ToDateType == Enums.DateType.Today)
                return DateTimeWithTimeZone.Today;
            return this.To ?? DateTimeWithTimeZone.Today;
        }

        public override string ToString()
        {
            return Strings.Edit;
        }
    }
}
