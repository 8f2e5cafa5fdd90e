// Stand-in for the DevExpress WinForms suite: ComboBoxEdit, a text editor whose drop-down lists Properties.Items.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The combo button (F4, Alt+Down) opens a list of Properties.Items; picking one (click or
    /// Enter) makes it the EditValue. Text may also be typed unless TextEditStyle forbids it.
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties
        {
            get { return base.Properties as RepositoryItemComboBox; }
        }

        public override string EditorTypeName
        {
            get { return "ComboBoxEdit"; }
        }

        /// <summary>Index of EditValue in Properties.Items, -1 when it is none of them.</summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? EditValue : null; }
            set { EditValue = value; }
        }

        /// <summary>Raised when EditValue moves to another item of the list (or off the list).</summary>
        public event System.EventHandler SelectedIndexChanged;

        int _LastSelectedIndex = -1;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index == _LastSelectedIndex) return;
            _LastSelectedIndex = index;
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, System.EventArgs.Empty);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupListBoxForm(this);
        }
    }

    /// <summary>The drop-down of a ComboBoxEdit: a list box of the items.</summary>
    [ToolboxItem(false)]
    public class PopupListBoxForm : PopupBaseForm
    {
        readonly ListBox _List;
        Size _ListSize;

        public PopupListBoxForm(ComboBoxEdit ownerEdit)
            : base(ownerEdit)
        {
            _List = new ListBox();
            _List.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _List.Dock = DockStyle.Fill;
            _List.IntegralHeight = false;
            _List.MouseClick += delegate
            {
                if (_List.SelectedIndex >= 0) OwnerEdit.ClosePopup();
            };
            Controls.Add(_List);
        }

        RepositoryItemComboBox ComboProperties
        {
            get { return ((ComboBoxEdit)OwnerEdit).Properties; }
        }

        public override object ResultValue
        {
            get { return _List.SelectedIndex >= 0 ? ComboProperties.Items[_List.SelectedIndex] : OwnerEdit.EditValue; }
        }

        protected override Control EmbeddedControl
        {
            get { return _List; }
        }

        public override void ShowPopupForm()
        {
            _List.BeginUpdate();
            try
            {
                _List.Items.Clear();
                foreach (object item in ComboProperties.Items) _List.Items.Add(item == null ? string.Empty : item.ToString());
                _List.SelectedIndex = ComboProperties.Items.IndexOf(OwnerEdit.EditValue);
            }
            finally
            {
                _List.EndUpdate();
            }
            int rows = System.Math.Max(1, System.Math.Min(ComboProperties.DropDownRows, ComboProperties.Items.Count));
            _ListSize = new Size(OwnerEdit.Width, rows * _List.ItemHeight + 4);
            base.ShowPopupForm();
            _List.Focus();
        }

        /// <summary>The list is docked in the window, so the window is sized from the rows to show.</summary>
        protected override Size CalcFormSizeCore()
        {
            return CalcFormSize(_ListSize);
        }
    }
}
