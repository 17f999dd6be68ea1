/*
 * Returns the application-wide language from the setting held under the empty entity key. It falls
 * back to the neutral language when no setting exists.
 */
using Manager.Globalization;
using Manager.Utilities;

using System;
using System.Linq;

namespace Manager.Query
{
    public static class Language
    {
        public static LanguageInfo GetLanguage(this ApplicationData objects)
        {
            var language = LanguageInfo.Neutral;

            var languageSetting = objects.Get(Guid.Empty)
                .OfType<Model.Language>()
                .SingleOrDefault(x => x.Key == Model.Serialization.Language);

            if (languageSetting != null)
            {
                // If LanguageInfo.Get returns null for the stored value, the ?? keeps Neutral.
                language = LanguageInfo.Get(languageSetting.Value) ?? language;
            }

            return language;
        }
    }
}
