/*
 * Wraps a StringCollection behind IList so that membership queries use an invariant-culture
 * comparer chosen once at construction, while storage, indexing and insertion are forwarded
 * unchanged. The explicit IList and ICollection members cast their object arguments to string and
 * call the typed public members, so both routes share one comparer and one store. Remove goes
 * through IndexOf, so it deletes only the first element the comparer treats as equal.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace Jalterex.Collections
{
    /// <summary>
    /// IList over a StringCollection. Contains, IndexOf and Remove compare with the invariant
    /// culture, optionally ignoring case, while Add and the indexer pass straight through.
    /// </summary>
    public class StringCollectionInvariantCulture : IList
    {
        /// <summary>
        /// Delegates with ignoreCase false, so the default instance compares case-sensitively.
        /// </summary>
        public StringCollectionInvariantCulture()
            : this(false)
        {
        }

        private StringCollection _collection = new StringCollection();

        public StringCollectionInvariantCulture(bool ignoreCase)
        {
            _ignoreCase = ignoreCase;
            // The comparer is fixed here and not reassigned anywhere in the class. With ignoreCase
            // true, Contains("ABC") finds a stored "abc"; with false it does not.
            _comparer = (_ignoreCase) ?
            System.StringComparer.InvariantCultureIgnoreCase : System.StringComparer.InvariantCulture;

        }

        public int Count { get { return _collection.Count; } }
        public bool IsReadOnly { get { return _collection.IsReadOnly; } }
        public bool IsSynchronized { get { return _collection.IsSynchronized; } }
        public object SyncRoot { get { return _collection.SyncRoot; } }

        public string this[int index]
        {
            get { return _collection[index]; }
            set { _collection[index] = value; }
        }

        public int Add(string value)
        {
            return _collection.Add(value);
        }

        public void AddRange(string[] value)
        {
            _collection.AddRange(value);
        }

        public void Clear()
        {
            _collection.Clear();
        }

        public bool Contains(string value)
        {
            // Linear scan, so the cost grows with the number of stored strings.
            foreach (string s in _collection)
            {
                // Equality here means Compare returns 0, not reference or ordinal equality. With
                // StringComparer, null compares equal only to null, so Contains(null) is true only
                // when a null element is stored.
                if (_comparer.Compare(value, s) == 0)
                    return true;
            }

            return false;
        }

        public void CopyTo(string[] array, int index)
        {
            _collection.CopyTo(array, index);
        }

        public StringEnumerator GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        public int IndexOf(string value)
        {
            // The first matching index is returned, or -1 when none match.
            for (int i = 0; i < _collection.Count; i++)
            {
                if (_comparer.Compare(value, _collection[i]) == 0)
                    return i;
            }

            return -1;
        }

        public void Insert(int index, string value)
        {
            _collection.Insert(index, value);
        }

        public void Remove(string value)
        {
            // Only the first match is removed and any duplicates stay; a missing value is ignored
            // without an exception.
            int index = IndexOf(value);
            if (index >= 0)
                _collection.RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            _collection.RemoveAt(index);
        }

        int IList.Add(object value)
        {
            // A non-string argument throws InvalidCastException here, while null passes through as
            // a null string.
            return Add((string)value);
        }

        void IList.Clear()
        {
            Clear();
        }

        bool IList.Contains(object value)
        {
            return Contains((string)value);
        }

        int IList.IndexOf(object value)
        {
            return IndexOf((string)value);
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (string)value);
        }

        /// <summary>
        /// Reported as false because Add and Insert grow the underlying collection.
        /// </summary>
        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return IsReadOnly; }
        }

        void IList.Remove(object value)
        {
            Remove((string)value);
        }

        void IList.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (string)value;
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            // Any array that is not a string[], such as object[], makes this cast throw
            // InvalidCastException.
            CopyTo((string[])array, index);
        }

        int ICollection.Count
        {
            get { return Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return SyncRoot; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Enumerates the underlying StringCollection directly, yielding the stored strings in
            // index order.
            return ((IEnumerable)_collection).GetEnumerator();
        }

        private bool _ignoreCase;
        private System.StringComparer _comparer;
    }
}
