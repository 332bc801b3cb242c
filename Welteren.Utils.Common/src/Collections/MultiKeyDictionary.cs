/*
 * Stores one value per pair of keys in nested dictionaries and treats the pair as unordered:
 * lookups try the first key as the outer key, then the reverse. New pairs are written with key2 as
 * the outer key, so setting (a, b) stores at [b][a], and reading either (a, b) or (b, a) finds it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.Collections
{
    public class MultiKeyDictionary<TKey, TValue> : IEnumerable<Tuple<TKey, TKey, TValue>>
    {
        private readonly Dictionary<TKey, Dictionary<TKey, TValue>> _internal = new Dictionary<TKey, Dictionary<TKey, TValue>>();

        public TValue this[TKey key1, TKey key2]
        {
            get
            {
                Dictionary<TKey, TValue> innerDictionary;
                if (_internal.TryGetValue(key1, out innerDictionary) && innerDictionary.ContainsKey(key2)) return _internal[key1][key2];

                // Reached when [key1][key2] is absent. If [key2] or [key2][key1] is also missing,
                // the inner Dictionary indexer throws KeyNotFoundException.
                return _internal[key2][key1]; //just let the .net framework take care of key not existing exceptions
            }
            set
            {
                Dictionary<TKey, TValue> innerDictionary;
                // An existing [key1][key2] entry is updated, and then [key2][key1] is written as
                // well, created if absent. So setting (b, a) after (a, b) leaves the value under
                // both orders.
                if (_internal.TryGetValue(key1, out innerDictionary) && innerDictionary.ContainsKey(key2)) innerDictionary[key2] = value;
                if (_internal.TryGetValue(key2, out innerDictionary)) innerDictionary[key1] = value;                
                else
                {
                    innerDictionary = new Dictionary<TKey, TValue>();
                    _internal[key2] = innerDictionary;
                    innerDictionary[key1] = value;
                }
            }
        }

        public bool TryGetValue(TKey key1, TKey key2, out TValue value)
        {
            if (!ContainsKey(key1, key2))
            {
                value = default(TValue);
                return false;
            }

            value = this[key1, key2];
            return true;
        }

        public TValue GetOrDefault(TKey key1, TKey key2)
        {
            if (!ContainsKey(key1, key2)) return default(TValue);
            return this[key1, key2];
        }

        public bool ContainsKey(TKey key1, TKey key2)
        {
            Dictionary<TKey, TValue> innerDictionary;
            if (_internal.TryGetValue(key1, out innerDictionary) && innerDictionary.ContainsKey(key2)) return true;
            if (_internal.TryGetValue(key2, out innerDictionary) && innerDictionary.ContainsKey(key1)) return true;
            return false;
        }

        #region IEnumerable
        public IEnumerator<Tuple<TKey, TKey, TValue>> GetEnumerator()
        {
            // Flattens the storage into (outer, inner, value) tuples exactly as stored, so a pair
            // written in both orders appears twice.
            return _internal.Keys.SelectMany(key1 => _internal[key1], (key1, kvp) => Tuple.Create(key1, kvp.Key, kvp.Value)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion IEnumerable

        public void Clear()
        {
            _internal.Clear();
        }
    }
}
