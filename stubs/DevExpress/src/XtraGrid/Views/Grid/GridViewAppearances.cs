// Stand-in for the DevExpress WinForms suite: GridViewAppearances, the named appearances of a grid view's parts.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The parts a grid view's designer sets colours for; each is the collection's appearance of
    /// that name. The stand-in paints with the grid's own colours, so they are kept only, except
    /// EvenRow and OddRow (see GridOptionsView).
    /// </summary>
    public class GridViewAppearances : BaseAppearanceCollection
    {
        public AppearanceObject ColumnFilterButton { get { return GetAppearance("ColumnFilterButton"); } }
        public AppearanceObject ColumnFilterButtonActive { get { return GetAppearance("ColumnFilterButtonActive"); } }
        public AppearanceObject DetailTip { get { return GetAppearance("DetailTip"); } }
        public AppearanceObject Empty { get { return GetAppearance("Empty"); } }
        public AppearanceObject EvenRow { get { return GetAppearance("EvenRow"); } }
        public AppearanceObject FilterCloseButton { get { return GetAppearance("FilterCloseButton"); } }
        public AppearanceObject FilterPanel { get { return GetAppearance("FilterPanel"); } }
        public AppearanceObject FixedLine { get { return GetAppearance("FixedLine"); } }
        public AppearanceObject FocusedCell { get { return GetAppearance("FocusedCell"); } }
        public AppearanceObject FocusedRow { get { return GetAppearance("FocusedRow"); } }
        public AppearanceObject FooterPanel { get { return GetAppearance("FooterPanel"); } }
        public AppearanceObject GroupButton { get { return GetAppearance("GroupButton"); } }
        public AppearanceObject GroupFooter { get { return GetAppearance("GroupFooter"); } }
        public AppearanceObject GroupPanel { get { return GetAppearance("GroupPanel"); } }
        public AppearanceObject GroupRow { get { return GetAppearance("GroupRow"); } }
        public AppearanceObject HeaderPanel { get { return GetAppearance("HeaderPanel"); } }
        public AppearanceObject HideSelectionRow { get { return GetAppearance("HideSelectionRow"); } }
        public AppearanceObject HorzLine { get { return GetAppearance("HorzLine"); } }
        public AppearanceObject OddRow { get { return GetAppearance("OddRow"); } }
        public AppearanceObject Preview { get { return GetAppearance("Preview"); } }
        public AppearanceObject Row { get { return GetAppearance("Row"); } }
        public AppearanceObject RowSeparator { get { return GetAppearance("RowSeparator"); } }
        public AppearanceObject SelectedRow { get { return GetAppearance("SelectedRow"); } }
        public AppearanceObject TopNewRow { get { return GetAppearance("TopNewRow"); } }
        public AppearanceObject VertLine { get { return GetAppearance("VertLine"); } }
    }
}
