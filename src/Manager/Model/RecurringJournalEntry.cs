/*
 * Stores a recurring journal entry template for protobuf serialization. It holds narration,
 * transaction lines, currency, theme and custom fields, along with PeriodType, PeriodNumber and
 * NextJournalEntry scheduling values. Contains reports whether the template refers to a given key.
 */
using Manager.Globalization;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class RecurringJournalEntry : Object
    {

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

        [ProtoMember(11)]
        public Enums.Period PeriodType;

        /// <summary>
        /// Nullable, so a period count may be left unset alongside PeriodType.
        /// </summary>
        [ProtoMember(12)]
        public int? PeriodNumber;

        [ProtoMember(13)]
        public DateTime? NextJournalEntry;

        public override string ToString()
        {
            if (this.Key == Guid.Empty)
                return Strings.NewRecurringJournalEntry;
            return Strings.RecurringJournalEntry;
        }

        /// <summary>
        /// Searches the lines first, skipping null ones and deferring to each line's own Contains.
        /// It then checks custom fields, where an entry counts only when its text is non-blank.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (Lines != null)
            {
                foreach (var i in Lines)
                {
                    if (i != null && i.Contains(key))
                        return true;
                }
            }
            if (CustomFields != null && CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(CustomFields[key]))
                return true;
            return false;
        }

    }
}
