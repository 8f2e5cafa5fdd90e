// Stand-in for the DevExpress WinForms suite: RepositoryItemLookUpEditBase and RepositoryItemLookUpEdit, the settings of an editor that picks a row of a data source.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The value is the ValueMember field of a row of DataSource; the text shown is the
    /// DisplayMember field of that row.
    /// </summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object _DataSource;
        string _DisplayMember = string.Empty;
        string _ValueMember = string.Empty;

        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; OnPropertiesChanged(); }
        }

        [DefaultValue("")]
        public string DisplayMember
        {
            get { return _DisplayMember; }
            set { _DisplayMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        [DefaultValue("")]
        public string ValueMember
        {
            get { return _ValueMember; }
            set { _ValueMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemLookUpEditBase source = item as RepositoryItemLookUpEditBase;
                if (source == null) return;
                _DataSource = source.DataSource;
                _DisplayMember = source.DisplayMember;
                _ValueMember = source.ValueMember;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>The rows of DataSource.</summary>
        public IList GetRows()
        {
            return _DataSource == null ? null : ListBindingHelper.GetList(_DataSource) as IList;
        }

        /// <summary>The row whose ValueMember equals the value, or null.</summary>
        public object GetRowByKeyValue(object keyValue)
        {
            IList rows = GetRows();
            if (rows == null) return null;
            foreach (object row in rows)
                if (Equals(GetFieldValue(row, _ValueMember), keyValue)) return row;
            return null;
        }

        /// <summary>The key of the first row whose text is the given text (any case), or null.</summary>
        public object GetKeyValueByDisplayText(string displayText)
        {
            IList rows = GetRows();
            if (rows == null || string.IsNullOrEmpty(displayText)) return null;
            foreach (object row in rows)
                if (string.Equals(Convert.ToString(GetFieldValue(row, _DisplayMember)), displayText, StringComparison.CurrentCultureIgnoreCase))
                    return GetFieldValue(row, _ValueMember);
            return null;
        }

        public object GetFieldValue(object row, string fieldName)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(fieldName)) return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return pd != null ? pd.GetValue(row) : null;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            object row = GetRowByKeyValue(editValue);
            if (row == null) return GetRows() == null ? base.GetDisplayText(format, editValue) : NullText;
            return Convert.ToString(GetFieldValue(row, _DisplayMember));
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        readonly LookUpColumnInfoCollection _Columns = new LookUpColumnInfoCollection();

        public RepositoryItemLookUpEdit()
        {
            ShowHeader = true;
            ShowFooter = true;
            DropDownRows = 7;
        }

        public override string EditorTypeName
        {
            get { return "LookUpEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LookUpColumnInfoCollection Columns
        {
            get { return _Columns; }
        }

        /// <summary>
        /// ShowHeader, ShowFooter, DropDownRows, PopupWidth and BestFitMode are plain
        /// auto-properties, so setting them raises no PropertiesChanged in this stub; in DevExpress
        /// each of these setters does.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowHeader { get; set; }

        [DefaultValue(true)]
        public bool ShowFooter { get; set; }

        [DefaultValue(7)]
        public int DropDownRows { get; set; }

        /// <summary>Width of the drop-down; 0 for the editor's width or the columns' widths.</summary>
        [DefaultValue(0)]
        public int PopupWidth { get; set; }

        /// <summary>Whether the drop-down sizes its columns to their texts.</summary>
        [DefaultValue(BestFitMode.None)]
        public BestFitMode BestFitMode { get; set; }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemLookUpEdit source = item as RepositoryItemLookUpEdit;
                if (source == null) return;
                _Columns.Clear();
                foreach (LookUpColumnInfo c in source.Columns) _Columns.Add(c);
                ShowHeader = source.ShowHeader;
                ShowFooter = source.ShowFooter;
                DropDownRows = source.DropDownRows;
                PopupWidth = source.PopupWidth;
                BestFitMode = source.BestFitMode;
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}
