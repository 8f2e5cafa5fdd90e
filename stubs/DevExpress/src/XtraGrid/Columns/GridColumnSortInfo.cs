// Stand-in for the DevExpress WinForms suite: GridColumnSortInfo, a column a grid view sorts its rows by.
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }

        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>The sort columns of a grid view, first one first; a change sorts the view's rows again.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly GridView _View;
        readonly List<GridColumnSortInfo> _List = new List<GridColumnSortInfo>();

        public GridColumnSortInfoCollection(GridView view)
        {
            _View = view;
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public GridColumnSortInfo this[int index]
        {
            get { return _List[index]; }
        }

        public void Add(GridColumnSortInfo info)
        {
            AddCore(info);
            _View.ApplySortInfo();
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo info in infos) AddCore(info);
            _View.ApplySortInfo();
        }

        public void Clear()
        {
            foreach (GridColumnSortInfo info in _List)
                if (info.Column != null) info.Column.SetSortOrderCore(ColumnSortOrder.None);
            _List.Clear();
            _View.ApplySortInfo();
        }

        /// <summary>Puts the column last among the sort columns with the order, or takes it out for None.</summary>
        internal void SetColumnSortOrder(GridColumn column, ColumnSortOrder sortOrder)
        {
            _List.RemoveAll(i => i.Column == column);
            if (sortOrder != ColumnSortOrder.None) _List.Add(new GridColumnSortInfo(column, sortOrder));
            _View.ApplySortInfo();
        }

        void AddCore(GridColumnSortInfo info)
        {
            if (info.Column != null)
            {
                _List.RemoveAll(i => i.Column == info.Column);
                info.Column.SetSortOrderCore(info.SortOrder);
            }
            _List.Add(info);
        }

        public IEnumerator<GridColumnSortInfo> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
