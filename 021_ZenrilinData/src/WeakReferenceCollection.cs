/*
 * Holds objects through WeakReference<T>, so the collection never keeps them alive by itself.
 * Every reading member goes through the enumerator, which skips entries whose target has been
 * collected. Dead entries are never pruned except by Clear. Count therefore reports live targets
 * only, and it walks the whole list on each call.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;

#endregion

namespace Zenrilin.Data
{
  /// <summary>
  /// Коллекция слабых ссылок на объекты
  /// </summary>
  /// <typeparam name="T">Тип объектов, на которые ссылки в коллекции</typeparam>
  public sealed class WeakReferenceCollection<T> : ICollection<T> where T : class
  {
    #region Fields

    [NotNull, ItemNotNull]
    private readonly List<WeakReference<T>> _Items = new List<WeakReference<T>>();

    #endregion

    #region ICollection<T> Members

    /// <inheritdoc/>
    public IEnumerator<T> GetEnumerator()
    {
      foreach (WeakReference<T> source in _Items)
      {
        // Collected targets are skipped silently, so the sequence can shrink between two
        // enumerations.
        if (source.TryGetTarget(out T target))
        {
          yield return target;
        }
      }
    }

    /// <inheritdoc/>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <inheritdoc/>
    public void Add(T item)
    {
      _Items.Add(new WeakReference<T>(item));
    }

    /// <inheritdoc/>
    public void Clear()
    {
      _Items.Clear();
    }

    /// <inheritdoc/>
    public bool Contains(T item)
    {
      // For a class-constrained T, == compares references, so an equal but distinct instance is
      // not found.
      return this.Any(value => value == item);
    }

    /// <inheritdoc/>
    public void CopyTo(T[] array, int arrayIndex)
    {
      // Only live targets are copied, packed from arrayIndex. An array that is too short throws
      // IndexOutOfRangeException partway through.
      int index = arrayIndex;
      foreach (T item in this)
      {
        array[index] = item;
        index++;
      }
    }

    /// <inheritdoc/>
    public bool Remove(T item)
    {
      WeakReference<T> toRemove = null;
      // The loop keeps the last matching entry. If the same object was added twice, the later
      // entry is removed and the earlier one stays.
      foreach (WeakReference<T> source in _Items)
      {
        if (source.TryGetTarget(out T target) && target == item)
        {
          toRemove = source;
        }
      }

      return toRemove != null && _Items.Remove(toRemove);
    }

    /// <inheritdoc/>
    public int Count
    {
      get
      {
        // The result can drop between calls as the garbage collector reclaims targets.
        int count = 0;
        foreach (T item in this)
        {
          count++;
        }

        return count;
      }
    }

    /// <inheritdoc/>
    public bool IsReadOnly => false;

    #endregion
  }
}
