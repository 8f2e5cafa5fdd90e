/*
 * Registers the "std.folder" item type as a single shared instance with no content of its own. It
 * is the only editor type in this set that names no parent type and does not override
 * CreateItemEditor, so editing falls back to the base class. Its children are registered as "*"
 * rather than as a named type.
 */
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class Folder : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private Folder()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.FolderItem.Icon.gif");

            ItemTypeName = "std.folder";
            ItemTypeDescription = Properties.Resources.Folder_Folder_Description;
            // At 100, this is the lowest priority among these item types.
            ItemPriority = 100;

            AddRelevantChildrenType("*");

            CanCreateByUser = PermsHelper.UserLevelCheck(EasyWebUserLevel.User);

            IsVisibleInProject = true;
            ContentType = ItemContentType.NoContent;
            ItemFlags = ItemTypeFlags.SystemChildEditable;
        }

        private static IItemEditorType _Instance = new Folder();
    }
}
