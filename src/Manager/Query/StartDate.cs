/*
 * Returns the entity's start date from the setting stored under its fixed key. It gives null when
 * the setting is missing or holds no date, and more than one match makes SingleOrDefault throw.
 */
using Manager.Utilities;

using System;
using System.Linq;

namespace Manager.Query
{
    public static class StartDate
    {
        public static DateTime? GetStartDate(this ApplicationData objects, Guid entityId)
        {
            var result = objects.Get(entityId)
                .OfType<Model.StartDate>()
                .SingleOrDefault(x => x.Key == Model.Serialization.StartDate);

            if (result != null && result.Date.HasValue)
            {
                return result.Date.Value;
            }

            return null;
        }
    }
}
