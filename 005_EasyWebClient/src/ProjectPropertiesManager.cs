/*
 * Keeps a static list of registered page types and creates a new instance of each one for every
 * properties dialog, which adds them after its built-in pages.
 */
using System;
using System.Collections.Generic;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
	public static class ProjectPropertiesManager
	{
		private static readonly List<Type> _PropertiesPagesTypes;

		static ProjectPropertiesManager()
		{
			_PropertiesPagesTypes = new List<Type>();
		}

		public static IProjectPropertiesPage[] CreateProjectPropertiesPages()
		{
			var output = new List<IProjectPropertiesPage>();
			foreach (Type pageType in _PropertiesPagesTypes)
			{
				var page = Activator.CreateInstance(pageType) as IProjectPropertiesPage;
				if (page != null) output.Add(page);
			}
			return output.ToArray();
		}

		/// <summary>
		/// Only types that implement IProjectPropertiesPage are accepted, and any other type
		/// throws; duplicates are not checked, so a type registered twice yields two pages.
		/// </summary>
		public static void RegisterProjectPropertiesPage(Type aPageType)
		{
			if (typeof (IProjectPropertiesPage).IsAssignableFrom(aPageType))
			{
				_PropertiesPagesTypes.Add(aPageType);
			}
			else
			{
				throw new Exception(Properties.Resources.Exception_ProjectPropertiesManager_RegisterProjectPropertiesPage);
			}
		}
	}
}
