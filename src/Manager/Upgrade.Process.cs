using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Manager.Model;

namespace Manager
{
    internal static partial class Upgrade
    {
        /// <summary>
        /// Runs, in ascending order, every UpgradeNNN step numbered above the business's schema
        /// version, saves what each step returns (a step may return null) and records the step's
        /// number as the new version, so a later load runs nothing again.
        /// </summary>
        internal static void Process(ApplicationData objects, Guid entityId)
        {
            var schema = objects.Get(entityId).OfType<Schema>().SingleOrDefault(x => x.Key == Serialization.Schema)
                ?? new Schema { Key = Serialization.Schema };

            var steps = typeof(Upgrade).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(x => x.Name.StartsWith("Upgrade") && x.Name.Substring(7).All(char.IsDigit))
                .Select(x => new { Version = int.Parse(x.Name.Substring(7)), Method = x })
                .Where(x => x.Version > schema.Version)
                .OrderBy(x => x.Version);

            foreach (var step in steps)
            {
                var result = (IEnumerable<Model.Object>)step.Method.Invoke(null, new object[] { objects.Get(entityId) });
                if (result != null)
                    objects.PutMany(entityId, result.ToArray());
                schema.Version = step.Version;
                objects.Put(entityId, schema);
            }
        }
    }
}
