using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    /// <summary>
    /// Definitions shared by the page editors (menus, links).
    /// </summary>
    public static class EwPageDefines
    {
        /// <summary>
        /// What an item type implements, as values of <see cref="ItemTypeFlags"/>.
        /// </summary>
        public static class EwItemImplementFlags
        {
            /// <summary>
            /// The item has an EasyWeb link ("ew/&lt;guid&gt;-&lt;lang&gt;") that shows it in the browser,
            /// so a menu item may point to it: a page, as the links' older name says.
            /// </summary>
            public const ItemTypeFlags ImplementsEwLink = ItemEditorFlags.PageInputForm;
        }
    }
}
