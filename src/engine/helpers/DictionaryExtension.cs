using System.Collections.Generic;

namespace engine.helpers
{
    public static class DictionaryExtension
    {
        /// <summary>
        /// Copies every entry of source into destination, replacing values of equal keys.
        /// </summary>
        public static void ToDictionary<TKey, TValue>(this Dictionary<TKey, TValue> source, Dictionary<TKey, TValue> destination)
        {
            foreach (KeyValuePair<TKey, TValue> pair in source)
            {
                destination[pair.Key] = pair.Value;
            }
        }
    }
}
