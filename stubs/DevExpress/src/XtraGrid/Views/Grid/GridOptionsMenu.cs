// Stand-in for the DevExpress WinForms suite: GridOptionsMenu and GridOptionsFilter, the menus and filter editor a grid view offers.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The stand-in's grid shows no column, footer or group panel menus; the flags are kept only.</summary>
    public class GridOptionsMenu
    {
        public GridOptionsMenu()
        {
            EnableColumnMenu = true;
            EnableFooterMenu = true;
            EnableGroupPanelMenu = true;
            ShowAddNewSummaryItem = DefaultBoolean.Default;
        }

        public bool EnableColumnMenu { get; set; }

        public bool EnableFooterMenu { get; set; }

        public bool EnableGroupPanelMenu { get; set; }

        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
    }

    /// <summary>The stand-in's grid has no filter editor; the flag is kept only.</summary>
    public class GridOptionsFilter
    {
        public GridOptionsFilter()
        {
            AllowFilterEditor = true;
        }

        public bool AllowFilterEditor { get; set; }
    }
}
