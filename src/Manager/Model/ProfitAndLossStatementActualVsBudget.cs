/*
 * Stores settings for a profit and loss report comparing actual figures with budget amounts per
 * account over a From-To period. It can be narrowed by a tracking code and given a title.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementActualVsBudget : Object
    {

        [ProtoMember(1)]
        public DateTime From;

        [ProtoMember(2)]
        public DateTime To;

        [ProtoMember(3)]
        public BudgetItem[] Items;

        [ProtoMember(4)]
        public Guid? TrackingCode;

        [ProtoMember(5)]
        public string Title;

        /// <summary>
        /// Pairs an account with a budgeted amount, both nullable. As a nested contract it has its
        /// own tag numbering, independent of the outer class.
        /// </summary>
        [ProtoContract]
        public sealed class BudgetItem
        {
            [ProtoMember(1)]
            public Guid? Account;

            [ProtoMember(2)]
            public decimal? Amount;

        }

        public override string ToString()
        {
            if (this.Key == Guid.Empty)
                return Strings.NewReport;
            // The title is not part of this text: the period dates are formatted with the current
            // thread culture's short date pattern.
            return string.Format(Strings.For_the_period_from_XXX_to_XXX, From.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern), To.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }
    }
}
