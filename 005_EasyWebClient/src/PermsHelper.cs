using EasyWeb.Interfaces;
using Tortadex.CentaurClient;

namespace EasyWeb.Client
{
    /// <summary>
    /// The EasyWeb user level of the logged-in user and the rights derived from it. The level comes
    /// from the server's permission templates: "ew_system:admin" makes a WebMaster (the old
    /// User_Level_SuperAdmin), "ew_system:admin_content" an AdvancedUser (the old User_Level_Admin),
    /// anybody else is a plain User. The server caches the permission answers per session.
    /// </summary>
    public static class PermsHelper
    {
        /// <summary>
        /// The highest level the user's permissions give.
        /// </summary>
        private static EasyWebUserLevel UserLevel
        {
            get
            {
                if (CentaurProvider.Instance.CheckPermTemplate("ew_system:admin"))
                    return EasyWebUserLevel.WebMaster;
                if (CentaurProvider.Instance.CheckPermTemplate("ew_system:admin_content"))
                    return EasyWebUserLevel.AdvancedUser;
                return EasyWebUserLevel.User;
            }
        }

        /// <summary>
        /// True when the user has at least the given level.
        /// </summary>
        public static bool UserLevelCheck(EasyWebUserLevel aUserLevel)
        {
            return UserLevel >= aUserLevel;
        }

        /// <summary>
        /// The level's name, as shown to the user (start screen).
        /// </summary>
        public static string UserLevelInfo
        {
            get { return UserLevel.ToString(); }
        }

        /// <summary>
        /// Content administrator or higher (the old User_Level_Admin).
        /// </summary>
        public static bool UserLevelAdmin
        {
            get { return UserLevelCheck(EasyWebUserLevel.User_Level_Admin); }
        }

        /// <summary>
        /// The level that designs templates, components and configurations (WebMaster).
        /// </summary>
        public static bool UserLevelTemplateDesigner
        {
            get { return UserLevelCheck(EasyWebUserLevel.WebMaster); }
        }

        /// <summary>
        /// The "ew_system:admin_content" permission itself (folder properties of the project tree).
        /// </summary>
        public static bool PermAdminContent
        {
            get { return Project.Instance.CheckEasyWebPermSystem("admin_content"); }
        }

        /// <summary>
        /// Item types whose content is code (templates, ASPX, fonts) are created by WebMasters only.
        /// </summary>
        public static bool CanEditItemsTemplatesWithCode
        {
            get { return UserLevelCheck(EasyWebUserLevel.WebMaster); }
        }

        /// <summary>
        /// Style sheets of the web are created by WebMasters only.
        /// </summary>
        public static bool CanEditItemsStylesCss
        {
            get { return UserLevelCheck(EasyWebUserLevel.WebMaster); }
        }

        /// <summary>
        /// Copying item identifiers (GUIDs) to the clipboard is a developer's tool (WebMaster).
        /// </summary>
        public static bool CanCopyIdentifiers
        {
            get { return UserLevelCheck(EasyWebUserLevel.WebMaster); }
        }

        /// <summary>
        /// Items at the top level of the project are created by content administrators and higher.
        /// </summary>
        public static bool CanCreateItemsRoot
        {
            get { return UserLevelAdmin; }
        }
    }
}
