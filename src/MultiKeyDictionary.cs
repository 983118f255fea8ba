/*
 * Maps a first key to an inner dictionary of second keys to values; reading the indexer creates an
 * empty inner dictionary for any missing first key.
 */
using System.Collections.Generic;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{

    new public Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!base.ContainsKey(key))
            {
                base.Add(key, new Dictionary<T2, T3>());
            }

            Dictionary<T2, T3> inner;
            base.TryGetValue(key, out inner);
            return inner;
        }
    }

    /// <summary>
    /// Checks both keys without creating an inner dictionary.
    /// </summary>
    public bool ContainsKey(T1 key1, T2 key2)
    {
        Dictionary<T2, T3> inner;
        base.TryGetValue(key1, out inner);
        if (inner == null)
        {
            return false;
        }

        return inner.ContainsKey(key2);
    }
}
