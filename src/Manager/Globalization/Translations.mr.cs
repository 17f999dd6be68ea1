/*
 * Adds the mr property to the partial Translations class, returning an empty array of string
 * pairs.
 */
using System;

namespace Manager.Globalization
{
    static public partial class Translations
    {
        static public Tuple<string, string>[] mr
        {
            get
            {
                // Each read builds a new array, so changes by one caller never reach later reads.
                return new Tuple<string, string>[]
                {
					
                };
            }
        }
    }
}
