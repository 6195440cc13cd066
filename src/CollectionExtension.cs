/*
 * Adds IsEmpty to any ICollection: true when Count is zero; a null collection throws
 * NullReferenceException.
 */
using System.Collections.Generic;

public static class CollectionExtension
{
    public static bool IsEmpty<T>(this ICollection<T> collection)
    {
        return collection.Count == 0;
    }
}
