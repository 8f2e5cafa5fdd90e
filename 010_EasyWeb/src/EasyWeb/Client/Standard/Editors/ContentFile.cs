/*
 * Registers the "std.contentfile" item type as a single shared instance. The constructor sets its
 * metadata, a partition parent and creation rights for advanced users. Instance returns that
 * object, and CreateItemEditor builds a fresh editor for each tree node passed in.
 */
using EasyWeb.Client.Standard.Editors.ContentFileItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class ContentFile : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private ContentFile()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.ContentFileItem.Icon.gif");

            ItemTypeName = "std.contentfile";
            ItemTypeDescription = Properties.Resources.ContentFile_ContentFile_Description;
            ItemTypeIsCloneable = true;
            ItemPriority = 1006;

            AddRelevantParentType("std.partition");

            // The user-level check runs once, during construction of the singleton.
            CanCreateByUser = PermsHelper.UserLevelCheck(EasyWebUserLevel.AdvancedUser);

            IsVisibleInProject = true;
            ContentType = ItemContentType.DatabaseContent;
            // This same four-flag OR combination is set on HtmlPage. HtmlPage also lists
            // std.contentfile as an allowed child type.
            ItemFlags = ItemTypeFlags.SystemChildEditable|ItemTypeFlags.SubtreeChildEditable|ItemTypeFlags.Allow24Chars|ItemTypeFlags.NoHiddenExtension;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static IItemEditorType _Instance = new ContentFile();
    }
}
