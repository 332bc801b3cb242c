/*
 * Maps ordered key pairs to values in nested dictionaries and records every key1 and key2 ever set
 * in two sets. Those sets, not the stored entries, define membership, so the dictionary acts as a
 * full grid: any known key1 with any known key2 counts as present. Cells that were never assigned
 * read as the default value given to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.Collections
{
    public class TwoKeyDictionary<TKey1, TKey2, TValue> : IEnumerable<Tuple<TKey1, TKey2, TValue>>
    {
        private readonly TValue _defaultValue;
        private readonly Dictionary<TKey1, Dictionary<TKey2, TValue>> _internal = new Dictionary<TKey1, Dictionary<TKey2, TValue>>();
        private readonly HashSet<TKey1> _keys1 = new HashSet<TKey1>();
        private readonly HashSet<TKey2> _keys2 = new HashSet<TKey2>();

        public TwoKeyDictionary() : this(default(TValue))
        {
        }

        public TwoKeyDictionary(TValue defaultValue)
        {
            _defaultValue = defaultValue;
        }

        public bool ContainsKey(TKey1 key1, TKey2 key2)
        {
            // After setting (a, x) and (b, y), ContainsKey(a, y) is true although that cell was
            // never assigned.
            return _keys1.Contains(key1) && _keys2.Contains(key2);
        }

        public TValue this[TKey1 key1, TKey2 key2]
        {
            get
            {
                if (!ContainsKey(key1, key2)) throw new KeyNotFoundException();

                Dictionary<TKey2, TValue> innerDictionary;
                if (_internal.TryGetValue(key1, out innerDictionary) && innerDictionary.ContainsKey(key2)) return innerDictionary[key2];

                // Reached for a grid cell whose keys are both known but which was never assigned.
                return _defaultValue;
            }
            set
            {
                // Keys are registered before the value is stored; nothing removes a single key, so
                // only Clear shrinks the grid.
                _keys1.Add(key1);
                _keys2.Add(key2);
                Dictionary<TKey2, TValue> innerDictionary;
                if (!_internal.TryGetValue(key1, out innerDictionary))
                {
                    innerDictionary = new Dictionary<TKey2, TValue>();
                    _internal[key1] = innerDictionary;
                }

                innerDictionary[key2] = value;
            }
        }

        public bool TryGetValue(TKey1 key1, TKey2 key2, out TValue value)
        {
            if (!ContainsKey(key1, key2))
            {
                value = _defaultValue;
                return false;
            }

            value = this[key1, key2];
            return true;
        }

        public TValue GetOrDefault(TKey1 key1, TKey2 key2)
        {
            if (!ContainsKey(key1, key2)) return _defaultValue;
            return this[key1, key2];
        }

        #region IEnumerable
        public IEnumerator<Tuple<TKey1, TKey2, TValue>> GetEnumerator()
        {
            // Yields the full cross product of both key sets, so two keys of each kind give four
            // tuples, with unassigned cells carrying the default value.
            return _keys1.SelectMany(key1 => _keys2, (key1, key2) => Tuple.Create(key1, key2, this[key1, key2])).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion IEnumerable

        public IEnumerable<KeyValuePair<TKey2, TValue>> WithKey1(TKey1 key1)
        {
            // Yields one pair per known key2. If key1 was never set, the indexer throws
            // KeyNotFoundException on the first item.
            foreach (var key2 in _keys2)
            {
                yield return new KeyValuePair<TKey2, TValue>(key2, this[key1, key2]);
            }
        }

        public IEnumerable<KeyValuePair<TKey1, TValue>> WithKey2(TKey2 key2)
        {
            foreach (var key1 in _keys1)
            {
                yield return new KeyValuePair<TKey1, TValue>(key1, this[key1, key2]);
            }
        }

        public void Clear()
        {
            _internal.Clear();
            _keys1.Clear();
            _keys2.Clear();
        }

        /// <summary>
        /// Returns the live set, so later assignments or Clear change what an existing reference
        /// enumerates.
        /// </summary>
        public IEnumerable<TKey1> Keys1 => _keys1;

        public IEnumerable<TKey2> Keys2 => _keys2;
    }
}
