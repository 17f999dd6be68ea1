/*
 * Turns an expense claim into general ledger transactions. GetTransactions posts each non-null
 * line as a cash transaction and then adds one balancing entry against the payer account, so the
 * posted amounts net to zero. Replace and Contains let other code find and rewire references to
 * items, accounts, locations and custom fields held by the claim. The fields named Obsolete_ stay
 * in the protobuf contract but are not read by any logic here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Globalization;
using Manager.Model.Master;
using Manager.Query;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract()]
    public sealed class ExpenseClaim : Object, ITransaction
    {
        /// <summary>
        /// The date of this expense claim
        /// </summary>
        [ProtoMember(1)]
        public DateTime? Date = null;

        /// <summary>
        /// The account the cash expense is being charged to
        /// </summary>
        [ProtoMember(2)]
        public Guid? Obsolete_CreditAccount = null;

        /// <summary>
        /// The description
        /// </summary>
        [ProtoMember(3)]
        public string Description;

        /// <summary>
        /// The Lines
        /// </summary>
        [ProtoMember(4)]
        public TransactionLine[] Lines;

        /// <summary>
        /// The reference
        /// </summary>
        [ProtoMember(5)]
        public string Reference;

        /// <summary>
        /// The Payor
        /// </summary>
        [ProtoMember(6)]
        public string Obsolete_Payor;

        /// <summary>
        /// The Payee
        /// </summary>
        [ProtoMember(7)]
        public string Payee;

        /// <summary>
        /// The custom fields
        /// </summary>
        [ProtoMember(8)]
        public System.Collections.Generic.Dictionary<System.Guid, string> CustomFields = null;

        /// <summary>
        /// The Account the expenses were paid from
        /// </summary>
        [ProtoMember(9)]
        public Guid? ExpenseClaimPayer;


        /// <summary>
        /// The expense claim currency
        /// </summary>
        [ProtoMember(10)]
        public Guid? Currency = null;


        /// <summary>
        /// The lines of this transaction
        /// </summary>
        [ProtoMember(11)]
        public TransactionLine[] Obsolete_Lines = null;

        /// <summary>
        /// The Inventory Location being charged, if this is an inventory transaction
        /// </summary>
        [ProtoMember(12)]
        public Guid? InventoryLocation = null;

        /// <summary>
        /// If true use custom theme
        /// </summary>
        [ProtoMember(13)]
        public bool CustomTheme;

        /// <summary>
        /// The custom theme
        /// </summary>
        [ProtoMember(14)]
        public Guid? Theme;

        public override string ToString()
        {
            if (this.Key == Guid.Empty)
            {
                return Strings.NewExpenseClaim;
            }
            return Strings.ExpenseClaim;
        }

        /// <summary>
        /// Rewrites every line whose Item equals oldKey to newKey and returns true if at least one
        /// line changed, so the caller knows to save; payer, location and custom fields are left
        /// alone.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            var save = false;
            if (this.Lines != null)
            {
                foreach (var l in this.Lines)
                {
                    if (l != null && l.Item == oldKey)
                    {
                        l.Item = newKey;
                        save = true;
                    }
                }
            }
            return save;
        }

        /// <summary>
        /// Reports whether the claim refers to key through its payer, inventory location, any
        /// non-null line, or a custom field with a non-blank value; a null payer or location never
        /// matches.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (this.ExpenseClaimPayer == key)
            {
                return true;
            }
            if (this.InventoryLocation == key)
            {
                return true;
            }
            if (this.Lines != null)
            {
                foreach (var l in this.Lines)
                {
                    if (l != null && l.Contains(key))
                    {
                        return true;
                    }
                }
            }
            if (this.CustomFields != null && this.CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(this.CustomFields[key]))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when the claim has no date or no lines array, so nothing posts. Otherwise
        /// yields one transaction per posted line plus a final balancing entry; an empty array
        /// yields only that entry, with a zero amount.
        /// </summary>
        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            if (!this.Date.HasValue)
            {
                return null;
            }
            if (this.Lines == null)
            {
                return null;
            }

            var transactions = new List<Transaction>();
            // Running sum of the rounded line amounts, negated later for the balancing entry.
            decimal total = default(decimal);

            foreach (var l in this.Lines.Where(x => x != null))
            {
                // A blank line description falls back to the claim's own description.
                var desc = !string.IsNullOrWhiteSpace(l.Description) ? l.Description : this.Description;

                var amount = l.Amount;

                // With Qty set, Amount acts as a unit price: amount 12.50 with Qty 4 becomes 50.
                if (l.Qty.HasValue)
                {
                    amount *= l.Qty.Value;
                }

                // Rounding before adding to total keeps the balancing entry equal to the sum of
                // what the lines actually post, so the entries still net to zero.
                amount = context.Round(amount, this.Currency);

                total += amount;

                // Only lines with a zero amount are skipped, so total is unaffected. A zero-amount
                // line with a non-zero Qty, say Qty 2, still posts and carries its quantity.
                if (amount == decimal.Zero && (l.Qty ?? decimal.Zero) == decimal.Zero)
                {
                    continue;
                }

                // A line without an account goes to Suspense, but an item on the line overrides
                // either with the purchase account the context returns for that item.
                var account = l.Account ?? ChartOfAccounts.Suspense;

                if (l.Item.HasValue)
                {
                    account = context.GetPurchaseAccountFromItem(l.Item.Value);
                }

                transactions.Add(new Transaction()
                {
                    Key = this.Key,
                    Description = desc,
                    Reference = this.Reference,
                    Contact = this.Payee,
                    Type = TransactionType.ExpenseClaim,
                    Date = this.Date.Value,
                    Account = account,
                    Invoice = l.Invoice,
                    BillableExpenseCustomer = l.BillableExpenseCustomer,
                    Tax = l.TaxCode,
                    Qty = l.Qty,
                    MemberAccount = l.MemberAccount,
                    TrackingCode = l.TrackingCode,
                    Disbursement = l.Disbursement,
                    IsCashTransaction = true,
                    TransactionCurrency = this.Currency,
                    TransactionAmount = amount,
                    InventoryLocation = this.InventoryLocation,
                    ProposedAccountAmount = l.ProposedAccountAmount
                });
            }

            // Balancing entry: with lines posting 50 and 5, total is 55 and this entry carries -55
            // against the payer (Suspense if unset), with the ExpenseClaims capital member
            // account.
            transactions.Add(new Transaction()
            {
                Key = this.Key,
                Description = this.Description,
                Reference = this.Reference,
                Contact = this.Payee,
                Type = TransactionType.ExpenseClaim,
                Account = this.ExpenseClaimPayer ?? ChartOfAccounts.Suspense,
                MemberAccount = CapitalAccounts.ExpenseClaims,
                Date = this.Date.Value,
                TransactionAmount = total * decimal.MinusOne,
                IsCashTransaction = true,
                TransactionCurrency = this.Currency
            });

            return transactions.ToArray();
        }
    }
}
