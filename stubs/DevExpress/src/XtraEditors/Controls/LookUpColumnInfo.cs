// Stand-in for the DevExpress WinForms suite: LookUpColumnInfo, a column of a lookup editor's drop-down list.
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo()
            : this(string.Empty)
        {
        }

        public LookUpColumnInfo(string fieldName)
            : this(fieldName, fieldName)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption)
            : this(fieldName, caption, 20)
        {
        }

        public LookUpColumnInfo(string fieldName, int width, string caption)
            : this(fieldName, caption, width)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None, DefaultBoolean.Default)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
            SortOrder = sortOrder;
            AllowSort = allowSort;
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; }

        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }

        public bool Visible { get; set; }

        public HorzAlignment Alignment { get; set; }

        public ColumnSortOrder SortOrder { get; set; }

        public DefaultBoolean AllowSort { get; set; }
    }

    public class LookUpColumnInfoCollection : IEnumerable<LookUpColumnInfo>, IEnumerable
    {
        readonly List<LookUpColumnInfo> _List = new List<LookUpColumnInfo>();

        public int Count
        {
            get { return _List.Count; }
        }

        public LookUpColumnInfo this[int index]
        {
            get { return _List[index]; }
        }

        public LookUpColumnInfo this[string fieldName]
        {
            get { return _List.Find(c => c.FieldName == fieldName); }
        }

        /// <summary>A new column, not yet in the collection.</summary>
        public LookUpColumnInfo CreateColumn()
        {
            return new LookUpColumnInfo();
        }

        public void Add(LookUpColumnInfo column)
        {
            _List.Add(column);
        }

        public void AddRange(LookUpColumnInfo[] columns)
        {
            _List.AddRange(columns);
        }

        public void Clear()
        {
            _List.Clear();
        }

        public IEnumerator<LookUpColumnInfo> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
