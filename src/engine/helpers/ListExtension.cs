/*
 * Reorders any list randomly in place, drawing from UnityEngine.Random, so the result follows that
 * generator's seed.
 */
using System.Collections.Generic;

namespace engine.helpers
{
    public static class ListExtension
    {
        /// <summary>
        /// Shuffles the list in place (Fisher-Yates over UnityEngine.Random).
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            // The loop stops at i = 1, so an empty or one-item list is left as it is.
            for (int i = list.Count - 1; i > 0; i--)
            {
                // Unity's integer Range leaves out its upper bound, so i + 1 lets j equal i; for i
                // = 3, j is 0 to 3 and the item may stay where it is.
                int j = UnityEngine.Random.Range(0, i + 1);
                T item = list[i];
                list[i] = list[j];
                list[j] = item;
            }
        }
    }
}
