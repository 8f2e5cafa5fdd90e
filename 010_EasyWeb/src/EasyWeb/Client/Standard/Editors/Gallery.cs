/*
 * Registers the "std.gallery" item type as a single shared instance. It is the only type in this
 * set that uses CustomContent and the NoOptions flag. The private constructor sets its metadata
 * once. CreateItemEditor opens a GalleryItem editor for each node.
 */
using EasyWeb.Client.Standard.Editors.GalleryItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť  Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class Gallery : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private Gallery()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.GalleryItem.Icon.gif");

            ItemTypeName = "std.gallery";
            ItemTypeDescription = Properties.Resources.Gallery_Gallery_Description;
            ItemTypeIsCloneable = true;
            ItemPriority = 1005;

            AddRelevantParentType("std.partition");

            // The AdvancedUser level check is evaluated once, at singleton construction, and the
            // result is stored.
            CanCreateByUser = PermsHelper.UserLevelCheck(EasyWebUserLevel.AdvancedUser);

            IsVisibleInProject = true;
            ContentType = ItemContentType.CustomContent;
            // NoOptions is the only flag set here; no child-editing or naming flags are combined
            // with it.
            ItemFlags = ItemTypeFlags.NoOptions;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static IItemEditorType _Instance = new Gallery();
    }
}
