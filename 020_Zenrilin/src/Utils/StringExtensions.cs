/*
 * Null-tolerant string checks and defaults, written as extension methods so they can be called on
 * a null reference, which an extension call passes in as aText.
 */
using System;
using JetBrains.Annotations;

namespace Zenrilin.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// The string itself, or an empty string for null.
        /// </summary>
        [NotNull]
        public static string NotNull([CanBeNull] this string aText)
        {
            return aText ?? string.Empty;
        }

        [ContractAnnotation("null=>true")]
        public static bool IsNullOrEmpty([CanBeNull] this string aText)
        {
            return string.IsNullOrEmpty(aText);
        }

        [ContractAnnotation("null=>true")]
        public static bool IsNullOrWhiteSpace([CanBeNull] this string aText)
        {
            return string.IsNullOrWhiteSpace(aText);
        }
    }
}
