using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    /// <summary>
    /// The older names of the item type flags that mark items a link may point to; they are the
    /// <see cref="ItemTypeFlags"/> that this version's item types set for pages and for folders, and
    /// are tested against IItemEditorType.ItemFlags.
    /// </summary>
    public static class ItemEditorFlags
    {
        /// <summary>
        /// A page with its own address (the HTML page, and the content files it holds, set it).
        /// </summary>
        public const ItemTypeFlags PageInputForm = ItemTypeFlags.SubtreeChildEditable;

        /// <summary>
        /// A folder-like item that groups the linkable items under it (folders and partitions set it,
        /// and so do the pages, which hold their files).
        /// </summary>
        public const ItemTypeFlags Section = ItemTypeFlags.SystemChildEditable;

        /// <summary>
        /// The shop basket page; it has no flag of its own in ItemTypeFlags, so it takes the bit
        /// after the declared ones.
        /// </summary>
        public const ItemTypeFlags Basket = (ItemTypeFlags)(1 << 15);
    }
}
