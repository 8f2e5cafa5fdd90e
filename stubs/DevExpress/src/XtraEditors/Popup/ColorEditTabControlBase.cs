// Stand-in for the DevExpress WinForms suite: ColorEditTabControlBase, the tab control of a colour drop-down (Custom, Web, System pages).
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>Starts with three pages, in this order: custom cells, web colours, system colours.</summary>
    [ToolboxItem(false)]
    public class ColorEditTabControlBase : XtraTabControl
    {
        public ColorEditTabControlBase()
        {
            TabStop = false;
            TabPages.AddRange(new XtraTabPage[]
            {
                new XtraTabPage(Localizer.Active.GetLocalizedString(StringId.ColorTabCustom)),
                new XtraTabPage(Localizer.Active.GetLocalizedString(StringId.ColorTabWeb)),
                new XtraTabPage(Localizer.Active.GetLocalizedString(StringId.ColorTabSystem))
            });
        }
    }
}
