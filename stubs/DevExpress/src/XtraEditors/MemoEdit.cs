// Stand-in for the DevExpress WinForms suite: MemoEdit, a multi-line text editor.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A multi-line TextEdit (Enter starts a new line); MaskBox is the text box itself.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties
        {
            get { return base.Properties as RepositoryItemMemoEdit; }
        }

        public override string EditorTypeName
        {
            get { return "MemoEdit"; }
        }

        /// <summary>The text box the text is typed in.</summary>
        [Browsable(false)]
        public TextBox MaskBox
        {
            get { return this; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemMemoEdit p = Properties;
            if (p == null) return;
            WordWrap = p.WordWrap;
            ScrollBars = p.ScrollBars;
            AcceptsReturn = p.AcceptsReturn;
        }
    }
}
