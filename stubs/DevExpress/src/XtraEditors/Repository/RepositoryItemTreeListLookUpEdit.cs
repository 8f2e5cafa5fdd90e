// Stand-in for the DevExpress WinForms suite: RepositoryItemTreeListLookUpEdit, the settings of an editor that picks a data source row from a drop-down tree list.
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// TreeList is the tree the drop-down shows; it is bound to DataSource (its KeyFieldName and
    /// ParentFieldName make the tree). The value is the ValueMember of the chosen row.
    /// </summary>
    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        TreeList _TreeList;

        public RepositoryItemTreeListLookUpEdit()
        {
            PropertiesChanged += delegate
            {
                if (_TreeList != null && _TreeList.DataSource != DataSource) _TreeList.DataSource = DataSource;
            };
        }

        public override string EditorTypeName
        {
            get { return "TreeListLookUpEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeList TreeList
        {
            get
            {
                if (_TreeList == null)
                {
                    _TreeList = new TreeList();
                    _TreeList.OptionsBehavior.Editable = false;
                    _TreeList.DataSource = DataSource;
                }
                return _TreeList;
            }
        }

        /// <summary>Whether the drop-down sizes its columns to their texts (kept only).</summary>
        [DefaultValue(BestFitMode.None)]
        public BestFitMode BestFitMode { get; set; }

        /// <summary>Whether hovering a row focuses it (kept only).</summary>
        [DefaultValue(false)]
        public bool AllowSelectOnHover { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemTreeListLookUpEdit source = item as RepositoryItemTreeListLookUpEdit;
            if (source == null) return;
            BestFitMode = source.BestFitMode;
            AllowSelectOnHover = source.AllowSelectOnHover;
        }
    }
}
