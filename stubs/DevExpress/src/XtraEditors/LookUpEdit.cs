// Stand-in for the DevExpress WinForms suite: LookUpEditBase, LookUpEdit and PopupLookUpEditForm, an editor that picks a row of a data source from a drop-down list.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The value is the ValueMember of a row of Properties.DataSource; the text shown is its
    /// DisplayMember. Typing the text of a row picks that row; emptying the text clears the value.
    /// </summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditBase Properties
        {
            get { return base.Properties as RepositoryItemLookUpEditBase; }
        }

        public override string EditorTypeName
        {
            get { return "LookUpEditBase"; }
        }

        IBindingList _List;

        /// <summary>Follows the rows of the data source, so that a list filled after the value was set shows the value's text.</summary>
        protected override void FireChanged()
        {
            base.FireChanged();
            IBindingList list = Properties.GetRows() as IBindingList;
            if (list == _List) return;
            if (_List != null) _List.ListChanged -= List_ListChanged;
            _List = list;
            if (_List != null) _List.ListChanged += List_ListChanged;
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshEditValue();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _List != null) _List.ListChanged -= List_ListChanged;
            base.Dispose(disposing);
        }

        /// <summary>The data source row of the value, or null.</summary>
        public object GetSelectedDataRow()
        {
            return Properties.GetRowByKeyValue(EditValue);
        }

        protected override object ExtractParsedValue(ConvertEditValueEventArgs e)
        {
            if (e.Handled) return e.Value;
            string text = Convert.ToString(e.Value);
            if (string.IsNullOrEmpty(text)) return null;
            object key = Properties.GetKeyValueByDisplayText(text);
            return key ?? EditValue;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties
        {
            get { return base.Properties as RepositoryItemLookUpEdit; }
        }

        public override string EditorTypeName
        {
            get { return "LookUpEdit"; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupLookUpEditForm(this);
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// The rows of the data source in a list with the visible Properties.Columns (the
    /// DisplayMember field when there are none); the row of the value is selected. A click or
    /// Enter takes the row, Escape keeps the old value.
    /// </summary>
    [ToolboxItem(false)]
    public class PopupLookUpEditForm : CustomBlobPopupForm
    {
        readonly ListView _List;
        IList _Rows;

        public PopupLookUpEditForm(LookUpEdit ownerEdit)
            : base(ownerEdit)
        {
            fCloseButtonStyle = BlobCloseButtonStyle.None;
            _List = new ListView();
            _List.View = View.Details;
            _List.FullRowSelect = true;
            _List.HideSelection = false;
            _List.MultiSelect = false;
            _List.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _List.MouseClick += delegate(object s, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && _List.GetItemAt(e.X, e.Y) != null) OwnerEdit.ClosePopup();
            };
            Controls.Add(_List);
        }

        RepositoryItemLookUpEdit LookUpProperties
        {
            get { return ((LookUpEdit)OwnerEdit).Properties; }
        }

        public override object ResultValue
        {
            get
            {
                if (_List.SelectedIndices.Count == 0 || _Rows == null) return OwnerEdit.EditValue;
                int index = _List.SelectedIndices[0];
                return index < _Rows.Count ? LookUpProperties.GetFieldValue(_Rows[index], LookUpProperties.ValueMember) : OwnerEdit.EditValue;
            }
        }

        protected override Control EmbeddedControl
        {
            get { return _List; }
        }

        public override void ShowPopupForm()
        {
            RepositoryItemLookUpEdit p = LookUpProperties;
            _Rows = p.GetRows();
            _List.BeginUpdate();
            try
            {
                _List.Columns.Clear();
                _List.Items.Clear();
                _List.HeaderStyle = p.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
                System.Collections.Generic.List<LookUpColumnInfo> columns = new System.Collections.Generic.List<LookUpColumnInfo>();
                foreach (LookUpColumnInfo c in p.Columns) if (c.Visible) columns.Add(c);
                if (columns.Count == 0) columns.Add(new LookUpColumnInfo(p.DisplayMember));
                foreach (LookUpColumnInfo c in columns)
                    _List.Columns.Add(string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption, Math.Max(c.Width, 20));
                int selected = -1;
                if (_Rows != null)
                {
                    for (int i = 0; i < _Rows.Count; i++)
                    {
                        string[] texts = new string[columns.Count];
                        for (int c = 0; c < columns.Count; c++) texts[c] = CellText(_Rows[i], columns[c]);
                        _List.Items.Add(new ListViewItem(texts));
                        if (selected < 0 && OwnerEdit.EditValue != null && Equals(p.GetFieldValue(_Rows[i], p.ValueMember), OwnerEdit.EditValue)) selected = i;
                    }
                }
                if (p.BestFitMode != BestFitMode.None || columns.Count == 1)
                    foreach (ColumnHeader header in _List.Columns) header.Width = -2;
                if (selected >= 0)
                {
                    _List.Items[selected].Selected = true;
                    _List.Items[selected].Focused = true;
                }
                int rows = Math.Max(1, Math.Min(p.DropDownRows, _List.Items.Count));
                int rowHeight = Font.Height + 6;
                int width = p.PopupWidth > 0 ? p.PopupWidth : OwnerEdit.Width;
                _List.Size = new Size(width, rows * rowHeight + (p.ShowHeader ? rowHeight : 0) + 4);
                if (selected >= 0) _List.EnsureVisible(selected);
            }
            finally
            {
                _List.EndUpdate();
            }
            base.ShowPopupForm();
            _List.Focus();
        }

        string CellText(object row, LookUpColumnInfo column)
        {
            object value = LookUpProperties.GetFieldValue(row, column.FieldName);
            if (value == null || value is DBNull) return string.Empty;
            if (!string.IsNullOrEmpty(column.FormatString)) return string.Format("{0:" + column.FormatString + "}", value);
            return Convert.ToString(value);
        }
    }
}
