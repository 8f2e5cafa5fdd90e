/*
 * Holds the row keys of a grid selection in their order, plus the position of the focused key
 * among them. Keys come either from data objects through an extract function or straight from a
 * key array. Each SetData call clears the earlier keys and the focus index first.
 */
using System;
using System.Collections.Generic;

namespace Tortadex.CentaurClient
{
    public class TableViewManagerSelectionTyped : ITableViewManagerSelection
    {
        private readonly List<Object> _SelectedKeys = new List<object>();

        public TableViewManagerSelectionTyped(Object[] dataObjects, Func<Object, Object> extractIdFunc, Object focusedObject = null)
        {
            SetData(dataObjects, extractIdFunc, focusedObject);
        }

        public TableViewManagerSelectionTyped(Object[] rowKeys, Object focusedRowKey = null)
        {
            SetData(rowKeys, focusedRowKey);
        }

        public int? FocusedRowIndex { get; set; }

        public int Count
        {
            get { return _SelectedKeys.Count; }
        }

        public void SetData(Object[] dataObjects, Func<Object, Object> extractIdFunc, Object focusedObject = null)
        {
            FocusedRowIndex = null;
            _SelectedKeys.Clear();
            foreach (var obj in dataObjects)
            {
                // Null objects are skipped and take no position, so FocusedRowIndex counts only
                // non-null entries. For example, [null, a, b] with b focused gives 1.
                if (obj != null)
                {
                    var key = extractIdFunc(obj);
                    _SelectedKeys.Add(key);
                    // This is a reference comparison. If the same object appears more than once,
                    // the last occurrence sets the index.
                    if (obj == focusedObject)
                    {
                        FocusedRowIndex = _SelectedKeys.Count - 1;
                    }
                }
            }
        }

        public void SetData(Object[] rowKeys, Object focusedRowKey)
        {
            FocusedRowIndex = null;
            _SelectedKeys.Clear();
            foreach (var rowKey in rowKeys)
            {
                _SelectedKeys.Add(rowKey);

                // Keys are compared with a typed comparison that ignores string case. When the
                // focused key occurs twice, the later position wins.
                if (focusedRowKey != null && Zenrilin.Data.DataUtils.EqualsTypedValues(rowKey, focusedRowKey, StringComparison.OrdinalIgnoreCase))
                {
                    FocusedRowIndex = _SelectedKeys.Count - 1;
                }
            }
        }

        public IEnumerable<Object> EnumSelectedRowKeys
        {
            get { return _SelectedKeys; }
        }

    }
}
