// Stand-in for the DevExpress WinForms suite: SkinManager, the list of registered skin assemblies (skins draw nothing here).
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        static readonly SkinManager _Default = new SkinManager();
        readonly List<Assembly> _Assemblies = new List<Assembly>();

        public static SkinManager Default
        {
            get { return _Default; }
        }

        /// <summary>Assemblies registered as holding skins, in registration order.</summary>
        public IList<Assembly> RegisteredAssemblies
        {
            get { return _Assemblies.AsReadOnly(); }
        }

        public void RegisterAssembly(Assembly assembly)
        {
            if (assembly != null && !_Assemblies.Contains(assembly))
                _Assemblies.Add(assembly);
        }
    }
}
