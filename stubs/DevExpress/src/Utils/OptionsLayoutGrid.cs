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

    public class OptionsColumnLayout
    {
        public OptionsColumnLayout()
        {
            StoreLayout = true;
            StoreAppearance = true;
        }

        public bool StoreLayout { get; set; }

        public bool StoreAppearance { get; set; }
    }
}
