/*
 * Registers the "std.htmlmenu" item type as a single shared instance. The constructor sets its
 * metadata, a partition parent and WebMaster-level creation rights. Instance exposes the object,
 * and CreateItemEditor creates a new HtmlMenuItem editor for each node.
 */
using EasyWeb.Client.Standard.Editors.HtmlMenuItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class HtmlMenu : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private HtmlMenu()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.HtmlMenuItem.Icon.gif");

            ItemTypeName = "std.htmlmenu";
            ItemTypeDescription = Properties.Resources.HtmlMenu_HtmlMenu_Description;
            ItemTypeIsCloneable = true;
            // Priority 1010 is shared with AspxTemplate and HtmlTemplate.
            ItemPriority = 1010;

            AddRelevantParentType("std.partition");

            // The level check result is stored once, when the singleton is built.
            CanCreateByUser = PermsHelper.UserLevelCheck(EasyWebUserLevel.WebMaster);

            IsVisibleInProject = true;
            ContentType = ItemContentType.DatabaseContent;
            ItemFlags = ItemTypeFlags.None;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static IItemEditorType _Instance = new HtmlMenu();
    }
}
