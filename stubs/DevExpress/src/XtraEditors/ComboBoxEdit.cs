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
            // The item of the list (which may differ from EditValue while it equals it, as a
            // localized enum item equals its bare value).
            get { int index = SelectedIndex; return index >= 0 ? Properties.Items[index] : null; }
            set { EditValue = value; }
        }

        /// <summary>Raised when EditValue moves to another item of the list (or off the list).</summary>
        public event System.EventHandler SelectedIndexChanged;

        /// <summary>Raised after the value changed.</summary>
        public event System.EventHandler SelectedValueChanged;

        /// <summary>Raised before Up / Down (popup closed) or the mouse wheel steps to the previous or next item.</summary>
        public event DevExpress.XtraEditors.Controls.SpinEventHandler Spin;

        int _LastSelectedIndex = -1;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && !IsPopupOpen && e.Modifiers == Keys.None && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                DoSpin(e.KeyCode == Keys.Up);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Focused && !IsPopupOpen && e.Delta != 0) DoSpin(e.Delta > 0);
        }

        /// <summary>Raises Spin; unless a handler took it, steps to the previous (up) or next item.</summary>
        void DoSpin(bool up)
        {
            DevExpress.XtraEditors.Controls.SpinEventArgs e = new DevExpress.XtraEditors.Controls.SpinEventArgs(up);
            if (Spin != null) Spin(this, e);
            if (e.Handled || Properties.ReadOnly || Properties.Items.Count == 0) return;
            int index = SelectedIndex;
            index = e.IsSpinUp ? (index < 0 ? Properties.Items.Count - 1 : System.Math.Max(0, index - 1)) : System.Math.Min(Properties.Items.Count - 1, index + 1);
            SelectedIndex = index;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (SelectedValueChanged != null) SelectedValueChanged(this, System.EventArgs.Empty);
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
