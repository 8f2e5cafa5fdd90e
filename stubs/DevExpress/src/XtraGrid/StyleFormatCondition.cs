// Stand-in for the DevExpress WinForms suite: StyleFormatCondition, an appearance a grid view gives the cells whose value meets a condition.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum
    {
        None,
        Equal,
        NotEqual,
        Between,
        NotBetween,
        Less,
        Greater,
        GreaterOrEqual,
        LessOrEqual,
        Expression
    }

    /// <summary>
    /// When the row's value of Column meets Condition (against Value1, and Value2 for the ranges),
    /// the cell of Column (every cell of the row with ApplyToRow) takes the colours of Appearance
    /// that its Options switch on. With the Expression condition the row (of a DataTable) must be
    /// one of those Expression, a DataTable filter such as "[Name] Like 'a%'", selects.
    /// </summary>
    public class StyleFormatCondition
    {
        readonly AppearanceObject _Appearance = new AppearanceObject();
        string _Expression = string.Empty;
        DataTable _ExpressionTable;
        HashSet<DataRow> _ExpressionRows;

        public StyleFormatCondition()
        {
        }

        public AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        public GridColumn Column { get; set; }

        public FormatConditionEnum Condition { get; set; }

        public object Value1 { get; set; }

        public object Value2 { get; set; }

        public bool ApplyToRow { get; set; }

        /// <summary>The filter the rows must meet for the Expression condition.</summary>
        public string Expression
        {
            get { return _Expression; }
            set
            {
                _Expression = value ?? string.Empty;
                _ExpressionRows = null;
            }
        }

        /// <summary>Whether the row (a DataRow or DataRowView for Expression) with its value of Column meets the condition.</summary>
        public bool Matches(object row, object value)
        {
            if (Condition != FormatConditionEnum.Expression) return Matches(value);
            DataRowView rowView = row as DataRowView;
            DataRow dataRow = rowView != null ? rowView.Row : row as DataRow;
            if (dataRow == null || _Expression.Length == 0) return false;
            if (_ExpressionRows == null || _ExpressionTable != dataRow.Table) SelectExpressionRows(dataRow.Table);
            return _ExpressionRows.Contains(dataRow);
        }

        /// <summary>The rows of the table the expression selects, kept until the table changes.</summary>
        void SelectExpressionRows(DataTable table)
        {
            if (_ExpressionTable != table)
            {
                if (_ExpressionTable != null) HookTable(_ExpressionTable, false);
                _ExpressionTable = table;
                HookTable(table, true);
            }
            _ExpressionRows = new HashSet<DataRow>();
            try
            {
                foreach (DataRow r in table.Select(_Expression)) _ExpressionRows.Add(r);
            }
            catch (EvaluateException)
            {
                // A filter the table cannot evaluate selects no row.
            }
            catch (SyntaxErrorException)
            {
            }
        }

        void HookTable(DataTable table, bool hook)
        {
            if (hook)
            {
                table.RowChanged += Table_Changed;
                table.RowDeleted += Table_Changed;
                table.ColumnChanged += Table_ColumnChanged;
                table.TableCleared += Table_Cleared;
            }
            else
            {
                table.RowChanged -= Table_Changed;
                table.RowDeleted -= Table_Changed;
                table.ColumnChanged -= Table_ColumnChanged;
                table.TableCleared -= Table_Cleared;
            }
        }

        void Table_Changed(object sender, DataRowChangeEventArgs e)
        {
            _ExpressionRows = null;
        }

        void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            _ExpressionRows = null;
        }

        void Table_Cleared(object sender, DataTableClearEventArgs e)
        {
            _ExpressionRows = null;
        }

        /// <summary>Whether the value meets the condition.</summary>
        public bool Matches(object value)
        {
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return Compare(value, Value1) == 0;
                case FormatConditionEnum.NotEqual: return Compare(value, Value1) != 0;
                case FormatConditionEnum.Less: return Compare(value, Value1) < 0;
                case FormatConditionEnum.Greater: return Compare(value, Value1) > 0;
                case FormatConditionEnum.LessOrEqual: return Compare(value, Value1) <= 0;
                case FormatConditionEnum.GreaterOrEqual: return Compare(value, Value1) >= 0;
                case FormatConditionEnum.Between: return Compare(value, Value1) >= 0 && Compare(value, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return Compare(value, Value1) < 0 || Compare(value, Value2) > 0;
                default: return false;
            }
        }

        static int Compare(object value, object other)
        {
            bool valueNull = value == null || value is DBNull;
            bool otherNull = other == null || other is DBNull;
            if (valueNull || otherNull) return valueNull && otherNull ? 0 : (valueNull ? -1 : 1);
            if (value.GetType() != other.GetType() && value is IConvertible && other is IConvertible)
            {
                try
                {
                    other = Convert.ChangeType(other, value.GetType(), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return string.Compare(Convert.ToString(value), Convert.ToString(other), StringComparison.Ordinal);
                }
            }
            return Comparer.DefaultInvariant.Compare(value, other);
        }
    }

    public class StyleFormatConditionCollection : IEnumerable<StyleFormatCondition>
    {
        readonly List<StyleFormatCondition> _List = new List<StyleFormatCondition>();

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
        }

        public void AddRange(StyleFormatCondition[] conditions)
        {
            _List.AddRange(conditions);
        }

        public void Clear()
        {
            _List.Clear();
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
