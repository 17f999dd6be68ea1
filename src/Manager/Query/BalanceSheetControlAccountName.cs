/*
 * Looks up a balance sheet control account by key among an entity's objects and returns its name
 * with code. When none is found, it uses a blank account carrying only the key.
 */
using Manager.Utilities;

using System;
using System.Linq;

namespace Manager.Query
{
    public static class BalanceSheetControlAccountName
    {
        public static string GetControlAccountName(this ApplicationData objects, Guid entityId, Guid key)
        {
            // SingleOrDefault throws if more than one account shares the key.
            var entity = objects.Get(entityId)
                .OfType<Model.BalanceSheetControlAccount>()
                .SingleOrDefault(x => x.Key == key);

            if (entity == null)
            {
                entity = new Model.BalanceSheetControlAccount { Key = key };
            }

            return entity.NameWithCode;
        }
    }
}
