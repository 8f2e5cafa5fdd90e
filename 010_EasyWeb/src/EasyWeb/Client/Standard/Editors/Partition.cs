using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// The partition: a folder of the web's content, under which the content types of this module
    /// (pages, texts, styles, templates, files...) are created — they name "std.partition" as their
    /// parent type.
    /// </summary>
    public class Partition : ItemEditorTypeBase
    {
        /// <summary>
        /// Single shared descriptor; the private constructor keeps it the only instance.
        /// </summary>
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private Partition()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.PartitionItem.Icon.gif");

            ItemTypeName = "std.partition";
            ItemTypeDescription = Properties.Resources.Partition_Partition_Description;
            ItemPriority = 110;

            // Declares no parent type (placed anywhere, like a folder); its children are the types
            // that name it as their parent, and sub-partitions.
            AddRelevantChildrenType("std.partition");

            // Structuring the web's content is the content administrator's work.
            CanCreateByUser = PermsHelper.UserLevelCheck(EasyWebUserLevel.AdvancedUser);

            IsVisibleInProject = true;
            ContentType = ItemContentType.NoContent;
            ItemFlags = ItemTypeFlags.SystemChildEditable;
        }

        /// <summary>
        /// No item editor: like a folder, the partition holds no content of its own.
        /// </summary>
        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return null;
        }

        /// <summary>
        /// Created on type initialization, before the first Instance read.
        /// </summary>
        private static IItemEditorType _Instance = new Partition();
    }
}
