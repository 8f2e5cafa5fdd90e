/*
 * Keeps a registry of detail editors keyed by data class name, ignoring case. RegisterModule scans
 * a plugin module's exported types for DetailEditorAttribute and wraps each match in a
 * DetailEditorInfo. Lookups then go either by data class name or by owning module name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Utils;
using Tortadex;


namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// Detail editor manager
	/// </summary>
	public class DetailEditorsRegister
	{
		private readonly Dictionary<string, DetailEditorInfo> _DetailEditors = new Dictionary<string, DetailEditorInfo>(StringComparer.OrdinalIgnoreCase);

		public void RegisterModule(PluginModule aPluginModule)
		{
			var types = aPluginModule.GetExportedTypes();
			foreach (var type in types)
			{
				// Passing false means the attribute must be declared on the type itself, so
				// subclasses of an editor are not picked up through inheritance.
				var detailEditorAttribute = type.GetCustomAttribute<DetailEditorAttribute>(false);
				if (detailEditorAttribute != null)
				{
					var dei = new DetailEditorInfo(aPluginModule, type, detailEditorAttribute);
					// Dictionary.Add throws if the data class name is already registered, even
					// when it differs only by case. Types handled earlier in the loop stay
					// registered.
					_DetailEditors.Add(dei.DataClassName, dei);
				}
			}
		}

		public DetailEditorInfo[] GetDetailEditorsOfModule(PluginModule aPluginModule)
		{
			return GetDetailEditorsOfModule(aPluginModule.Name);
		}

		public DetailEditorInfo[] GetDetailEditorsOfModule(string aPluginModuleName)
		{
			// The module name comparison here is exact and case-sensitive, unlike the data class
			// keys.
			return _DetailEditors.Values.Where((dei) => dei.ModuleName == aPluginModuleName).ToArray();
		}

		public DetailEditorInfo this[string dataClass]
		{
			get
			{
				return FindDetailEditorInfo(dataClass);
			}
		}

		/// <summary>
		/// Find DetailEditorInfo od dataclass. If can't find, returns null
		/// </summary>
		public DetailEditorInfo FindDetailEditorInfo(string dataClass)
		{
			DetailEditorInfo deInfo;
			// When the class is not found, deInfo is left null, and that null is also what the
			// indexer returns. A null dataClass makes TryGetValue throw.
			_DetailEditors.TryGetValue(dataClass, out deInfo);
			return deInfo;
		}

		/// <summary>
		/// Get DetailEditorInfo or throw exception
		/// </summary>
		public DetailEditorInfo GetDetailEditorInfo(string dataClass)
		{
			var deInfo = FindDetailEditorInfo(dataClass);
			if (deInfo == null)
			{
				throw new TortadexException(string.Format("Can't find detail editor info for data class identifier '{0}'!", dataClass));
			}

			return deInfo;
		}
	}
}
