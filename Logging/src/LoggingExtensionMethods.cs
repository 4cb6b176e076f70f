using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Logging
{
    public static class LoggingExtensionMethods
    {
        /// <summary>
        /// Adds the key field with its value as a string, unless the key already exists or the value is null
        /// </summary>
        /// <param name="dictionary"></param>
        /// <param name="key"></param>
        /// <param name="keyValueString"></param>
        public static void AddLogEventKeyField<TKey>(this Dictionary<TKey, string> dictionary, TKey key, object keyValueString)
        {
            // The first value stored for a key wins; later values are dropped silently.
            if( dictionary.ContainsKey(key) )
                return;

            if (keyValueString != null)
                dictionary.Add(key, keyValueString.ToString());
        }

        /// <summary>
        /// Splits into text elements rather than chars, so a base letter with combining marks or a
        /// surrogate pair stays one unit.
        /// </summary>
        static IEnumerable<string> GetTextElements(this string inputString)
        {
            TextElementEnumerator enumerator = StringInfo.GetTextElementEnumerator(inputString);
            
            while (enumerator.MoveNext())
            {
                yield return (string)enumerator.Current;
            }
        }

        /// <summary>
        /// It's the only safe way of doing it... reversing a unicode string. Works correctly with Uppercase/Lowercase and all Diacritics
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string ReverseTextElements(this string inputString)
        {
            // Reversing by text element keeps accents attached to their letters, e.g. "e" plus a
            // combining acute stays together.
            return string.Join("", GetTextElements(inputString).Reverse().ToArray());
        }
    }
}
