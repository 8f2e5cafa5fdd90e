using System.Drawing;

namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// One entry of a popup menu that does not depend on a UI toolkit; renderers (DevExpress bars,
    /// DXMenu) build their own items from it and call DoItemAction when the item is clicked.
    /// </summary>
    public interface IPopupMenuItem
    {
        string Text { get; set; }

        Image Glyph { get; set; }

        bool Checked { get; set; }

        bool Visible { get; set; }

        bool Enabled { get; set; }

        object Data { get; set; }

        object Tag { get; set; }

        PopupMenuItemType ItemType { get; set; }

        bool DividerBefore { get; set; }

        bool DividerAfter { get; set; }

        bool IsDivider { get; }

        bool HasSubItems { get; }

        IPopupMenuItems SubItems { get; }

        /// <summary>
        /// The toolkit control built for this item by the renderer, if it keeps one.
        /// </summary>
        object ItemControl { get; set; }

        /// <summary>
        /// Runs the item's action: a CheckBox item switches Checked, any other executes.
        /// </summary>
        void DoItemAction();
    }
}
