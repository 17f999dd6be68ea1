/*
 * Stores settings for a supplier statement of unpaid invoices as at one date, serialized with
 * protobuf. GetDate resolves that date.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SupplierStatementsUnpaidInvoices : Object
    {

        //Get unpaid invoices at this date
        [ProtoMember(1)]
        public DateTime? Date;

        [ProtoMember(2)]
        public Guid? Theme;

        [ProtoMember(3)]
        public Enums.DateType DateType;

        /// <summary>
        /// When DateType is Today, any stored Date is ignored. Otherwise Date is used, falling back
        /// to today when it is null.
        /// </summary>
        public DateTime GetDate()
        {
            if (this.DateType == Enums.DateType.Today)
                return DateTimeWithTimeZone.Today;
            return this.Date ?? DateTimeWithTimeZone.Today;
        }

        public override string ToString()
        {
            return Strings.Edit;
        }
    }
}
