// Stand-in for the DevExpress WinForms suite: OptionsColumn and OptionsColumnFilter, what a grid column lets the user do.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The stand-in's grid lets the user do none of these on its own, so the flags are kept only.</summary>
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
            AllowFocus = true;
            AllowMove = true;
            AllowSize = true;
            AllowGroup = DefaultBoolean.Default;
            AllowSort = DefaultBoolean.Default;
            ShowInCustomizationForm = true;
            AllowShowHide = true;
            AllowMerge = DefaultBoolean.Default;
            ShowInExpressionEditor = true;
            TabStop = true;
        }

        public DefaultBoolean AllowMerge { get; set; }

        public bool AllowShowHide { get; set; }

        public bool ShowInExpressionEditor { get; set; }

        public bool TabStop { get; set; }

        public bool AllowEdit { get; set; }

        public bool AllowFocus { get; set; }

        public DefaultBoolean AllowGroup { get; set; }

        public bool AllowMove { get; set; }

        public bool AllowSize { get; set; }

        public DefaultBoolean AllowSort { get; set; }

        public bool ReadOnly { get; set; }

        public bool ShowInCustomizationForm { get; set; }
    }

    public class OptionsColumnFilter
    {
        public OptionsColumnFilter()
        {
            AllowFilter = true;
            AllowAutoFilter = true;
            ImmediateUpdateAutoFilter = true;
        }

        public bool AllowAutoFilter { get; set; }

        public bool ImmediateUpdateAutoFilter { get; set; }

        public bool AllowFilter { get; set; }
    }
}
