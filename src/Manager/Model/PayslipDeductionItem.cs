/*
 * Serializable payslip deduction definition with a name, description and one optional account key;
 * until it has a Key its display text is the new-item label.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class PayslipDeductionItem : Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(2)]
        public String Description;

        [ProtoMember(3)]
        public Guid? Account;

        public override String ToString()
        {
            if (this.Key == Guid.Empty)
            {
                return Strings.NewPayslipItem;
            }

            return this.Name;
        }
    }
}
