/*
 * Contract for extending an HTML editor, keyed on the current selection info. An implementer adds
 * items to the popup menu, supplies a path item for an element, reports a double-click priority
 * and handles the double-click itself. The delegate shares ConstructPopupMenu's signature.
 */
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor
{
    //----------------------------------------------------------------------
    public interface IHtmlEditorInteraction
    {
        void ConstructPopupMenu(PopupMenuItems aMenuItems, HtmlSelectionInfo aSelectionInfo);

        HtmlElementPathItemInfo GetHtmlElementPathItem(IHTMLElement aElement, HtmlSelectionInfo aSelectionInfo);

        int GetDoubleClickPriority(HtmlSelectionInfo aSelectionInfo);

        void DoDoubleClick(HtmlSelectionInfo aSelectionInfo);
    }

    //----------------------------------
    public delegate void PopupMenuConstructHandler(PopupMenuItems aPopupMenuItems, HtmlSelectionInfo aSelectionInfo);
}
