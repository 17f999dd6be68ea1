/*
 * Stores a manual journal entry as debit/credit lines and turns it into general ledger
 * transactions through ITransaction. GetTransactions converts each line into a signed,
 * currency-rounded Transaction. If the rounded amounts do not net to zero, it appends one Suspense
 * line that absorbs the difference. Contains and Replace let other code find and re-point
 * references held in the lines or custom fields.
 */
using Manager.Globalization;
using Manager.Query;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class JournalEntry
        : Object, ITransaction
    {
        [ProtoMember(1)]
        public DateTime? Date;
        [ProtoMember(2)]
        public string Reference;
        [ProtoMember(3)]
        public string Narration;
        [ProtoMember(4)]
        public TransactionLine[] Lines;
        [ProtoMember(7)]
        public Dictionary<Guid, string> CustomFields;
        [ProtoMember(8)]
        public Guid? Currency;
        [ProtoMember(9)]
        public bool CustomTheme;
        [ProtoMember(10)]
        public Guid? Theme;
        [ProtoMember(6)]
        public bool Obsolete_IsReversing;
        [ProtoMember(5)]
        public string Obsolete_Notes;
        public override string ToString()
        {
            if (Key == System.Guid.Empty)
                return Strings.NewJournalEntry;
            // A null or empty Reference leaves only the label after Trim.
            return (Strings.Journal_entry + " " + Reference).Trim();
        }
        /// <summary>
        /// Only each line's Item is re-pointed. All matching lines are updated, and true means at
        /// least one changed.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            bool replaced = false;
            if (Lines != null)
            {
                foreach (var line in Lines)
                {
                    if (line != null)
                    {
                        if (line.Item == oldKey)
                        {
                            line.Item = newKey;
                            replaced = true;
                        }
                    }
                }
            }
            return replaced;
        }
        /// <summary>
        /// Each non-null line decides through its own Contains. Custom fields count only with a
        /// non-blank value.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (Lines != null)
            {
                foreach (var line in Lines)
                {
                    if (line != null)
                    {
                        if (line.Contains(key))
                        {
                            return true;
                        }
                    }
                }
            }
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            return false;
        }
        /// <summary>
        /// This is an explicit interface member, so it is reachable only through an ITransaction
        /// reference. It returns an empty array when Date or Lines is missing.
        /// </summary>
        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            // -1 flips the proposed amount's sign on lines that net to a credit.
            var sign = -1;
            if (!Date.HasValue)
                return new Transaction[] { };
            if (Lines == null)
                return new Transaction[] { };
            // Lines without their own description inherit Narration. A blank Narration falls back
            // to the localized journal entry label.
            var narration = !string.IsNullOrWhiteSpace(Narration) ? Narration : Strings.Journal_entry;
            decimal original_currency_balance = 0;
            var lines = new List<Transaction>();
            foreach (var line in Lines)
            {
                if (line != null)
                {
                    var description = !string.IsNullOrWhiteSpace(line.Description) ? line.Description : narration;
                    // Debits count positive and credits negative, and a missing side counts as 0.
                    // Debit 100 alone gives 100, Credit 40 alone gives -40, and both together give
                    // 60.
                    var _amount = (line.Debit ?? 0) - (line.Credit ?? 0);
                    var _proposed = (decimal?)null;
                    if (line.ProposedAccountAmount.HasValue)
                    {
                        _proposed = line.ProposedAccountAmount.Value;
                        // ProposedAccountAmount follows the line's sign, so a proposed 50 on a
                        // line netting -40 becomes -50.
                        if (_amount < 0)
                        {
                            _proposed *= sign;
                        }
                    }
                    // A line without an account posts to Suspense. The amount is rounded for the
                    // entry's Currency before it is stored, so the running balance below sums
                    // rounded values.
                    var entry = new Transaction()
                    {
                        Account = line.Account ?? ChartOfAccounts.Suspense,
                        Date = Date.Value,
                        Reference = Reference,
                        Description = description,
                        Tax = line.TaxCode,
                        Type = TransactionType.JournalEntry,
                        Key = this.Key,
                        Disbursement = line.Disbursement,
                        BillableExpenseCustomer = line.BillableExpenseCustomer,
                        Qty = line.Qty,
                        TransactionAmount = context.Round(_amount, Currency),
                        TransactionCurrency = Currency,
                        TrackingCode = line.TrackingCode,
                        MemberAccount = line.MemberAccount,
                        Invoice = line.Invoice,
                        ProposedAccountAmount = _proposed
                    };
                    // Qty takes the sign of the amount: amount -40 with Qty 3 gives -3, and amount
                    // 100 with Qty -2 gives 2. A zero amount leaves Qty as entered.
                    if (entry.Qty.HasValue)
                    {
                        if (entry.TransactionAmount > 0 && entry.Qty.Value < 0)
                        {
                            entry.Qty *= -1;
                        }
                        if (entry.TransactionAmount < 0 && entry.Qty.Value > 0)
                        {
                            entry.Qty *= -1;
                        }
                    }
                    original_currency_balance += entry.TransactionAmount;
                    lines.Add(entry);
                }
            }
            // An unbalanced entry is closed to Suspense: lines of 100 and -60 leave 40, so a -40
            // Suspense line is added. Its Description is Narration as stored, without the per-line
            // fallback, and it has no tax, tracking or quantity.
            if (original_currency_balance != 0)
            {
                var entry = new Transaction()
                {
                    Account = ChartOfAccounts.Suspense,
                    Date = Date.Value,
                    Type = TransactionType.JournalEntry,
                    Reference = Reference,
                    Description = Narration,
                    Key = this.Key,
                    TransactionCurrency = Currency,
                    TransactionAmount = original_currency_balance * -1
                };
                lines.Add(entry);
            }
            return lines.ToArray();
        }
    }
}
