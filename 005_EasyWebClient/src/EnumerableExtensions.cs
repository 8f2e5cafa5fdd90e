using System;
using System.Collections.Generic;
using System.Linq;

namespace EasyWeb.Client
{
    /// <summary>
    /// Полезные функции для работы с перечислениями.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Определяет, являются ли элементы коллекции уникальными с точки зрения указанного компаратора..
        /// </summary>
        /// <param name="values">Элементы коллекции</param>
        /// <param name="comparer">
        /// Компаратор для сравнения элементов
        /// </param>
        /// <typeparam name="T">Тип элементов последовательности.</typeparam>
        public static Boolean HasUniqueItems<T>(this IEnumerable<T> values, IEqualityComparer<T> comparer = null)
        {
            // A null comparer falls back to the default equality of T.
            var found = new HashSet<T>(comparer ?? EqualityComparer<T>.Default);

            // All stops at the first item that Add rejects as a duplicate, so the rest is never
            // enumerated; an empty sequence counts as unique.
            return values.All(found.Add);
        }
    }
}
