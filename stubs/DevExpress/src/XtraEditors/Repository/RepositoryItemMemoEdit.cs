// Stand-in for the DevExpress WinForms suite: RepositoryItemMemoEdit, the settings of a multi-line text editor.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        bool _WordWrap = true;
        ScrollBars _ScrollBars = ScrollBars.Vertical;

        public override string EditorTypeName
        {
            get { return "MemoEdit"; }
        }

        [DefaultValue(true)]
        public bool WordWrap
        {
            get { return _WordWrap; }
            set { _WordWrap = value; OnPropertiesChanged(); }
        }

        /// <summary>Enter starts a new line (else it goes to the form's accept button).</summary>
        [DefaultValue(true)]
        public bool AcceptsReturn
        {
            get { return _AcceptsReturn; }
            set { _AcceptsReturn = value; OnPropertiesChanged(); }
        }
        bool _AcceptsReturn = true;

        [DefaultValue(ScrollBars.Vertical)]
        public ScrollBars ScrollBars
        {
            get { return _ScrollBars; }
            set { _ScrollBars = value; OnPropertiesChanged(); }
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemMemoEdit source = item as RepositoryItemMemoEdit;
            if (source == null) return;
            _WordWrap = source.WordWrap;
            _ScrollBars = source.ScrollBars;
            _AcceptsReturn = source.AcceptsReturn;
        }
    }
}
