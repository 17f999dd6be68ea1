/*
 * Lists the tax codes available to an entity. Built-in codes from the master list come first,
 * converted into TaxCode objects, followed by the entity's own custom codes. HasTaxCodes reports
 * whether either kind is present.
 */
namespace Manager.Query
{
    using Manager.Model;
    using Manager.Utilities;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using static System.Decimal;

    using TaxCode = Manager.Model.TaxCode;

    public static class TaxCodes
    {
        public static bool HasTaxCodes(this ApplicationData objects, Guid entityId)
        {
            return objects.Get(entityId).OfType<TaxCode>().Any()
                ||
                   objects.Get(entityId).OfType<InBuiltTaxCode>().Any();
        }

        public static TaxCode[] GetTaxCodes(
            this ApplicationData objects,
            Guid entityId)
        {
            var results = new List<TaxCode>();

            var inBuiltTaxCodes = objects
                .Get(entityId)
                .OfType<InBuiltTaxCode>()
                .ToDictionary(x => x.Key);

            // A master code is included only when the entity holds an InBuiltTaxCode with its key.
            // That record supplies the account and archived flag, while the name and rates come
            // from the master list.
            foreach (var itc in Manager.ManagerExtensions.TaxCodes.MasterTaxCodes.Where(x => inBuiltTaxCodes.ContainsKey(x.Key)))
            {
                var taxCode = new TaxCode
                {
                    Key = itc.Key,
                    Name = itc.Name,
                    Account = inBuiltTaxCodes[itc.Key].Account,
                    TaxRate = Model.Enums.TaxRate.CustomRate,
                    Archived = inBuiltTaxCodes[itc.Key].Archived
                };

                // A single component makes a single-rate code. Otherwise the rate is the sum of
                // the components, for example 5 and 7 give 12, and each component keeps its code
                // as its name. An empty component list takes the multi path and ends with rate 0.
                if (itc.TaxComponenets.Length == 1)
                {
                    //Single tax code
                    taxCode.Rate = itc.TaxComponenets[0].Rate;
                    taxCode.TaxRateType = Model.Enums.TaxRateType.SingleRate;
                }
                else
                {
                    //Multi tax code
                    taxCode.TaxRateType = Model.Enums.TaxRateType.MultiRate;

                    foreach (var x in itc.TaxComponenets)
                    {
                        taxCode.Rate += x.Rate;
                    }

                    taxCode.Components = itc
                        .TaxComponenets
                        .Select(x => new TaxCode.Component
                        {
                            Name = x.Code,
                            Rate = x.Rate
                        })
                        .ToArray();
                }

                // A rate equal to decimal.MaxValue marks a total-rate code and a zero rate a
                // zero-rate code; any other rate stays CustomRate.
                if (taxCode.Rate == MaxValue)
                {
                    taxCode.TaxRate = Model.Enums.TaxRate.TotalRate;
                }

                if (taxCode.Rate == Zero)
                {
                    taxCode.TaxRate = Model.Enums.TaxRate.ZeroRate;
                }

                results.Add(taxCode);
            }

            // Custom codes are appended unchanged after the built-in ones.
            results.AddRange(objects.Get(entityId).OfType<TaxCode>());

            return results.ToArray();
        }
    }
}
