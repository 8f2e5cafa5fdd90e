// Stand-in for the DevExpress WinForms suite: CheckedComboBoxEdit and CheckedPopupContainerForm, an editor whose drop-down is a list of check boxes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The drop-down shows Properties.Items as a checked list (after a select-all row when
    /// SelectAllItemVisible); OK takes the rows' checks as the value, Escape or the close button
    /// drops them. The value and the items' checks follow each other: setting the value checks
    /// the items it names, checking an item changes the value.
    /// </summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        readonly PopupContainerControl _Container;
        readonly CheckedListBoxControl _List;
        int _SyncLock;
        bool _SettingSelectAll;

        public CheckedComboBoxEdit()
        {
            _List = new CheckedListBoxControl();
            _List.CheckOnClick = true;
            _List.Dock = DockStyle.Fill;
            _List.BorderStyle = BorderStyles.NoBorder;
            _List.ItemCheck += OnPopupItemCheck;
            _Container = new PopupContainerControl();
            _Container.Controls.Add(_List);
            Properties.PopupControl = _Container;
            Properties.Items.ItemChanged += OnItemsChecksChanged;
            Properties.Items.ListChanged += OnItemsListChanged;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return base.Properties as RepositoryItemCheckedComboBoxEdit; }
        }

        public override string EditorTypeName
        {
            get { return "CheckedComboBoxEdit"; }
        }

        public void SetEditValue(object value)
        {
            EditValue = value;
        }

        public void CheckAll()
        {
            SetAll(CheckState.Checked);
        }

        public void UnCheckAll()
        {
            SetAll(CheckState.Unchecked);
        }

        public override void ShowPopup()
        {
            if (!IsPopupOpen) FillPopupList();
            base.ShowPopup();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new CheckedPopupContainerForm(this);
        }

        /// <summary>The value the rows of the drop-down make.</summary>
        protected internal override object GetPopupResultValue()
        {
            List<string> values = new List<string>();
            for (int i = SelectAllShift; i < _List.Items.Count; i++)
                if (_List.Items[i].CheckState == CheckState.Checked) values.Add(Convert.ToString(_List.Items[i].Value));
            return string.Join(Properties.SeparatorChar + " ", values.ToArray());
        }

        protected override void OnEditValueChanged()
        {
            if (_SyncLock == 0)
            {
                _SyncLock++;
                try
                {
                    Properties.SetItemsCheckedByValue(EditValue);
                }
                finally
                {
                    _SyncLock--;
                }
            }
            base.OnEditValueChanged();
        }

        int SelectAllShift
        {
            get { return Properties.SelectAllItemVisible ? 1 : 0; }
        }

        void SetAll(CheckState state)
        {
            Properties.Items.BeginUpdate();
            try
            {
                foreach (CheckedListBoxItem item in Properties.Items) item.CheckState = state;
            }
            finally
            {
                Properties.Items.EndUpdate();
            }
        }

        void OnItemsChecksChanged(object sender, EventArgs e)
        {
            if (_SyncLock > 0) return;
            _SyncLock++;
            try
            {
                EditValue = Properties.GetCheckedItemsValue();
            }
            finally
            {
                _SyncLock--;
            }
            RefreshEditValue();
        }

        /// <summary>New items take their checks from the value; without a value, the value is taken from their checks.</summary>
        void OnItemsListChanged(object sender, EventArgs e)
        {
            if (_SyncLock > 0) return;
            if (Properties.SplitValue(EditValue).Count > 0)
            {
                _SyncLock++;
                try
                {
                    Properties.SetItemsCheckedByValue(EditValue);
                }
                finally
                {
                    _SyncLock--;
                }
                RefreshEditValue();
            }
            else
                OnItemsChecksChanged(sender, e);
        }

        void FillPopupList()
        {
            CheckedListBoxItemCollection items = Properties.GetItems();
            _List.Items.BeginUpdate();
            try
            {
                _List.Items.Clear();
                if (Properties.SelectAllItemVisible) _List.Items.Add(new CheckedListBoxItem(null, Properties.SelectAllItemCaption, SelectAllState()));
                foreach (CheckedListBoxItem item in items)
                    _List.Items.Add(new CheckedListBoxItem(item.Value, item.ToString(), item.CheckState, item.Enabled));
            }
            finally
            {
                _List.Items.EndUpdate();
            }
            _List.ForceInitialize();
            int rows = Math.Max(1, Math.Min(Properties.DropDownRows, _List.Items.Count));
            int rowHeight = Math.Max(CheckedListBoxRowHeight, Font.Height + 4);
            _Container.Size = new Size(Math.Max(Width, 120), rows * rowHeight + 4);
        }

        int CheckedListBoxRowHeight
        {
            get { return DevExpress.XtraEditors.ViewInfo.CheckedListBoxViewInfo.CheckSize + 4; }
        }

        CheckState SelectAllState()
        {
            int start = SelectAllShift;
            IEnumerable<CheckedListBoxItem> items = _List.Items.Count > 0 ? (IEnumerable<CheckedListBoxItem>)PopupRows() : Properties.GetItems();
            bool any = false;
            bool all = true;
            foreach (CheckedListBoxItem item in items)
            {
                if (item.CheckState == CheckState.Checked) any = true; else all = false;
            }
            return any ? (all ? CheckState.Checked : CheckState.Indeterminate) : CheckState.Unchecked;
        }

        List<CheckedListBoxItem> PopupRows()
        {
            List<CheckedListBoxItem> rows = new List<CheckedListBoxItem>();
            for (int i = SelectAllShift; i < _List.Items.Count; i++) rows.Add(_List.Items[i]);
            return rows;
        }

        /// <summary>The select-all row checks or unchecks every row (each as if the user did it); the other rows keep the select-all row in step.</summary>
        void OnPopupItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (!Properties.SelectAllItemVisible || _SettingSelectAll) return;
            _SettingSelectAll = true;
            try
            {
                if (e.Index == 0)
                {
                    CheckState state = e.State == CheckState.Checked ? CheckState.Checked : CheckState.Unchecked;
                    for (int i = 1; i < _List.Items.Count; i++) _List.ChangeCheckStateByUser(i, state);
                }
                if (_List.Items.Count > 0) _List.Items[0].CheckState = SelectAllState();
            }
            finally
            {
                _SettingSelectAll = false;
            }
        }
    }

    /// <summary>The drop-down of a CheckedComboBoxEdit: the checked list with OK and close buttons under it.</summary>
    [ToolboxItem(false)]
    public class CheckedPopupContainerForm : PopupContainerForm
    {
        public CheckedPopupContainerForm(CheckedComboBoxEdit ownerEdit)
            : base(ownerEdit)
        {
            fShowOkButton = true;
            fCloseButtonStyle = BlobCloseButtonStyle.Glyph;
        }
    }
}
