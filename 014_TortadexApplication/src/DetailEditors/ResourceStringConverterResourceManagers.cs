/*
 * Caches, per type, the ResourceManager exposed by that type's non-public static ResourceManager
 * property. A single lock guards the cache, so concurrent callers share one instance per type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Tortadex.Application.DetailEditors
{
    internal static class ResourceStringConverterResourceManagers
    {
        static internal ResourceManager Get(Type t)
        {
            lock (_Locker)
            {
                ResourceManager resourceManager;
                if (!_Cache.TryGetValue(t, out resourceManager))
                {
                    // For a type without that property, GetProperty returns null and this line
                    // throws. A null property value is cached like any other value.
                    resourceManager = (ResourceManager) t.GetProperty("ResourceManager", BindingFlags.NonPublic | BindingFlags.Static).GetValue(t, null);
                    _Cache[t] = resourceManager;
                }

                return resourceManager;
            }
        }

        static private object _Locker = new object();
        static private Dictionary<Type, ResourceManager> _Cache = new Dictionary<Type, ResourceManager>();
    }
}
