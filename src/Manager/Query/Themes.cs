/*
 * Lists the themes for an entity. Every master theme comes first, active only as recorded in the
 * entity's InBuiltTheme entries, followed by the entity's custom themes, which are all active.
 */
using Manager.Utilities;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Query
{
    public static class Themes
    {
        public static Theme[] GetThemes(this ApplicationData objects, Guid entityId)
        {
            var results = new List<Theme>();

            var inbuilt = objects.Get(entityId)
                .OfType<Model.InBuiltTheme>()
                .ToDictionary(x => x.Key);

            foreach (var theme in Model.Master.Themes.Themes.All)
            {
                var result = new Theme
                {
                    Key = theme.Key,
                    Name = theme.Name,
                    IsCustom = false,
                    Active = false
                };

                // The master theme with the empty key is always active whatever is stored. Other
                // master themes stay inactive unless a stored record says otherwise.
                if (result.Key == Guid.Empty)
                {
                    result.Active = true;
                }
                else if (inbuilt.ContainsKey(theme.Key))
                {
                    var val = inbuilt[theme.Key];
                    result.Active = val.Active;
                }
                results.Add(result);
            }

            // Custom themes are appended after the master ones and are always marked active and
            // custom.
            results.AddRange(objects.Get(entityId)
                .OfType<Model.Theme>()
                .Select(x => new Theme { Key = x.Key, Active = true, Name = x.Name, IsCustom = true }));

            return results.ToArray();
        }

        /// <summary>
        /// Flattened view returned to callers; IsCustom separates entity-defined themes from master
        /// ones.
        /// </summary>
        public sealed class Theme
        {
            public Guid Key;
            public string Name;
            public bool Active;
            public bool IsCustom;
        }
    }
}
