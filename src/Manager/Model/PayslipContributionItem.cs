/*
 * Serializable payslip contribution definition holding a name, a description and optional expense
 * and liability account keys; its display text is the name once saved.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class PayslipContributionItem : Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(2)]
        public String Description;

        [ProtoMember(3)]
        public Guid? ExpenseAccount;

        [ProtoMember(4)]
        public Guid? LiabilityAccount;

        public override String ToString()
        {
            // An empty Key marks an unsaved record, so the localized new-item label replaces Name.
            if (this.Key == Guid.Empty)
            {
                return Strings.NewPayslipItem;
            }

            return this.Name;
        }
    }
}
