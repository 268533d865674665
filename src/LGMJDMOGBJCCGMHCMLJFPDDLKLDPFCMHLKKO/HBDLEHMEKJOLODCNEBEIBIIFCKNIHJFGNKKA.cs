/*
 * A dictionary that also presents itself as a read-only collection of its values and as a
 * keyed-collection interface. Both interface views forward to the base dictionary and enumerate
 * values rather than key/value pairs, while the class's own members stay a normal, mutable
 * dictionary.
 */
using System;
using System.Collections;

using System.Collections.Generic;

using VistaDB.Diagnostic;
using VistaDB.DDA;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    #region HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA

    class HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<TKey, TValue> : Dictionary<TKey, TValue>, ICollection<TValue>, VistaDB.DDA.IVistaDBKeyedCollection<TKey, TValue>
    {
        #region Constructors

        /// <summary>
        /// Starts with capacity 25 and uses the given comparer for keys.
        /// </summary>
        internal HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA(IEqualityComparer<TKey> comparer)
            : base(25, comparer)
        {
        }

        internal HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA()
            : base(25)
        {
        }

        #endregion

        #region IVistaDBKeyedCollection<TKey, TValue> Members

        ICollection<TKey> IVistaDBKeyedCollection<TKey, TValue>.Keys
        {
            get { return this.Keys; }
        }

        ICollection<TValue> IVistaDBKeyedCollection<TKey, TValue>.Values
        {
            get { return this.Values; }
        }

        bool IVistaDBKeyedCollection<TKey, TValue>.ContainsKey(TKey key) {
            return base.ContainsKey(key);
        }

        bool IVistaDBKeyedCollection<TKey, TValue>.TryGetValue(TKey key, out TValue value) {
            return base.TryGetValue(key, out value);
        }

        /// <summary>
        /// A missing key returns default(TValue), such as null for reference types, instead of
        /// throwing as the base indexer does.
        /// </summary>
        TValue IVistaDBKeyedCollection<TKey, TValue>.this[TKey key] {
            get
            {
                TValue value;
                return (base.TryGetValue(key, out value))
                    ? value
                    : default(TValue);
            }
        }

        #endregion

        #region ICollection<TValue> Members

        /// <summary>
        /// Add, Clear and Remove through this view all throw NotSupportedException to match
        /// IsReadOnly; changes must go through the dictionary's own members.
        /// </summary>
        void ICollection<TValue>.Add(TValue item) {
            throw new NotSupportedException();
        }

        void ICollection<TValue>.Clear() {
            throw new NotSupportedException();
        }

        bool ICollection<TValue>.Contains(TValue item) {
            // ContainsValue scans every value in turn.
            return base.ContainsValue(item);
        }

        void ICollection<TValue>.CopyTo(TValue[] array, int arrayIndex) {
            // Copies the values through a list and an array first; Array.CopyTo raises any bounds
            // error.
            new List<TValue>(this.Values).ToArray().CopyTo(array, arrayIndex);
        }

        int ICollection<TValue>.Count {
            get { return base.Count; }
        }

        bool ICollection<TValue>.IsReadOnly {
            get { return true; }
        }

        bool ICollection<TValue>.Remove(TValue item) {
            throw new NotSupportedException();
        }

        #endregion

        #region IEnumerable<TValue> Members

        IEnumerator<TValue> IEnumerable<TValue>.GetEnumerator() {
            // Yields values only, in the same order as the dictionary's Values.
            return this.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator() {
            return this.Values.GetEnumerator();
        }

        #endregion
    }

	#endregion // HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA
}
