using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Zenrilin.Utils
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action for every item with its zero-based index.
        /// </summary>
        public static void ForEach<T>([NotNull] this IEnumerable<T> aItems, [NotNull] Action<T, int> aAction)
        {
            int index = 0;
            foreach (T item in aItems)
            {
                aAction(item, index);
                index++;
            }
        }

        /// <summary>
        /// Runs the action for every item.
        /// </summary>
        public static void ForEach<T>([NotNull] this IEnumerable<T> aItems, [NotNull] Action<T> aAction)
        {
            foreach (T item in aItems)
                aAction(item);
        }

        /// <summary>
        /// Adds every item to the list, in order.
        /// </summary>
        public static void AddRange([NotNull] this IList aList, [NotNull] IEnumerable aItems)
        {
            foreach (object item in aItems)
                aList.Add(item);
        }

        /// <summary>
        /// True for null or for a sequence with no item.
        /// </summary>
        [ContractAnnotation("null=>true")]
        public static bool IsNullOrEmpty([CanBeNull] this IEnumerable aItems)
        {
            if (aItems == null)
                return true;
            ICollection collection = aItems as ICollection;
            if (collection != null)
                return collection.Count == 0;
            IEnumerator enumerator = aItems.GetEnumerator();
            try
            {
                return !enumerator.MoveNext();
            }
            finally
            {
                (enumerator as IDisposable)?.Dispose();
            }
        }
    }
}
