// Stand-in for the DevExpress WinForms suite: TreeListLookUpEdit and PopupTreeListLookUpEditForm, an editor that picks a data source row from a drop-down tree list.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraEditors
{
    /// <summary>The drop-down is Properties.TreeList; a click on a row, a double-click or Enter takes the focused row.</summary>
    public class TreeListLookUpEdit : LookUpEditBase
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTreeListLookUpEdit Properties
        {
            get { return base.Properties as RepositoryItemTreeListLookUpEdit; }
        }

        public override string EditorTypeName
        {
            get { return "TreeListLookUpEdit"; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTreeListLookUpEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupTreeListLookUpEditForm(this);
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    [ToolboxItem(false)]
    public class PopupTreeListLookUpEditForm : CustomBlobPopupForm
    {
        readonly TreeList _TreeList;

        public PopupTreeListLookUpEditForm(TreeListLookUpEdit ownerEdit)
            : base(ownerEdit)
        {
            fCloseButtonStyle = BlobCloseButtonStyle.None;
            _TreeList = ownerEdit.Properties.TreeList;
            _TreeList.MouseClick += OnTreeListMouseClick;
            _TreeList.DoubleClick += OnTreeListDoubleClick;
            Controls.Add(_TreeList);
        }

        RepositoryItemTreeListLookUpEdit TreeProperties
        {
            get { return ((TreeListLookUpEdit)OwnerEdit).Properties; }
        }

        protected override Control EmbeddedControl
        {
            get { return _TreeList; }
        }

        public override object ResultValue
        {
            get
            {
                object record = _TreeList.GetDataRecordByNode(_TreeList.FocusedNode);
                return record != null ? TreeProperties.GetFieldValue(record, TreeProperties.ValueMember) : OwnerEdit.EditValue;
            }
        }

        public override void ShowPopupForm()
        {
            if (_TreeList.DataSource != TreeProperties.DataSource) _TreeList.DataSource = TreeProperties.DataSource;
            _TreeList.ForceInitialize();
            if (_TreeList.Size.Height < 100) _TreeList.Size = new Size(Math.Max(OwnerEdit.Width, 200), 250);
            TreeListNode node = FindNodeOfValue(OwnerEdit.EditValue);
            if (node != null) _TreeList.FocusedNode = node;
            base.ShowPopupForm();
            _TreeList.Focus();
        }

        TreeListNode FindNodeOfValue(object value)
        {
            if (value == null || value is DBNull) return null;
            TreeListNode found = null;
            _TreeList.NodesIterator.DoOperation(node =>
            {
                if (found != null) return;
                object record = _TreeList.GetDataRecordByNode(node);
                if (record != null && Equals(TreeProperties.GetFieldValue(record, TreeProperties.ValueMember), value)) found = node;
            });
            return found;
        }

        void OnTreeListMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !OwnerEdit.IsPopupOpen) return;
            TreeListHitInfo hit = _TreeList.CalcHitInfo(e.Location);
            if (hit.Node != null && hit.HitInfoType == HitInfoType.Cell) OwnerEdit.ClosePopup();
        }

        void OnTreeListDoubleClick(object sender, EventArgs e)
        {
            if (OwnerEdit.IsPopupOpen) OwnerEdit.ClosePopup();
        }
    }
}
