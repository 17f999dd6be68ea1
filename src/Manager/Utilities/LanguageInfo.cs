using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Manager.Globalization;

namespace Manager.Utilities
{
    /// <summary>
    /// One language of the interface: its texts by Strings field name, from the Translations
    /// table named by its code ('-' written '_', so de-CH is de_CH).
    /// </summary>
    public sealed class LanguageInfo
    {
        static readonly FieldInfo[] fields = typeof(Strings).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(x => x.FieldType == typeof(string)).ToArray();

        /// <summary>
        /// The English texts that Strings starts with.
        /// </summary>
        public static readonly LanguageInfo Neutral = new LanguageInfo(fields.ToDictionary(x => x.Name, x => (string)x.GetValue(null)));

        readonly Dictionary<string, string> texts;

        LanguageInfo(Dictionary<string, string> texts)
        {
            this.texts = texts;
        }

        /// <summary>
        /// Null for a code that has no table.
        /// </summary>
        public static LanguageInfo Get(string code)
        {
            var table = code == null ? null : typeof(Translations).GetProperty(code.Replace('-', '_'), BindingFlags.Public | BindingFlags.Static);
            if (table == null)
                return null;
            return new LanguageInfo(((Tuple<string, string>[])table.GetValue(null)).ToDictionary(x => x.Item1, x => x.Item2));
        }

        /// <summary>
        /// Sets every Strings field to this language's text, or to the English one where the
        /// language has none.
        /// </summary>
        public void Apply()
        {
            foreach (var field in fields)
            {
                string text;
                field.SetValue(null, texts.TryGetValue(field.Name, out text) ? text : Neutral.texts[field.Name]);
            }
        }
    }
}
