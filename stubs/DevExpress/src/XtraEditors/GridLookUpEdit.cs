// Stand-in for the DevExpress WinForms suite: GridLookUpEditBase, GridLookUpEdit and PopupGridLookUpEditForm, an editor that picks a data source row from a drop-down grid.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors
{
    public class GridLookUpEditBase : LookUpEditBase
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEditBase Properties
        {
            get { return base.Properties as RepositoryItemGridLookUpEditBase; }
        }

        public override string EditorTypeName
        {
            get { return "GridLookUpEditBase"; }
        }

        /// <summary>Moves the drop-down grid's focus to the row at the data source index.</summary>
        protected virtual void FindUpdatePopupSelectedItem(int itemIndex)
        {
            PopupGridLookUpEditForm form = PopupForm as PopupGridLookUpEditForm;
            if (form != null) form.FocusDataSourceRow(itemIndex);
        }

        public override void ShowPopup()
        {
            base.ShowPopup();
            if (!IsPopupOpen) return;
            IList rows = Properties.GetRows();
            object row = Properties.GetRowByKeyValue(EditValue);
            int index = rows != null && row != null ? rows.IndexOf(row) : -1;
            if (index >= 0) FindUpdatePopupSelectedItem(index);
        }
    }

    /// <summary>The drop-down is a grid with Properties.View over Properties.DataSource; a click or Enter takes the focused row.</summary>
    public class GridLookUpEdit : GridLookUpEditBase
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEdit Properties
        {
            get { return base.Properties as RepositoryItemGridLookUpEdit; }
        }

        public override string EditorTypeName
        {
            get { return "GridLookUpEdit"; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            RepositoryItem item = base.CreateRepositoryItem();
            return item as RepositoryItemGridLookUpEdit ?? new RepositoryItemGridLookUpEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupGridLookUpEditForm(this);
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    [ToolboxItem(false)]
    public class PopupGridLookUpEditForm : CustomBlobPopupForm
    {
        readonly GridControl _Grid;

        public PopupGridLookUpEditForm(GridLookUpEdit ownerEdit)
            : base(ownerEdit)
        {
            _Grid = new GridControl();
            _Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _Grid.CellClick += delegate(object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0) OwnerEdit.ClosePopup();
            };
            Controls.Add(_Grid);
        }

        /// <summary>The grid of the drop-down.</summary>
        public GridControl Grid
        {
            get { return _Grid; }
        }

        RepositoryItemGridLookUpEdit GridProperties
        {
            get { return ((GridLookUpEdit)OwnerEdit).Properties; }
        }

        protected override Control EmbeddedControl
        {
            get { return _Grid; }
        }

        public override object ResultValue
        {
            get
            {
                GridView view = _Grid.MainView as GridView;
                if (view == null || view.FocusedRowHandle < 0) return OwnerEdit.EditValue;
                object row = view.GetRow(view.FocusedRowHandle);
                return row != null ? GridProperties.GetFieldValue(row, GridProperties.ValueMember) : OwnerEdit.EditValue;
            }
        }

        /// <summary>The natural size: the editor's width (or PopupFormWidth) and about ten rows.</summary>
        protected override Size DefaultBlobFormSize
        {
            get
            {
                Size size = base.DefaultBlobFormSize;
                if (GridProperties.PopupFormWidth > 0) size.Width = GridProperties.PopupFormWidth;
                return size;
            }
        }

        public override void ShowPopupForm()
        {
            RepositoryItemGridLookUpEdit p = GridProperties;
            if (_Grid.MainView != p.View) _Grid.MainView = p.View;
            _Grid.DataSource = p.DataSource;
            _Grid.Size = new Size(Math.Max(OwnerEdit.Width, p.PopupFormWidth), 10 * (_Grid.RowTemplate.Height) + _Grid.ColumnHeadersHeight + 2);
            base.ShowPopupForm();
            _Grid.Focus();
        }

        /// <summary>Focuses the grid row of the data source row at the index.</summary>
        internal void FocusDataSourceRow(int dataSourceIndex)
        {
            GridView view = _Grid.MainView as GridView;
            if (view == null) return;
            int handle = view.GetRowHandle(dataSourceIndex);
            if (handle >= 0) view.FocusedRowHandle = handle;
        }
    }
}
