// Stand-in for the DevExpress WinForms suite: GridColumnCollection, the columns of a grid view.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : IEnumerable<GridColumn>, IEnumerable
    {
        readonly List<GridColumn> _List = new List<GridColumn>();
        readonly ColumnView _View;

        public GridColumnCollection(ColumnView view)
        {
            _View = view;
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public GridColumn this[int index]
        {
            get { return _List[index]; }
        }

        /// <summary>The column of the field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return _List.Find(c => c.FieldName == fieldName);
        }

        public GridColumn ColumnByName(string name)
        {
            return _List.Find(c => c.Name == name);
        }

        public int Add(GridColumn column)
        {
            column.View = _View;
            _List.Add(column);
            Changed();
            AddSortOrder(column);
            return _List.Count - 1;
        }

        /// <summary>Adds a new hidden column and returns it.</summary>
        public GridColumn Add()
        {
            GridColumn column = new GridColumn();
            Add(column);
            return column;
        }

        /// <summary>Adds a shown column for the field.</summary>
        public GridColumn AddField(string fieldName)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Visible = true;
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            GridColumn column = AddField(fieldName);
            column.Caption = caption;
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                column.View = _View;
                _List.Add(column);
            }
            Changed();
            foreach (GridColumn column in columns) AddSortOrder(column);
        }

        /// <summary>
        /// Remove, like Clear, leaves a removed column's View set and keeps any entry it has in its
        /// grid view's SortInfo; DevExpress detaches a removed column from its view.
        /// </summary>
        public void Remove(GridColumn column)
        {
            if (_List.Remove(column)) Changed();
        }

        public void Clear()
        {
            _List.Clear();
            Changed();
        }

        public int IndexOf(GridColumn column)
        {
            return _List.IndexOf(column);
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        /// <summary>A column that came with a sort order sorts the grid view it joins.</summary>
        void AddSortOrder(GridColumn column)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = _View as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView != null && column.SortOrder != DevExpress.Data.ColumnSortOrder.None) gridView.SortInfo.SetColumnSortOrder(column, column.SortOrder);
        }

        void Changed()
        {
            if (_View != null) _View.OnColumnsChanged();
        }
    }
}
