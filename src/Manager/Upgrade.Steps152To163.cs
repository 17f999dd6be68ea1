/*
 * Holds one migration step per data version from 152 to 163. Each step takes the whole array of
 * stored objects and changes matching ones in place or builds replacements, then returns the
 * objects it touched or created. Steps 156 and 163 return null instead of a list. Most steps only
 * read fields with an Obsolete_ prefix and copy them into their current form. Upgrade160 is the
 * one step whose result depends on processing order: a set of disbursement ids is shared across
 * every transaction type it walks.
 */
namespace Manager
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Manager.Model;
    using Manager.Model.Enums;
    using Object = Manager.Model.Object;

    internal static partial class Upgrade
    {
        private static IEnumerable<Object> Upgrade152(Object[] objects)
        {
            List<Object> instances = new List<Object>();

            // Keeps entries that have either old value, so the same entry can pass both of the
            // blocks below and be added to the result twice.
            BillableTimeEntry[] entries = objects
                                        .OfType<BillableTimeEntry>()
                                        .Where(x => !string.IsNullOrWhiteSpace(x.Obsolete_StaffMember) || !string.IsNullOrWhiteSpace(x.Obsolete_Category))
                                        .ToArray();
            if (entries.Any(x => !string.IsNullOrWhiteSpace(x.Obsolete_StaffMember)))
            {
                // The dropdown text is the distinct non-blank staff names sorted and joined by
                // newlines, so "Bob", "Ann", "Bob" gives "Ann\nBob". Distinct is case-sensitive,
                // so "ann" and "Ann" both stay.
                var dropdown = string.Join("\n", entries.Where(x => !string.IsNullOrWhiteSpace(x.Obsolete_StaffMember)).Select(x => x.Obsolete_StaffMember).Distinct().OrderBy(x => x).Select(x => x).ToArray());
                // A fresh key is made for each run, so the Add below cannot clash with an entry's
                // existing custom field keys.
                CustomField cFLine = new CustomField { Key = Guid.NewGuid(), DisplayOnList = true, Name = "Staff member", FieldSize = CustomFieldSize.Medium, FieldType = CustomFieldStyle.DropdownList, Type = Serialization.BillableTimeEntry, DropdownValues = dropdown };
                instances.Add(cFLine);

                foreach (var entry in entries.Where(x => !string.IsNullOrWhiteSpace(x.Obsolete_StaffMember)).ToArray())
                {
                    // Entries with no custom field values yet get an empty dictionary, because Add
                    // on a null dictionary would throw.
                    if (entry.CustomFields == null)
                    {
                        entry.CustomFields = new Dictionary<Guid, string>();
                    }

                    entry.CustomFields.Add(cFLine.Key, entry.Obsolete_StaffMember);
                    instances.Add(entry);
                }
            }

            if (entries.Any(x => !string.IsNullOrWhiteSpace(x.Obsolete_Category)))
            {
                // The dropdown is built the same way as the staff member list above, but from the
                // old category text.
                var dropdown = string.Join("\n", entries.Where(x => !string.IsNullOrWhiteSpace(x.Obsolete_Category)).Select(x => x.Obsolete_Category).Distinct().OrderBy(x => x).Select(x => x).ToArray());
                CustomField cFLine = new CustomField { Key = Guid.NewGuid(), DisplayOnList = true, Name = "Category", FieldSize = CustomFieldSize.Medium, FieldType = CustomFieldStyle.DropdownList, Type = Serialization.BillableTimeEntry, DropdownValues = dropdown };
                instances.Add(cFLine);

                foreach (var entry in entries.Where(x => !string.IsNullOrWhiteSpace(x.Obsolete_Category)).ToArray())
                {
                    if (entry.CustomFields == null)
                    {
                        entry.CustomFields = new Dictionary<Guid, string>();
                    }

                    entry.CustomFields.Add(cFLine.Key, entry.Obsolete_Category);
                    instances.Add(entry);
                }
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade153(Object[] objects)
        {
            List<Object> instances = new List<Object>();

            // Only cash accounts whose old type is CashAtBank get the bank flag; all other
            // accounts are left out of the result.
            foreach (var account in objects.OfType<BankAccount>().Where(x => x.Obsolete_Type == CashAccountType.CashAtBank).ToArray())
            {
                account.Obsolete_IsBankAccount = true;
                instances.Add(account);
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade154(Object[] objects)
        {
            List<Object> instances = new List<Object>();

            // Find the base currency
            var baseCurrency = objects
                .OfType<BaseCurrency>()
                .SingleOrDefault(x => x.Key == Serialization.BaseCurrency);

            // Without a base currency there is nothing to compare against, so the step returns an
            // empty list.
            if (baseCurrency != null && baseCurrency.Currency != null)
            {
                foreach (var account in objects.OfType<BalanceSheetAccount>().ToArray())
                {
                    // Control accounts are skipped. So are accounts with no currency of their own,
                    // or one equal to the base currency. Any other account gets a SpecialAccount
                    // with the same Key that carries its name, tax code and starting balance. The
                    // original BalanceSheetAccount is referenced but neither changed nor returned.
                    if (!account.ControlAccount && account.Obsolete_Currency != null && account.Obsolete_Currency.Value != baseCurrency.Currency.Value)
                    {
                        SpecialAccount acc = new SpecialAccount
                        {
                            Key = account.Key,
                            Obsolete_BalanceSheetAccount = account,
                            Currency = account.Obsolete_Currency.Value,
#pragma warning disable CS0618 // Type or member is obsolete
                            Obsolete_HasStartingBalance = account.Obsolete_HasStartingBalance,
#pragma warning restore CS0618 // Type or member is obsolete
                            Name = account.Name,
                            TaxCode = account.TaxCode,

                            StartingBalance = account.StartingBalance,
                            StartingBalanceType = account.StartingBalanceType,
                        };
                        instances.Add(acc);
                    }
                }
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade155(Object[] objects)
        {
            List<Object> instances = new List<Object>();

            // Every existing tax code is switched to a custom multi-rate code, whatever its
            // earlier setting was.
            foreach (var tax in objects.OfType<TaxCode>().ToArray())
            {
                tax.TaxRate = Manager.Model.Enums.TaxRate.CustomRate;
                tax.TaxRateType = TaxRateType.MultiRate;
                instances.Add(tax);
            }

            // Each old UK flat-rate VAT code becomes a plain TaxCode with the same Key, so the new
            // object takes its place. It is single-rate, with the VAT rate copied into Rate and
            // the flat rate into FlatRate.
            foreach (var tax in objects.OfType<Manager.Model.Obsolete.Obsolete29.CountryUnitedKingdomVatFlatRateTaxCode>().ToArray())
            {
                instances.Add(
                    new TaxCode
                    {
                        Key = tax.Key,
                        Name = tax.Name,
                        TaxRate = Manager.Model.Enums.TaxRate.CustomRate,
                        TaxRateType = TaxRateType.SingleRate,
                        HasFlatRate = true,
                        Rate = tax.VatRate,
                        FlatRate = tax.FlatRate,
                    });
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade156(Object[] objects)
        {
            return null;
        }

        private static IEnumerable<Object> Upgrade157(Object[] objects)
        {
            List<Object> instances = new List<Object>();

            // Only custom-rate codes that have at least one non-null component with a non-zero
            // rate are selected and marked as multi-rate.
            foreach (var tax in objects.OfType<TaxCode>().Where(x => x.TaxRate == Model.Enums.TaxRate.CustomRate && x.Components != null && x.Components.Any(y => y != null && y.Rate != decimal.Zero)).ToArray())
            {
                tax.TaxRate = Manager.Model.Enums.TaxRate.CustomRate;
                tax.TaxRateType = TaxRateType.MultiRate;
                instances.Add(tax);
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade158(Object[] objects)
        {
            List<Object> instances = new List<Object>();
            // The old combined date and number settings are looked up under one fixed key; when
            // they are absent the step returns an empty list.
            var oldFormat = objects.OfType<Model.Obsolete.Obsolete30.DateNumberFormat>().SingleOrDefault(x => x.Key == new Guid("beee8855-c7e8-4568-8c10-9146972c2ce3"));
            if (oldFormat != null)
            {
                try
                {
                    // A culture name the runtime does not accept makes this constructor throw
                    // before anything is added. The catch below then leaves the result empty.
                    CultureInfo culture = new CultureInfo(oldFormat.Culture);
                    // The decimal separator, group separator and group sizes are all taken from
                    // the culture; with "en-US" they would be ".", "," and {3}.
                    instances.Add(new NumberFormat
                    {
                        Key = Serialization.NumberFormat,
                        DecimalSeparator = culture.NumberFormat.NumberDecimalSeparator,
                        GroupSeparator = culture.NumberFormat.NumberGroupSeparator,
                        GroupSizes = culture.NumberFormat.NumberGroupSizes
                    });

                    // The ISO 8601 flag overrides the culture's short date pattern with the fixed
                    // year-month-day pattern.
                    if (oldFormat.ISO8601)
                    {
                        instances.Add(new DateFormat { Key = Serialization.DateFormat, ShortDatePattern = "yyyy-MM-dd" });
                    }
                    else
                    {
                        instances.Add(new DateFormat { Key = Serialization.DateFormat, ShortDatePattern = culture.DateTimeFormat.ShortDatePattern });
                    }
                }
                catch
                {
                    // Do nothing
                }
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade159(Object[] objects)
        {
            List<Object> instances = new List<Object>();

            // Withholding is turned on only where the old settings hold a value: an amount for the
            // amount type, a rate for the rate type.
            foreach (var invoice in objects.OfType<SalesInvoice>().Where(x => x.WithholdingTaxType == WithholdingTaxType.Amount && x.WithholdingTaxAmount != null).ToArray())
            {
                invoice.WithholdingTax = true;
                instances.Add(invoice);
            }

            // For sales invoices the rate case tests TdsRate. For credit notes it tests
            // WithholdingTaxRate.
            foreach (var invoice in objects.OfType<SalesInvoice>().Where(x => x.WithholdingTaxType == WithholdingTaxType.Rate && x.TdsRate != null).ToArray())
            {
                invoice.WithholdingTax = true;
                instances.Add(invoice);
            }

            foreach (var invoice in objects.OfType<CreditNote>().Where(x => x.WithholdingTaxType == WithholdingTaxType.Amount && x.WithholdingTaxAmount != null).ToArray())
            {
                invoice.WithholdingTax = true;
                instances.Add(invoice);
            }

            foreach (var invoice in objects.OfType<CreditNote>().Where(x => x.WithholdingTaxType == WithholdingTaxType.Rate && x.WithholdingTaxRate != null).ToArray())
            {
                invoice.WithholdingTax = true;
                instances.Add(invoice);
            }

            // Rounding is turned on wherever a rounding method other than None was stored. An
            // invoice that also has withholding is added to the result a second time.
            foreach (var invoice in objects.OfType<SalesInvoice>().Where(x => x.RoundingMethod != RoundingMethod.None).ToArray())
            {
                invoice.Rounding = true;
                instances.Add(invoice);
            }

            foreach (var quote in objects.OfType<SalesQuote>().Where(x => x.RoundingMethod != RoundingMethod.None).ToArray())
            {
                quote.Rounding = true;
                instances.Add(quote);
            }

            foreach (var template in objects.OfType<RecurringSalesInvoice>().Where(x => x.RoundingMethod != RoundingMethod.None).ToArray())
            {
                template.Rounding = true;
                instances.Add(template);
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade160(Object[] objects)
        {
            // The set is shared by every call of the delegate below. An id seen on any earlier
            // line, in any transaction type, counts as a duplicate.
            HashSet<Guid> guids = new HashSet<Guid>();
            Func<TransactionLine[], bool> LookAtTransactions = delegate (TransactionLine[] lines)
            {
                bool modified = false;
                if (lines != null)
                {
                    foreach (var line in lines)
                    {
                        // Only lines posted to the billable expenses asset account that carry a
                        // disbursement id are checked.
                        if (line != null && line.Account != null && line.Account.Value == ChartOfAccounts.BillableExpensesAssetAccount && line.Disbursement != null)
                        {
                            // A repeated id is moved into Obsolete_Disbursement and the line gets
                            // a new random id. For example, two lines with id G: the first keeps
                            // G, and the second gets a new id with G kept as its old value.
                            if (guids.Contains(line.Disbursement.Value))
                            {
                                modified = true;
#pragma warning disable CS0618 // Type or member is obsolete
                                line.Obsolete_Disbursement = line.Disbursement;
#pragma warning restore CS0618 // Type or member is obsolete
                                line.Disbursement = Guid.NewGuid();
                            }
                            else
                            {
                                guids.Add(line.Disbursement.Value);
                            }
                        }
                    }
                }
                // True only when at least one line was reassigned, so transactions without
                // duplicates stay out of the result.
                return modified;
            };
            List<Object> instances = new List<Object>();
            // The order of these loops, and the date order within each, decides which line keeps
            // an id. Payments come first, then receipts, expense claims, purchase invoices by
            // issue date, and journal entries.
            foreach (var transaction in objects.OfType<Model.Obsolete.Obsolete33.Payment>().OrderBy(x => x.Date).ToArray())
            {
                if (LookAtTransactions.Invoke(transaction.Lines))
                {
                    instances.Add(transaction);
                }
            }

            foreach (var transaction in objects.OfType<Model.Obsolete.Obsolete33.Receipt>().OrderBy(x => x.Date).ToArray())
            {
                if (LookAtTransactions.Invoke(transaction.Lines))
                {
                    instances.Add(transaction);
                }
            }

            foreach (var transaction in objects.OfType<ExpenseClaim>().OrderBy(x => x.Date).ToArray())
            {
                if (LookAtTransactions.Invoke(transaction.Lines))
                {
                    instances.Add(transaction);
                }
            }

            // Purchase invoices are ordered by IssueDate, while the other types use Date.
            foreach (var transaction in objects.OfType<PurchaseInvoice>().OrderBy(x => x.IssueDate).ToArray())
            {
                if (LookAtTransactions.Invoke(transaction.Lines))
                {
                    instances.Add(transaction);
                }
            }

            foreach (var transaction in objects.OfType<JournalEntry>().OrderBy(x => x.Date).ToArray())
            {
                if (LookAtTransactions.Invoke(transaction.Lines))
                {
                    instances.Add(transaction);
                }
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade161(Object[] objects)
        {
            List<Object> instances = new List<Object>();
            var tz = objects.OfType<Timezone>().SingleOrDefault(x => x.Key == Serialization.Timezone);
            // Only the stored timezone object with a non-blank old id is converted.
            if (tz != null && !string.IsNullOrWhiteSpace(tz.Obsolete_Value))
            {
                TimeZoneInfo info = TimeZoneInfo.FindSystemTimeZoneById(tz.Obsolete_Value);
                if (info != null)
                {
                    // The offset is stored in whole minutes, so a base offset of +05:30 becomes
                    // 330 and -08:00 becomes -480. Any fraction of a minute is dropped by the
                    // cast.
                    tz.BaseUtcOffset = (int)info.BaseUtcOffset.TotalMinutes;
                    instances.Add(tz);
                }
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade162(Object[] objects)
        {
            List<Object> instances = new List<Object>();

            Model.Attachment[] attachments = objects.OfType<Model.Attachment>().ToArray();
            foreach (Model.Attachment attachment in attachments)
            {
                // The URL is split on '/' and reversed, so the last path segment comes first. For
                // ".../{account}/{file}", index 0 is the file id and index 1 is the account id.
                string[] split = attachment.Obsolete_Url.Split(new char[] { '/' }).Reverse().ToArray();

                // Both segments must be valid GUID text; new Guid throws on any other text, and an
                // exception here ends the whole step.
                attachment.File = new Guid(split[0]);
                attachment.Account = new Guid(split[1]);

                instances.Add(attachment);
            }

            return instances;
        }

        private static IEnumerable<Object> Upgrade163(Object[] objects)
        {
            return null;
        }
    }
}
