/*
 * Registers the "std.fontfile" item type as a single shared instance. Its content kind is
 * DatabaseFileContent, while most of the others here use DatabaseContent. Instance returns the
 * object built by the private constructor, and CreateItemEditor creates a new FontFileItem editor
 * per node.
 */
using EasyWeb.Client.Standard.Editors.FontFileItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class FontFile : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private FontFile()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.FontFileItem.Icon.gif");

            ItemTypeName = "std.fontfile";
            ItemTypeDescription = Properties.Resources.FontFile_FontFile_Description;
            ItemTypeIsCloneable = true;
            // Priority 3006 is the highest value set among these item types.
            ItemPriority = 3006;

            AddRelevantParentType("std.partition");

            // The permission value is captured once, when the instance is constructed.
            CanCreateByUser = PermsHelper.CanEditItemsTemplatesWithCode;

            IsVisibleInProject = true;
            ContentType = ItemContentType.DatabaseFileContent;
            ItemFlags = ItemTypeFlags.None;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static IItemEditorType _Instance = new FontFile();
    }
}
