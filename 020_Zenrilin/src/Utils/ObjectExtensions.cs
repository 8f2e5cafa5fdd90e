using System.Collections;
using System.Collections.Generic;

namespace Zenrilin.Utils
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Checks if one of the enumerable values equals the object
        /// </summary>
        /// <param name="o"></param>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static bool In(this object o, IEnumerable enumerable)
        {
            // Each list item's own Equals is called with the value, so the item's type decides
            // equality. The first match ends the loop, and an empty list gives false.
            foreach (var item in enumerable)
            {
                if (item.Equals(o))
                    return true;
            }
            return false;
        }
        public static bool In<T>(this T t, IEnumerable<T> enumerable)
        {
            foreach (var item in enumerable)
            {
                if (item.Equals(t))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Checks if one of the enumerable values equals the object
        /// </summary>
        /// <param name="o"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static bool In(this object o, params object[] items)
        {
            foreach (var item in items)
            {
                if (item.Equals(o))
                    return true;
            }
            return false;
        }
        public static bool In<T>(this T t, params T[] items)
        {
            foreach (var item in items)
            {
                if (item.Equals(t))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as t contains any one of items, using the collection's own
        /// Contains. No items gives false.
        /// </summary>
        public static bool ContainsAny<T>(this ICollection<T> t, params T[] items)
        {
            foreach (var item in items)
            {
                if (t.Contains(item))
                    return true;
            }
            return false;
        }
    }
}
