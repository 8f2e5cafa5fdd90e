/*
 * Presents an existing ICollection<T> as read-only. Count, Contains, CopyTo and enumeration go
 * straight to the wrapped collection, so later changes to it show through. Add, Clear and Remove
 * are reachable only through the interface and throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Zenrilin.Utils
{
    public sealed class ReadOnlyCollectionWrapper<T> : ICollection<T>
    {
        private readonly ICollection<T> c;

        public ReadOnlyCollectionWrapper(ICollection<T> c)
        {
            if (c == null) throw new ArgumentNullException(nameof(c));
            this.c = c;
        }

        public int Count { get { return this.c.Count; } }
        public bool IsReadOnly { get { return true; } }
        void ICollection<T>.Add(T item) { throw new NotSupportedException(); }
        void ICollection<T>.Clear() { throw new NotSupportedException(); }
        public bool Contains(T item) { return this.c.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { this.c.CopyTo(array, arrayIndex); }
        bool ICollection<T>.Remove(T item) { throw new NotSupportedException(); }
        public IEnumerator<T> GetEnumerator() { return this.c.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return ((IEnumerable)this.c).GetEnumerator(); }
    }
}
