using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using JetBrains.Annotations;

namespace Zenrilin.Utils
{
    public static class ResourcesUtils
    {
        /// <summary>
        /// Loads string from given resource file array in aBaseName array and key in aResourceName
        /// </summary>
        /// <param name="aBaseName"></param>
        /// <param name="aResourceName">key by which will be string locked</param>
        /// <param name="aCultureInfo"></param>
        /// <returns></returns>
        public static string LoadStringOrEmpty(string aBaseNameDotResourceName, CultureInfo aCultureInfo = null)
        {
            try
            {
                // GetCallingAssembly yields the assembly of the code that called this method, so
                // it is read here and passed on explicitly. Calling another overload that reads
                // the calling assembly would find this assembly instead.
                return LoadString(aBaseNameDotResourceName, Assembly.GetCallingAssembly(), aCultureInfo).NotNull();
            }
            catch
            {
                // Any failure, including a missing resource file, a bad key or a missing dot,
                // gives an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Loads string from given resource file array in aBaseName array and key in aResourceName
        /// </summary>
        /// <param name="aBaseName"></param>
        /// <param name="aResourceName">key by which will be string locked</param>
        /// <param name="aCultureInfo"></param>
        /// <returns></returns>
        public static string LoadString(string aBaseNameDotResourceName, CultureInfo aCultureInfo = null)
        {
            return LoadString(aBaseNameDotResourceName, Assembly.GetCallingAssembly(), aCultureInfo);
        }

        /// <summary>
        /// Loads string from given resource file array in aBaseName array and key in aResourceName
        /// </summary>
        /// <param name="aBaseName"></param>
        /// <param name="aResourceName">key by which will be string locked</param>
        /// <param name="aAssembly"></param>
        /// <param name="aCultureInfo"></param>
        /// <returns></returns>
        public static string LoadStringOrEmpty(string aBaseNameDotResourceName, Assembly aAssembly, CultureInfo aCultureInfo = null)
        {
            try
            {
                return LoadString(aBaseNameDotResourceName, aAssembly, aCultureInfo).NotNull();
            }
            catch
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Loads string from given resource file array in aBaseName array and key in aResourceName
        /// </summary>
        /// <param name="aBaseNameDotResourceName"></param>
        /// <param name="aResourceName">key by which will be string locked</param>
        /// <param name="aAssembly"></param>
        /// <param name="aCultureInfo"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static string LoadString(string aBaseNameDotResourceName, Assembly aAssembly, CultureInfo aCultureInfo = null)
        {
            // Null or empty input throws ArgumentNullException, and input without a dot throws
            // Exception.
            if (string.IsNullOrEmpty(aBaseNameDotResourceName)) throw new ArgumentNullException("aBaseNameDotResourceName");

            // Splits at the last dot: "App.Resources.Strings.Title" gives base name
            // "App.Resources.Strings" and key "Title". A trailing dot leaves an empty key, which
            // the next overload rejects with ArgumentNullException.
            int divIndex = aBaseNameDotResourceName.LastIndexOf('.');
            if (divIndex != -1)
                return LoadString(aBaseNameDotResourceName.Substring(0, divIndex), aBaseNameDotResourceName.Substring(divIndex + 1), aAssembly, aCultureInfo);
            throw new Exception("Can't find '.' divider character in aBaseNameDotResourceName !");
        }


        /// <summary>
        /// Loads string from given resource file array in aBaseName array and key in aResourceName
        /// </summary>
        /// <param name="aBaseName"></param>
        /// <param name="aResourceName">key by which will be string locked</param>
        /// <param name="aCultureInfo"></param>
        /// <returns></returns>
        public static string LoadStringOrEmpty(string aBaseName, string aResourceName, CultureInfo aCultureInfo = null)
        {
            try
            {
                // The caller's assembly is captured here for the same reason as above.
                return LoadString(aBaseName, aResourceName, Assembly.GetCallingAssembly(), aCultureInfo).NotNull();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Loads string from given resource file array in aBaseName array and key in aResourceName
        /// </summary>
        /// <param name="aBaseName"></param>
        /// <param name="aResourceName">key by which will be string locked</param>
        /// <param name="aCultureInfo"></param>
        /// <returns></returns>
        public static string LoadString(string aBaseName, string aResourceName, CultureInfo aCultureInfo = null)
        {
            return LoadString(aBaseName, aResourceName, Assembly.GetCallingAssembly(), aCultureInfo);
        }

        /// <summary>
        /// Loads string from given resource file array in aBaseName array and key in aResourceName
        /// </summary>
        /// <param name="aBaseName"></param>
        /// <param name="aResourceName">key by which will be string locked</param>
        /// <param name="aAssembly"></param>
        /// <param name="aCultureInfo"></param>
        /// <returns></returns>
        public static string LoadStringOrEmpty(string aBaseName, string aResourceName, Assembly aAssembly, CultureInfo aCultureInfo = null)
        {
            try
            {
                return LoadString(aBaseName, aResourceName, aAssembly, aCultureInfo);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Loads string from given resource file array in aBaseName array and key in aResourceName
        /// </summary>
        /// <param name="aBaseName"></param>
        /// <param name="aResourceName">key by which will be string locked</param>
        /// <param name="aAssembly"></param>
        /// <param name="aCultureInfo"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static string LoadString(string aBaseName, string aResourceName, Assembly aAssembly, CultureInfo aCultureInfo = null)
        {
            // Both names must be non-empty and the assembly non-null. These checks also keep the
            // cache key's fields non-null for its hash.
            if (string.IsNullOrEmpty(aBaseName)) throw new ArgumentNullException("aBaseName");
            if (string.IsNullOrEmpty(aResourceName)) throw new ArgumentNullException("aResourceName");
            if (aAssembly == null) throw new ArgumentNullException("aAssembly");

            return LoadAssemblyString(aAssembly, aBaseName, aResourceName, aCultureInfo).NotNull();
        }

        private static readonly Dictionary<ResourceManagerKey, ResourceManager> _ResourceManagers = new Dictionary<ResourceManagerKey, ResourceManager>();

        /// <summary>
        /// Two keys are equal only when both the assembly and the base name are equal. The hash
        /// combines both fields, so it stays consistent with Equals.
        /// </summary>
        internal class ResourceManagerKey
        {
            internal ResourceManagerKey(Assembly aAssembly, string aBaseName)
            {
                Assembly = aAssembly;
                BaseName = aBaseName;
            }

            private Assembly Assembly { get; set; }
            private string BaseName { get; set; }

            public override int GetHashCode()
            {
                return Assembly.GetHashCode() ^ BaseName.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                if (obj == this) return true;
                var key = obj as ResourceManagerKey;
                if (key == null) return false;
                return key.Assembly == Assembly && key.BaseName == BaseName;
            }
        }

        [CanBeNull]
        private static string LoadAssemblyString(Assembly aAssembly, string aBaseName, string aResourceName, CultureInfo aCultureInfo)
        {
            try
            {
                ResourceManager value;
                // The lock covers only finding or creating the manager; string lookups run outside
                // it on the shared instance. One manager per assembly and base name is kept for
                // the life of the process.
                lock (_ResourceManagers)
                {
                    var key = new ResourceManagerKey(aAssembly, aBaseName);
                    if (!_ResourceManagers.TryGetValue(key, out value))
                    {
                        value = new ResourceManager(aBaseName, aAssembly);
                        _ResourceManagers.Add(key, value);
                    }
                }

                // Without a culture, GetString uses the current UI culture.
                if (aCultureInfo != null)
                {
                    return value.GetString(aResourceName, aCultureInfo);
                }
                return value.GetString(aResourceName);
            }
            catch (MissingManifestResourceException)
            {
            }
            // A missing resource file yields null. A missing key already gives null from
            // GetString, and other exceptions propagate.
            return null;
        }

        private static readonly Dictionary<Type, ResourceManager> _Managers = new Dictionary<Type, ResourceManager>();
        private static ResourceManager GetResourceManagerFromExpression<TProperty>(Expression<Func<TProperty>> expression)
        {

            // Lambda body is MemberExpression of property
            var memberExpression = expression.Body as MemberExpression;
            // No Convert node is unwrapped, so the lambda's return type must equal the property
            // type exactly, e.g. () => MyResources.Title for a string property.
            if (memberExpression == null)
            {
                throw new ZenrilinException("Lambda body is not an MemberExpression! (Valid lambda: '() => Resource.Property')"); // shoud not be happening...
            }
            // should be calling 'PropertyInfo' (getter)
            System.Reflection.PropertyInfo methodInfo = memberExpression.Member as System.Reflection.PropertyInfo;
            if (methodInfo == null)
            {
                throw new ZenrilinException("Lambda is not returning an property!"); // still should not be happening...
            }

            // Called without arguments, GetGetMethod returns only a public getter, so a property
            // whose getter is not public throws here.
            System.Reflection.MethodInfo methodGetter = methodInfo.GetGetMethod();
            if (methodGetter == null)
            {
                throw new ZenrilinException("Property returned by lambda has no getter!");
            }

            if (methodGetter.IsStatic == false)
            {
                throw new ZenrilinException("Property returned by lambda is not static!");
            }

            var resourceType = memberExpression.Member.DeclaringType;

            ResourceManager resMgr;
            // The binding flags follow the type's visibility. A public type must expose a public
            // static ResourceManager, and a non-public type a non-public static one, typed
            // ResourceManager and with no index parameters.
            lock (_Managers)
            {
                if (!_Managers.TryGetValue(resourceType, out resMgr))
                {
                    resMgr = (System.Resources.ResourceManager)resourceType.GetProperty("ResourceManager",
                        resourceType.IsPublic ?
                             BindingFlags.Public | BindingFlags.Static
                            : BindingFlags.NonPublic | BindingFlags.Static,
                        null, typeof(ResourceManager), Type.EmptyTypes, null)
                        .GetValue(null, null);

                    _Managers.Add(resourceType, resMgr);
                }
            }

            if (resMgr == null)
                throw new ZenrilinException("Can't find ResourceManager on Resources generated type!"); // should not happen wither

            return resMgr;
        }

        /// <summary>
        /// Returns string from resource.
        /// Lambda form of resource call with ability for static analysis and refactoring..
        /// E.g.: var getResourceString = Resources.ResourcesUtils.GetResourceStringLocalized(() => MyResources.StringValue);
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        [CanBeNull]
        public static string GetResourceStringLocalized(Expression<Func<string>> expression, CultureInfo cultureInfo = null)
        {
            // The property name itself is used as the resource key; the property getter is never
            // invoked.
            var resMgr = GetResourceManagerFromExpression(expression);
            var name = PropertyUtils.GetPropertyName(expression);

            return resMgr.GetString(name, cultureInfo);
        }

        /// <summary>
        /// Returns object from resource.
        /// Lambda form of resource call with ability for static analysis and refactoring..
        /// E.g.: var getResourceString = Resources.ResourcesUtils.GetResourceStringLocalized(() => MyResources.ObjectValue);
        /// </summary>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="expression"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        [CanBeNull]
        public static TProperty GetResourceObjectLocalized<TProperty>(Expression<Func<TProperty>> expression, CultureInfo cultureInfo = null)
        {
            var resMgr = GetResourceManagerFromExpression(expression);
            var name = PropertyUtils.GetPropertyName(expression);

            // The stored object is cast to the property's type, and an unknown name returns null.
            return (TProperty)resMgr.GetObject(name, cultureInfo);
        }

        /// <summary>
        /// Returns stream from resource.
        /// Lambda form of resource call with ability for static analysis and refactoring..
        /// E.g.: var getResourceString = Resources.ResourcesUtils.GetResourceStringLocalized(() => MyResources.ObjectValue);
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        [CanBeNull]
        public static Stream GetResourceStreamLocalized(Expression<Func<Stream>> expression, CultureInfo cultureInfo = null)
        {
            var resMgr = GetResourceManagerFromExpression(expression);
            var name = PropertyUtils.GetPropertyName(expression);

            // GetStream returns null for an unknown name and throws InvalidOperationException if
            // the resource is not a stream. The caller owns the returned stream and should dispose
            // it.
            return resMgr.GetStream(name, cultureInfo);
        }
    }
}
