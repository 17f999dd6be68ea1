/*
 * Builds a custom field value map for one target type, keyed by field key. It first fills in that
 * type's fields that have a non-blank default. It then copies non-blank values from an optional
 * source map, matching fields by name across types, so that values can carry over between record
 * types.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Manager.Model;

using Manager;

namespace Manager.Query
{
    /// <summary>
    /// Provides extension methods for copying custom field values within an object store.
    /// </summary>
    public static class CustomFields
    {
        public static Dictionary<Guid, string> CopyCustomFields(this ApplicationData objects, Guid entityId, Guid type,
            Dictionary<Guid, string> source)
        {
            Dictionary<Guid, string> target = new Dictionary<Guid, string>();

            foreach (CustomField field in objects.Get(entityId).OfType<CustomField>().Where((x) => x.Type == type && !string.IsNullOrWhiteSpace(x.DefaultValue)))
            {
                target.Add(field.Key, field.DefaultValue);
            }

            if (source != null)
            {
                // Maps field names to keys for the target type; when two fields share a name, the
                // first one in store order wins.
                Dictionary<string, Guid> keys = new Dictionary<string, Guid>();

                foreach (CustomField field in objects.Get(entityId).OfType<CustomField>().Where((x) => x.Type == type).ToArray())
                {
                    if (!keys.ContainsKey(field.Name))
                    {
                        keys.Add(field.Name, field.Key);
                    }
                }

                // Source fields of any type are matched by name; a name with no target type
                // counterpart is dropped. For example, source {A: "x"}, where A is named "Region",
                // and target field B, also named "Region" with default "y", gives target[B] = "x",
                // because the source value replaces the default.
                foreach (CustomField field in objects.Get(entityId).OfType<CustomField>().Where((x) => source.ContainsKey(x.Key) && !string.IsNullOrWhiteSpace(source[x.Key])))
                {
                    if (keys.ContainsKey(field.Name))
                    {
                        if (!target.ContainsKey(keys[field.Name]))
                        {
                            target.Add(keys[field.Name], string.Empty);
                        }

                        target[keys[field.Name]] = source[field.Key];
                    }
                }
            }

            return target;
        }
    }
}
