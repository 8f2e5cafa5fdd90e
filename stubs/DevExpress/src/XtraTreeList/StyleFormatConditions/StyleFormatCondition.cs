// Stand-in for the DevExpress WinForms suite: the tree list's StyleFormatCondition and StyleFormatConditionCollection, colours for the cells whose values meet a condition.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    /// <summary>
    /// A node meets the condition when its Expression (a data column expression over the node's
    /// column values, by field name, e.g. "[Name] Like '>%'") is true, or, without an Expression,
    /// when the value of Column compares to Value1 (and Value2) as Condition says. The cell of
    /// Column (every cell with ApplyToRow) then takes the colours of Appearance that its Options
    /// switch on.
    /// </summary>
    public class StyleFormatCondition
    {
        readonly AppearanceObject _Appearance = new AppearanceObject();
        readonly GridStyleComparer _Comparer = new GridStyleComparer();

        public StyleFormatCondition()
        {
            Expression = string.Empty;
        }

        public AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        public TreeListColumn Column { get; set; }

        public FormatConditionEnum Condition { get; set; }

        public string Expression { get; set; }

        public object Value1
        {
            get { return _Comparer.Value1; }
            set { _Comparer.Value1 = value; }
        }

        public object Value2
        {
            get { return _Comparer.Value2; }
            set { _Comparer.Value2 = value; }
        }

        public bool ApplyToRow { get; set; }

        public bool Matches(TreeListNode node)
        {
            if (node == null || node.TreeList == null) return false;
            if (!string.IsNullOrEmpty(Expression)) return MatchesExpression(node);
            if (Column == null) return false;
            _Comparer.Condition = Condition;
            return _Comparer.Matches(node.GetValue(Column));
        }

        bool MatchesExpression(TreeListNode node)
        {
            DataTable table = new DataTable();
            table.Locale = CultureInfo.InvariantCulture;
            List<object> values = new List<object>();
            foreach (TreeListColumn column in node.TreeList.Columns)
            {
                if (string.IsNullOrEmpty(column.FieldName) || table.Columns.Contains(column.FieldName)) continue;
                object value = node.GetValue(column);
                table.Columns.Add(column.FieldName, value == null || value is DBNull ? typeof(string) : value.GetType());
                values.Add(value ?? DBNull.Value);
            }
            try
            {
                DataColumn result = table.Columns.Add("__condition", typeof(bool));
                result.Expression = Expression;
                DataRow row = table.NewRow();
                for (int i = 0; i < values.Count; i++) row[i] = values[i];
                table.Rows.Add(row);
                object matched = row[result];
                return matched is bool && (bool)matched;
            }
            catch (Exception)
            {
                // An expression naming fields the tree list does not have meets nothing.
                return false;
            }
        }

        /// <summary>The grid's own condition, used for the comparison against Value1 and Value2.</summary>
        sealed class GridStyleComparer
        {
            readonly DevExpress.XtraGrid.StyleFormatCondition _Condition = new DevExpress.XtraGrid.StyleFormatCondition();

            public object Value1
            {
                get { return _Condition.Value1; }
                set { _Condition.Value1 = value; }
            }

            public object Value2
            {
                get { return _Condition.Value2; }
                set { _Condition.Value2 = value; }
            }

            public FormatConditionEnum Condition
            {
                set { _Condition.Condition = value; }
            }

            public bool Matches(object value)
            {
                return _Condition.Matches(value);
            }
        }
    }

    public class StyleFormatConditionCollection : IEnumerable<StyleFormatCondition>, IEnumerable
    {
        readonly List<StyleFormatCondition> _List = new List<StyleFormatCondition>();

        internal event EventHandler Changed;

        public int Count
        {
            get { return _List.Count; }
        }

        public StyleFormatCondition this[int index]
        {
            get { return _List[index]; }
        }

        public void Add(StyleFormatCondition condition)
        {
            _List.Add(condition);
            OnChanged();
        }

        public void AddRange(StyleFormatCondition[] conditions)
        {
            _List.AddRange(conditions);
            OnChanged();
        }

        public void Remove(StyleFormatCondition condition)
        {
            if (_List.Remove(condition)) OnChanged();
        }

        public void Clear()
        {
            _List.Clear();
            OnChanged();
        }

        void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public IEnumerator<StyleFormatCondition> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
