using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    /// <summary>
    /// The older names of the item type flags that mark items a link may point to; they are values
    /// of <see cref="ItemTypeFlags"/> and are tested against IItemEditorType.ItemFlags.
    /// </summary>
    public static class ItemEditorFlags
    {
        /// <summary>
        /// A page with its own address, shown in the browser.
        /// </summary>
        public const ItemTypeFlags PageInputForm = ItemTypeFlags.SupportPreviewInBrowser;

        /// <summary>
        /// A folder-like item that groups the linkable items under it.
        /// </summary>
        public const ItemTypeFlags Section = ItemTypeFlags.IsFolder;

        /// <summary>
        /// The shop basket page; it has no flag of its own in ItemTypeFlags, so it takes the bit
        /// after the declared ones.
        /// </summary>
        public const ItemTypeFlags Basket = (ItemTypeFlags)(1 << 15);
    }
}
