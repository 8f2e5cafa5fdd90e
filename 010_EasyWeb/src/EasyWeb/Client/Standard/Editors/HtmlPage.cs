/*
 * Registers the "std.htmlpage" item type as a single shared instance. It is the only editor type
 * here that names both a parent (std.partition) and specific child types (content files and image
 * files). Instance returns the object, and CreateItemEditor opens a new HtmlPageItem editor for
 * the node.
 */
using EasyWeb.Client.Standard.Editors.HtmlPageItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class HtmlPage : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private HtmlPage()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.HtmlPageItem.Icon.gif");

            ItemTypeName = "std.htmlpage";
            ItemTypeDescription = Properties.Resources.HtmlPage_HtmlPage_Description;
            ItemTypeIsCloneable = true;
            // Priority 1001 is the lowest of the partition-parented types in this set.
            ItemPriority = 1001;

            AddRelevantParentType("std.partition");
            // Each call registers one allowed child type, so a page may hold content files and
            // image files beneath it.
            AddRelevantChildrenType("std.contentfile");
            AddRelevantChildrenType("std.imagefile");

            CanCreateByUser = PermsHelper.UserLevelCheck(EasyWebUserLevel.AdvancedUser);

            IsVisibleInProject = true;
            ContentType = ItemContentType.DatabaseContent;
            // This is the same flag combination that ContentFile uses.
            ItemFlags = ItemTypeFlags.SystemChildEditable|ItemTypeFlags.SubtreeChildEditable|ItemTypeFlags.Allow24Chars|ItemTypeFlags.NoHiddenExtension;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static IItemEditorType _Instance = new HtmlPage();
    }
}
