// Stand-in for the DevExpress WinForms suite: OptionsLayoutBase, OptionsLayoutGrid and OptionsColumnLayout, what a grid view's saved layout holds.
namespace DevExpress.Utils
{
    public class OptionsLayoutBase
    {
        public OptionsLayoutBase()
        {
            StoreAppearance = true;
        }

        public bool StoreAppearance { get; set; }
    }

    /// <summary>
    /// The stand-in grid view saves the columns' order, visibility and width when Columns.StoreLayout
    /// is set; the other flags are kept only.
    /// </summary>
    public class OptionsLayoutGrid : OptionsLayoutBase
    {
        readonly OptionsColumnLayout _Columns = new OptionsColumnLayout();

        public OptionsLayoutGrid()
        {
            StoreDataSettings = true;
            StoreVisualOptions = true;
        }

        public OptionsColumnLayout Columns
        {
            get { return _Columns; }
        }

        public bool StoreDataSettings { get; set; }

        public bool StoreVisualOptions { get; set; }
    }

    /// <summary>AddNewColumns and RemoveOldColumns are kept only: a restored layout changes only the columns it names that the view has.</summary>
    public class OptionsColumnLayout
    {
        public OptionsColumnLayout()
        {
            StoreLayout = true;
            StoreAppearance = true;
            AddNewColumns = true;
            RemoveOldColumns = true;
        }

        public bool AddNewColumns { get; set; }

        public bool RemoveOldColumns { get; set; }

        public bool StoreLayout { get; set; }

        public bool StoreAppearance { get; set; }
    }
}
