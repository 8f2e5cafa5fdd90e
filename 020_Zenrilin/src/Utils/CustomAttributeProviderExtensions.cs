using System;
using System.Linq;
using System.Reflection;

namespace Zenrilin.Utils
{
    public static class CustomAttributeProviderExtensions
    {
        /// <summary>
        /// All attributes of type T (or derived) on the provider.
        /// </summary>
        public static T[] GetCustomAttributes<T>(this ICustomAttributeProvider aProvider, bool aInherit) where T : Attribute
        {
            return aProvider.GetCustomAttributes(typeof(T), aInherit).OfType<T>().ToArray();
        }

        /// <summary>
        /// The first attribute of type T (or derived), or null.
        /// </summary>
        public static T GetCustomAttribute<T>(this ICustomAttributeProvider aProvider, bool aInherit = true) where T : Attribute
        {
            return aProvider.GetCustomAttributes(typeof(T), aInherit).OfType<T>().FirstOrDefault();
        }
    }
}
