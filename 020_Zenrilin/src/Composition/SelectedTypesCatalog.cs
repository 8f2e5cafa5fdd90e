using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.Reflection;

namespace Zenrilin.Composition
{
    /// <summary>
    /// MEF catalog of the attributed parts of one assembly. Unlike AssemblyCatalog it takes only the
    /// types that can be loaded, so an assembly with some types whose dependencies are missing
    /// (e.g. WPF where there is none) still gives its other parts.
    /// </summary>
    public class SelectedTypesCatalog : ComposablePartCatalog
    {
        private readonly Assembly _Assembly;
        private readonly Lazy<TypeCatalog> _Catalog;

        public SelectedTypesCatalog(Assembly aAssembly)
        {
            if (aAssembly == null)
                throw new ArgumentNullException("aAssembly");
            _Assembly = aAssembly;
            _Catalog = new Lazy<TypeCatalog>(() => new TypeCatalog(GetLoadableTypes(_Assembly)), true);
        }

        public Assembly Assembly
        {
            get { return _Assembly; }
        }

        public override IQueryable<ComposablePartDefinition> Parts
        {
            get { return _Catalog.Value.Parts; }
        }

        public override IEnumerable<Tuple<ComposablePartDefinition, ExportDefinition>> GetExports(ImportDefinition definition)
        {
            return _Catalog.Value.GetExports(definition);
        }

        /// <summary>
        /// Classes of the assembly that loaded; TypeCatalog keeps those that are parts.
        /// </summary>
        private static IEnumerable<Type> GetLoadableTypes(Assembly aAssembly)
        {
            Type[] types;
            try
            {
                types = aAssembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            return types.Where(t => t != null && t.IsClass && !t.IsAbstract && CanReflect(t)).ToArray();
        }

        /// <summary>
        /// False for a class whose members or attributes can't be set up on this runtime (types from
        /// a missing assembly, such as WPF under Mono); the catalog leaves it out.
        /// </summary>
        private static bool CanReflect(Type aType)
        {
            try
            {
                // The catalog reads the attributes of the class and of all its members.
                aType.GetCustomAttributes(true);
                foreach (MemberInfo member in aType.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
                    member.GetCustomAttributes(true);
                return true;
            }
            catch (Exception e) when (e is TypeLoadException || e is System.IO.FileNotFoundException || e is System.IO.FileLoadException)
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _Catalog.IsValueCreated)
                _Catalog.Value.Dispose();
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            return GetType().Name + " (" + _Assembly.FullName + ")";
        }
    }
}
