/*
 * Returns the currency from the entity's base-currency setting, stored under a fixed serialization
 * key. It gives null when the setting is absent or unset.
 */
using Manager.Utilities;

using System;
using System.Linq;

namespace Manager.Query
{
    public static class BaseCurrency
    {
        public static Guid? GetBaseCurrency(this ApplicationData objects, Guid entityId)
        {
            return objects
                .Get(entityId)
                .OfType<Model.BaseCurrency>()
                .SingleOrDefault(x => x.Key == Model.Serialization.BaseCurrency)
                ?.Currency;
        }
    }
}
