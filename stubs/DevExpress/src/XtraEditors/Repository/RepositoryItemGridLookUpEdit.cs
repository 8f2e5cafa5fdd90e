// Stand-in for the DevExpress WinForms suite: RepositoryItemGridLookUpEditBase, RepositoryItemGridLookUpEdit and GridLookUpViewType, the settings of an editor that picks a data source row from a grid.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The kind of view the drop-down grid shows.</summary>
    public enum GridLookUpViewType
    {
        Default,
        GridView,
        BandedView,
        AdvBandedView
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName
        {
            get { return "GridLookUpEditBase"; }
        }

        /// <summary>Width of the drop-down; 0 for its natural width.</summary>
        [DefaultValue(0)]
        public int PopupFormWidth { get; set; }

        /// <summary>The text shown for the row with the key: its DisplayMember, as text.</summary>
        public virtual string GetDisplayTextByKeyValue(object keyValue)
        {
            object value = GetDisplayValueByKeyValue(keyValue);
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value);
        }

        /// <summary>The DisplayMember value of the row with the key, or null.</summary>
        public virtual object GetDisplayValueByKeyValue(object keyValue)
        {
            object row = GetRowByKeyValue(keyValue);
            return row == null ? null : GetFieldValue(row, DisplayMember);
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            if (GetRowByKeyValue(editValue) == null) return GetRows() == null ? base.GetDisplayText(format, editValue) : NullText;
            return GetDisplayTextByKeyValue(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemGridLookUpEditBase source = item as RepositoryItemGridLookUpEditBase;
            if (source != null) PopupFormWidth = source.PopupFormWidth;
        }
    }

    /// <summary>View: the grid view the drop-down shows, made by CreateViewInstance on first use.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        GridView _View;

        public RepositoryItemGridLookUpEdit()
        {
        }

        public override string EditorTypeName
        {
            get { return "GridLookUpEdit"; }
        }

        [DefaultValue(GridLookUpViewType.Default)]
        public GridLookUpViewType ViewType { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridView View
        {
            get
            {
                if (_View == null) _View = CreateViewInstance();
                return _View;
            }
        }

        /// <summary>Makes the view of ViewType: a banded view for the banded kinds, else a grid view.</summary>
        protected virtual GridView CreateViewInstance()
        {
            switch (ViewType)
            {
                case GridLookUpViewType.BandedView:
                case GridLookUpViewType.AdvBandedView:
                    return new BandedGridView();
                default:
                    return new GridView();
            }
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemGridLookUpEdit source = item as RepositoryItemGridLookUpEdit;
            if (source != null) ViewType = source.ViewType;
        }
    }
}
