/*
 * Resolves resource strings by key through a ResourceManager that is either passed in or found on
 * a resource type. GetResourceManager reads a static ResourceManager property by reflection once
 * per type and keeps it in a lock-guarded dictionary, which GetResourceString and
 * ResolveResourcesStringValueSimple then share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Resources;
using JetBrains.Annotations;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Zenrilin.Utils
{
    public static class ResourceManagerExtensions
    {
        [CanBeNull]
        public static string GetStringLocalized<TProperty>(this ResourceManager resourceManager, Expression<Func<TProperty>> expression, CultureInfo cultureInfo = null)
        {
            // Only the member's name is used, as the key into the given resourceManager rather
            // than one tied to the member's declaring type; a null cultureInfo makes GetString use
            // the current UI culture.
            var propName = PropertyUtils.GetPropertyName<TProperty>(expression);
            return resourceManager.GetString(propName, cultureInfo);
        }

        private static readonly Dictionary<Type, ResourceManager> _Cache = new Dictionary<Type, ResourceManager>();

        private static ResourceManager GetResourceManager(Type resourceType)
        {
            ResourceManager retType;
            lock (_Cache)
            {
                // The lock covers both lookup and insert, so concurrent first calls for one type
                // do not corrupt the dictionary; the property may be public or non-public but must
                // be static.
                if (!_Cache.TryGetValue(resourceType, out retType))
                {
                    var prop = resourceType.GetProperty("ResourceManager", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
                    if (prop == null)
                        throw new InvalidOperationException(string.Format("Type {0} has no static property 'ResourceManager' !", resourceType.FullName));

                    retType = (ResourceManager)prop.GetValue(null, null);
                    _Cache[resourceType] = retType;
                }
            }
            return retType;
        }

        [CanBeNull]
        public static string GetResourceString(this Type resourceType, string resourceName)
        {
            return GetResourceManager(resourceType).GetString(resourceName);
        }

        /// <summary>
        /// Returns string from Type.ResourceName or if appropriate pattern match '$$some string' returns '$some string'
        /// </summary>
        /// <param name="resourcesType"></param>
        /// <param name="resourcesKeyIdentifier"></param>
        /// <returns></returns>
        [CanBeNull]
        public static string ResolveResourcesStringValueSimple(Type resourcesType, string resourcesKeyIdentifier)
        {
            if (resourcesType != null && resourcesKeyIdentifier != null)
            {
                // "$$x" escapes a literal and returns "$x", while "$Title" looks up the key
                // "Title"; text without a leading $ and null arguments come back unchanged.
                if (Regex.IsMatch(resourcesKeyIdentifier, @"^\$\$"))
                {
                    return resourcesKeyIdentifier.Substring(1);
                }
                if (Regex.IsMatch(resourcesKeyIdentifier, @"^\$[^\$]*"))
                {
                    return GetResourceString(resourcesType, resourcesKeyIdentifier.Substring(1));
                }
            }
            return resourcesKeyIdentifier;
        }
    }
}
