using System.Collections.Generic;
using System.Drawing;

namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// An ordered list of popup menu items; enumerating it gives the items of this level.
    /// </summary>
    public interface IPopupMenuItems : IEnumerable<IPopupMenuItem>
    {
        IPopupMenuItem CreateItem([JetBrains.Annotations.NotNull] string aText);

        IPopupMenuItem CreateItem(string aText, Image aGlyph);

        IPopupMenuItem CreateItem(string aText, OnPopupItemActionHandler aOnExecute);

        IPopupMenuItem CreateItem(string aText, OnPopupItemActionHandler aOnExecute, Image aGlyph);

        IPopupMenuItem CreateItem(string aText, OnPopupItemActionHandler aOnExecute, object aTag);

        /// <summary>
        /// Tag and glyph may be left out, the action given by name (onItemAction: ...).
        /// </summary>
        IPopupMenuItem CreateItem(string aText, OnPopupItemActionHandler onItemAction, object aTag = null, Image aGlyph = null);

        [JetBrains.Annotations.NotNull]
        IPopupMenuItem CreateDivider();

        IPopupMenuItem this[int aIndex] { get; }
    }
}
