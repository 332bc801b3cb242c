using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common.QSUtils;

namespace Welteren.Utils.Common.Collections
{
    public static class DictionaryExtension
    {
        /// <summary>
        /// Sometimes you need to add another dictionary into an aggregate. This handles all that work
        /// including remove if exists and you need a true union of both but prefer the values you know its in the new data you're passing in
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U"></typeparam>
        /// <param name="newResultToAdd"></param>
        /// <param name="runningAggregate"></param>
        /// <returns></returns>
        public static Dictionary<T,U> AddThisDictionaryToTheRunningAggregate<T,U>(this Dictionary<T, U> newResultToAdd, Dictionary<T, U> runningAggregate)
        {
            if (newResultToAdd == null)
            {
                return runningAggregate;
            }
            if (runningAggregate == null)
            {
                return newResultToAdd;
            }
            foreach (var kvp in newResultToAdd)
            {
                if (runningAggregate.ContainsKey(kvp.Key))
                {
                    // The remove-then-add sequence is what lets new values overwrite existing
                    // ones, since Add throws on a duplicate key.
                    runningAggregate.Remove(kvp.Key);
                }
                runningAggregate.Add(kvp.Key, kvp.Value);
            }
            return runningAggregate;
        }

        /// <summary>
        /// Copies all the kv pairs from the source into the destination
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="destination"></param>
        /// <param name="source"></param>
        /// <param name="clearDestination">If true it will clear the destination before populating it</param>
        public static void CopyFrom<TKey, TValue>(this IDictionary<TKey, TValue> destination, IDictionary<TKey, TValue> source, bool clearDestination = true)
        {
            if (clearDestination)
            {
                destination.Clear();
            }
            foreach (var kvp in source)
            {
                destination.Add(kvp);
            }
        }

        /// <summary>
        /// Adds the value to the existing dictionary of total double values under the key
        /// </summary>
        /// <typeparam name="TKey">The type of the key</typeparam>
        /// <param name="dict">The dictionary to add into</param>
        /// <param name="key">The key</param>
        /// <param name="value">The value to add to the ongoing running total</param>
        public static void AddToTotal<TKey>(this IDictionary<TKey, double> dict, TKey key, double value)
        {
            if (dict.TryGetValue(key, out double prevVal))
            {
                dict[key] = prevVal + value;
                return;
            }
            dict[key] = value;
        }

        /// <summary>
        /// Increments the value of the existing dictionary key or inserts the value of 1
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="dict">The dictionary to increment the total of the value for that key</param>
        /// <param name="key">The key</param>
        public static void IncrementTotal<TKey>(this IDictionary<TKey, int> dict, TKey key)
        {
            if (!dict.TryGetValue(key, out var prevValue))
            {
                dict.Add(key, 1);
                return;
            }
            dict[key] = prevValue + 1;
        }

        /// <summary>
        /// Increments the value of the existing dictionary key or inserts the value of 1
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="dict">The dictionary to increment the total of the value for that key</param>
        /// <param name="key">The key</param>
        public static void IncrementTotal<TKey>(this IDictionary<TKey, long> dict, TKey key)
        {
            if (!dict.TryGetValue(key, out var prevValue))
            {
                prevValue = 0;
            }
            dict[key] = prevValue + 1;
        }

        /// <summary>
        /// Decrement the total in the dictionary.. no checks performed
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="dict"></param>
        /// <param name="key"></param>
        public static void DecrementTotal<TKey>(this IDictionary<TKey, int> dict, TKey key)
        {
            if (!dict.TryGetValue(key, out var prevValue))
            {
                prevValue = 0;
            }
            dict[key] = prevValue - 1;
        }

        /// <summary>
        /// Gets a value from a dictionary but assumes default given it isn't present
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dictionary"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static TValue GetOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key) => dictionary.GetOrDefault(key, default(TValue));

        /// <summary>
        /// Gets a HashSet of a dictionary or starts a new one given the key does not exist
        /// </summary>
        /// <typeparam name="TKey">The key</typeparam>
        /// <typeparam name="TValue">The value</typeparam>
        /// <param name="dictionary">The dictionary</param>
        /// <param name="key">The key</param>
        /// <param name="value">The set of values to put into that hashset</param>
        public static void AddToSet<TKey, TValue>(this IDictionary<TKey, HashSet<TValue>> dictionary, TKey key, IEnumerable<TValue> value)
        {
            if (!dictionary.TryGetValue(key, out var set))
            {
                set = new HashSet<TValue>(64);
                dictionary[key] = set;
            }
            set.AddRange(value);
        }

        public static void AddToSet<TKey, TValue>(this IDictionary<TKey, HashSet<TValue>> dictionary, TKey key, TValue value)
            => AddToSet(dictionary, key, (IEnumerable<TValue>)new[] { value });

        /// <summary>
        /// Returns the list now stored under key, so the caller can keep using it.
        /// </summary>
        public static List<TValue> AddToList<TKey, TValue>(this IDictionary<TKey, List<TValue>> dictionary, TKey key, TValue value)
        {
            if (!dictionary.TryGetValue(key, out var lst))
            {
                lst = new List<TValue>(64);
                dictionary[key] = lst;
            }
            lst.Add(value);
            return lst;
        }

        /// <summary>
        /// Note this extension method exists to work both on IReadOnlyDictionaries as well on Regular IDictionaries
        /// since a regular dictionary is essentially a kvp list and a IReadOnlyDictionaries is not a kvp list
        /// but rather a map of keys to values. The methods were put together to eliminate ambiguity. 
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dict"></param>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public static TValue GetOrDefault<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dict, TKey key, TValue def)
        {
            //speedup the search by utilizing the indexer implementations where possible
            if (dict is IReadOnlyDictionary<TKey, TValue> idict)
            {
                if (!idict.TryGetValue(key, out var value)) return def;
                return value;
            }
            if (dict is IDictionary<TKey, TValue> ddict)
            {
                if (!ddict.TryGetValue(key, out var value)) return def;
                return value;
            }
            return dict.Concat(new[] { new KeyValuePair<TKey, TValue>(key, def) })
                .First(x => x.Key.Equals(key)).Value;
        }

        /// <summary>
        /// Return a new dictionary from a stream of key value pairs
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="pairs"></param>
        /// <returns></returns>
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> pairs)
        {
            return pairs.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Returns a lazy view: valueSelector runs on every read, and changes to the source
        /// dictionary show through.
        /// </summary>
        public static IReadOnlyDictionary<TKey, TNewValue> ToDictionaryByProjection<TKey, TOldValue, TNewValue>(this IReadOnlyDictionary<TKey, TOldValue> existingDictionary, Func<TOldValue, TNewValue> valueSelector)
        {
            return new DictionaryAdapter<TKey, TOldValue, TNewValue>(existingDictionary, valueSelector);
        }

        private class DictionaryAdapter<TKey, TValue, TNewValue> : IReadOnlyDictionary<TKey, TNewValue>
        {
            private readonly IReadOnlyDictionary<TKey, TValue> _existingDictionary;
            private readonly Func<TValue, TNewValue> _valueSelector;

            public DictionaryAdapter(IReadOnlyDictionary<TKey, TValue> existingDictionary, Func<TValue, TNewValue> valueSelector)
            {
                this._existingDictionary = existingDictionary;
                this._valueSelector = valueSelector;
            }

            public int Count => _existingDictionary.Count;
            public TNewValue this[TKey key] => _valueSelector(_existingDictionary[key]);

            public IEnumerable<TKey> Keys => _existingDictionary.Keys;
            public IEnumerable<TNewValue> Values => _existingDictionary.Values.Select(_valueSelector);

            public IEnumerator<KeyValuePair<TKey, TNewValue>> GetEnumerator()
            {
                return _existingDictionary.Select(kvp => new KeyValuePair<TKey, TNewValue>(kvp.Key, _valueSelector(kvp.Value))).GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public bool ContainsKey(TKey key)
            {
                return _existingDictionary.ContainsKey(key);
            }

            public bool TryGetValue(TKey key, out TNewValue value)
            {
                if (_existingDictionary.TryGetValue(key, out var existingValue))
                {
                    value = _valueSelector(existingValue);
                    return true;
                }
                // On a miss, the selector is not called and value is default(TNewValue).
                value = default(TNewValue);
                return false;
            }
        }
    }
}
