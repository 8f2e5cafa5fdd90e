/*
 * Keeps a static list of page types that add extra pages to the user settings dialog. Registration
 * accepts only types implementing IUserConfigurationPropertiesPage and throws for any other. Each
 * call to CreateUserConfigurationPropertiesPages builds new page instances in registration order,
 * so a type registered twice yields two pages.
 */
using System;
using System.Collections.Generic;

namespace EasyWeb.Client.User.Configuration
{
    public static class UserConfigurationPropertiesManager
    {
        static UserConfigurationPropertiesManager()
        {
            _PropertiesPagesTypes = new List<Type>();
        }


        private static readonly List<Type> _PropertiesPagesTypes;

        public static IUserConfigurationPropertiesPage[] CreateUserConfigurationPropertiesPages()
        {
            var aPages = new List<IUserConfigurationPropertiesPage>();
            foreach (var aPageType in _PropertiesPagesTypes)
            {
                // Activator needs a public parameterless constructor; an instance that is not a
                // page is skipped.
                var aPage = Activator.CreateInstance(aPageType) as IUserConfigurationPropertiesPage;
                if (aPage != null)
                {
                    aPages.Add(aPage);
                }
            }
            return aPages.ToArray();
        }

        public static void RegisterProjectPropertiesPage(System.Type aPageType)
        {
            // Checks the type itself, so abstract types or types without a usable constructor
            // still pass here and fail only when pages are created.
            if (typeof(IUserConfigurationPropertiesPage).IsAssignableFrom(aPageType))
            {
                _PropertiesPagesTypes.Add(aPageType);
            }
            else
            {
                throw new Exception(Client.Properties.Resources.Exception_UserConfigurationPropertiesManager_RegisterProjectPropertiesPage);
            }
        }
    }
}
