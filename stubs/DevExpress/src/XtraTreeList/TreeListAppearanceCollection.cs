// Stand-in for the DevExpress WinForms suite: TreeListAppearanceCollection, the named appearances of a tree list's parts.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// The parts a tree list's designer sets colours for. The stand-in colours its rows from Row,
    /// EvenRow and OddRow (their colours whose Options are on); the other parts are kept only.
    /// </summary>
    public class TreeListAppearanceCollection : BaseAppearanceCollection
    {
        public AppearanceObject Empty { get { return GetAppearance("Empty"); } }
        public AppearanceObject EvenRow { get { return GetAppearance("EvenRow"); } }
        public AppearanceObject FocusedCell { get { return GetAppearance("FocusedCell"); } }
        public AppearanceObject FocusedRow { get { return GetAppearance("FocusedRow"); } }
        public AppearanceObject FooterPanel { get { return GetAppearance("FooterPanel"); } }
        public AppearanceObject GroupButton { get { return GetAppearance("GroupButton"); } }
        public AppearanceObject GroupFooter { get { return GetAppearance("GroupFooter"); } }
        public AppearanceObject HeaderPanel { get { return GetAppearance("HeaderPanel"); } }
        public AppearanceObject HideSelectionRow { get { return GetAppearance("HideSelectionRow"); } }
        public AppearanceObject HorzLine { get { return GetAppearance("HorzLine"); } }
        public AppearanceObject OddRow { get { return GetAppearance("OddRow"); } }
        public AppearanceObject Preview { get { return GetAppearance("Preview"); } }
        public AppearanceObject Row { get { return GetAppearance("Row"); } }
        public AppearanceObject SelectedRow { get { return GetAppearance("SelectedRow"); } }
        public AppearanceObject TreeLine { get { return GetAppearance("TreeLine"); } }
        public AppearanceObject VertLine { get { return GetAppearance("VertLine"); } }
    }
}
