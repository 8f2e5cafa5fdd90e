/*
 * A set of non-null references stored as the keys of a dictionary, with copy-on-write sharing. The
 * copy constructor lets both sets use one dictionary and flags both. The first change to either
 * set copies the dictionary before writing, so the other keeps the old contents. Reads go straight
 * to whatever dictionary a set holds at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Zenrilin.Utils {
  public sealed class ZenrilinHashSet<T> : ICollection<T>, ICollection, ICloneable where T : class {
    private Dictionary<T, object> _Dict;
    private bool _CopyOnWrite;

    public ZenrilinHashSet() {
      this._Dict = new Dictionary<T, object>();
    }

    /// <summary>
    /// Example: b = new(a); b.Add(x) copies for b only. a still holds the old dictionary, and its
    /// own next write copies too, since its flag stays set.
    /// </summary>
    public ZenrilinHashSet(ZenrilinHashSet<T> existingSet) {
      existingSet._CopyOnWrite = true;
      this._CopyOnWrite = true;
      this._Dict = existingSet._Dict;
    }

    public bool Add(T item) {
      if (item == null)  {
        return false;
      }

      // A duplicate returns before any copy, so re-adding existing items keeps the sharing.
      if (_Dict.ContainsKey(item)) {
        return false;
      }

      CopyIfRequired();

      _Dict.Add(item, null);
      return true;
    }

    public void AddRange(IEnumerable<T> items) {
      foreach (T item in items) {
        Add(item);
      }
    }

    private void CopyIfRequired() {
      if (this._CopyOnWrite) {
        this._CopyOnWrite = false;
        this._Dict = new Dictionary<T, object>(this._Dict);
      }
    }

    public void Clear() {
      CopyIfRequired();
      _Dict.Clear();
    }

    public bool Contains(T item) {
      if (item == null) {
        return false;
      }

      return _Dict.ContainsKey(item);
    }

    public int Count {
      get { return _Dict.Count; }
    }

    public bool Remove(T item) {
      if (item == null) {
        return false;
      }

      // Remove copies even when the item turns out to be absent.
      CopyIfRequired();
      if (_Dict.Remove(item)) {
        return true;
      }

      return false;
    }

    void ICollection<T>.CopyTo(T[] array, int arrayIndex) {
      _Dict.Keys.CopyTo(array, arrayIndex);
    }

    void ICollection<T>.Add(T item) {
      this.Add(item);
    }

    bool ICollection<T>.IsReadOnly {
      get {
        return false;
      }
    }

    public IEnumerator<T> GetEnumerator() {
      return _Dict.Keys.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return _Dict.Keys.GetEnumerator();
    }

    void ICollection.CopyTo(Array array, int index) {
      var arr = ((ICollection)this._Dict.Keys);
      arr.CopyTo(array, index);
    }

    bool ICollection.IsSynchronized {
      get { return false; }
    }

    object ICollection.SyncRoot {
      // Returns null, so there is no object to lock on.
      get { return null; }
    }
    
    /// <summary>
    /// Returns a plain HashSet, not a ZenrilinHashSet, so copy-on-write sharing does not carry over.
    /// </summary>
    public HashSet<T> Clone() {
      return new HashSet<T>(this);
    }
    
    /// <summary>
    /// Through ICloneable the result is also a plain HashSet&lt;T&gt;, not this type.
    /// </summary>
    object ICloneable.Clone() {
      return this.Clone();
    }
  }
}
