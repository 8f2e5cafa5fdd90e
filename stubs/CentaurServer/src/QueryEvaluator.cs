// Stand-in for the Centaur application server: runs a query's conditions (004 QueryConditions:
// filter, order, fields, distinct, skip/take, count) on the rows of a table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Centaur.Data;

namespace CentaurServer
{
    public static class QueryEvaluator
    {
        /// <summary>
        /// The result table: the rows of source for which filter holds, ordered, projected to the
        /// requested fields (with their aggregates), made distinct and paged. Without conditions,
        /// defaultOrderBy ("Field [desc];…") orders the rows.
        /// </summary>
        public static DataTable Select(DataTable source, IEnumerable<DataRow> rows, QueryConditions conditions, string defaultOrderBy)
        {
            conditions = conditions ?? new QueryConditions();
            List<DataRow> selected = rows.Where(row => Matches(row, conditions.Filter) != false).ToList();

            OrderByConditionField[] orderBy = conditions.OrderBy.Count > 0 ? conditions.OrderBy.ToArray()
                : (defaultOrderBy ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new OrderByConditionField(s.Trim())).ToArray();

            DataTable result;
            QueryFieldInfo[] fields = conditions.Fields.ToArray();
            bool aggregate = fields.Any(f => f.Operator != QueryFieldAggregateOperator.None && f.Operator != QueryFieldAggregateOperator.GroupBy);
            if (aggregate)
            {
                result = Aggregate(source, selected, fields);
                result = Order(result, result.Rows.Cast<DataRow>(), orderBy);
            }
            else
            {
                result = Order(source, selected, orderBy);
                if (fields.Length > 0)
                {
                    result = result.DefaultView.ToTable(source.TableName, false, fields.Select(f => SourceColumn(source, f).ColumnName).ToArray());
                    // A field taken from another column carries its own name.
                    foreach (QueryFieldInfo field in fields.Where(f => !string.IsNullOrEmpty(f.SqlFieldExpression)))
                        result.Columns[field.SqlFieldExpression].ColumnName = field.FieldName;
                }
            }

            if (conditions.Distinct)
                result = result.DefaultView.ToTable(result.TableName, true, result.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());

            if (conditions.SelectCount)
            {
                var count = new DataTable(source.TableName);
                count.Columns.Add("Count", typeof(int));
                count.Rows.Add(result.Rows.Count);
                return count;
            }

            if (conditions.Skip > 0 || conditions.Take != null)
            {
                DataTable page = result.Clone();
                foreach (DataRow row in result.Rows.Cast<DataRow>().Skip(conditions.Skip).Take(conditions.Take ?? int.MaxValue))
                    page.ImportRow(row);
                result = page;
            }
            return result;
        }

        /// <summary>Null when the group holds no condition to apply.</summary>
        private static bool? Matches(DataRow row, FilterConditions filter)
        {
            var results = new List<bool>();
            foreach (FilterConditionItemBase item in filter.Items)
            {
                // IsNull and IsNotNull carry no value, so their null value does not skip them.
                var conditionItem = item as FilterConditionItem;
                bool valueless = conditionItem != null && (conditionItem.Condition == FilterConditionType.IsNull || conditionItem.Condition == FilterConditionType.IsNotNull);
                if (valueless ? !conditionItem.SkipAllways : !item.SkipThisCondition)
                    results.Add(MatchesItem(row, item));
            }
            foreach (FilterConditions group in filter.Groups)
            {
                bool? groupResult = Matches(row, group);
                if (groupResult != null)
                    results.Add(groupResult.Value);
            }
            if (results.Count == 0)
                return null;
            return filter.Operator == FilterConditionLogic.Or ? results.Any(r => r) : results.All(r => r);
        }

        private static bool MatchesItem(DataRow row, FilterConditionItemBase itemBase)
        {
            var item = itemBase as FilterConditionItem;
            if (item == null)
                throw new ServerException(ApplicationService.RetInternalError, "Condition " + itemBase.GetType().Name + " is not supported.");
            DataColumn column = row.Table.Columns[item.FieldName];
            if (column == null)
                throw ServerException.NotFound("Unknown field '" + item.FieldName + "' in the query conditions.");
            object value = row[column];
            bool isNull = value is DBNull;
            object conditionValue = item.Value;
            bool conditionNull = conditionValue == null || conditionValue is DBNull;

            switch (item.Condition)
            {
                case FilterConditionType.IsNull:
                    return isNull;
                case FilterConditionType.IsNotNull:
                    return !isNull;
                case FilterConditionType.In:
                    return !isNull && ValueList(conditionValue).Any(v => TableUtils.ValuesEqual(value, v));
                case FilterConditionType.NotIn:
                    return !isNull && !ValueList(conditionValue).Any(v => TableUtils.ValuesEqual(value, v));
            }
            // As in SQL, a comparison with null holds for no row.
            if (isNull || conditionNull)
                return false;
            switch (item.Condition)
            {
                case FilterConditionType.Equal:
                    return TableUtils.CompareValues(value, conditionValue) == 0;
                case FilterConditionType.NotEqual:
                    return TableUtils.CompareValues(value, conditionValue) != 0;
                case FilterConditionType.Greater:
                    return TableUtils.CompareValues(value, conditionValue) > 0;
                case FilterConditionType.GreaterOrEqual:
                    return TableUtils.CompareValues(value, conditionValue) >= 0;
                case FilterConditionType.Less:
                    return TableUtils.CompareValues(value, conditionValue) < 0;
                case FilterConditionType.LessOrEqual:
                    return TableUtils.CompareValues(value, conditionValue) <= 0;
                case FilterConditionType.Like:
                    return LikeRegex(conditionValue).IsMatch(Convert.ToString(value, CultureInfo.InvariantCulture));
                case FilterConditionType.NotLike:
                    return !LikeRegex(conditionValue).IsMatch(Convert.ToString(value, CultureInfo.InvariantCulture));
                default:
                    throw new ServerException(ApplicationService.RetInternalError, "Condition " + item.Condition + " is not supported.");
            }
        }

        /// <summary>The values of an In/NotIn condition: a list, or one value.</summary>
        private static IEnumerable<object> ValueList(object value)
        {
            if (value == null || value is DBNull)
                return new object[0];
            if (value is IEnumerable list && !(value is string) && !(value is byte[]))
                return list.Cast<object>();
            return new[] { value };
        }

        /// <summary>A SQL LIKE pattern ('%' any text, '_' one character), without regard to case.</summary>
        private static Regex LikeRegex(object pattern)
        {
            string text = Regex.Escape(Convert.ToString(pattern, CultureInfo.InvariantCulture)).Replace("%", ".*").Replace("_", ".");
            return new Regex("^" + text + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        private static DataTable Order(DataTable schema, IEnumerable<DataRow> rows, OrderByConditionField[] orderBy)
        {
            IEnumerable<DataRow> ordered = rows;
            IOrderedEnumerable<DataRow> sorted = null;
            foreach (OrderByConditionField field in orderBy)
            {
                DataColumn column = schema.Columns[field.FieldName];
                if (column == null)
                    throw ServerException.NotFound("Unknown order field '" + field.FieldName + "'.");
                Func<DataRow, object> key = row => row[column.ColumnName];
                bool descending = field.Order == OrderByConditionDirection.Descending;
                if (sorted == null)
                    sorted = descending ? ordered.OrderByDescending(key, RowValueComparer.Instance) : ordered.OrderBy(key, RowValueComparer.Instance);
                else
                    sorted = descending ? sorted.ThenByDescending(key, RowValueComparer.Instance) : sorted.ThenBy(key, RowValueComparer.Instance);
            }
            if (sorted != null)
                ordered = sorted;

            DataTable result = schema.Clone();
            foreach (DataRow row in ordered)
                result.ImportRow(row);
            return result;
        }

        private static DataColumn SourceColumn(DataTable source, QueryFieldInfo field)
        {
            // The stand-in has no SQL: a field expression may only name a column.
            string name = string.IsNullOrEmpty(field.SqlFieldExpression) ? field.FieldName : field.SqlFieldExpression;
            DataColumn column = source.Columns[name];
            if (column == null)
                throw ServerException.NotFound("Unknown field '" + name + "' in the query.");
            return column;
        }

        /// <summary>
        /// One row per distinct value of the plain (None/GroupBy) fields, each aggregate computed
        /// over the rows of its group.
        /// </summary>
        private static DataTable Aggregate(DataTable source, List<DataRow> rows, QueryFieldInfo[] fields)
        {
            var result = new DataTable(source.TableName);
            foreach (QueryFieldInfo field in fields)
            {
                Type type;
                switch (field.Operator)
                {
                    case QueryFieldAggregateOperator.Count:
                    case QueryFieldAggregateOperator.CountDistinct:
                        type = typeof(int);
                        break;
                    case QueryFieldAggregateOperator.Average:
                        type = typeof(double);
                        break;
                    default:
                        type = SourceColumn(source, field).DataType;
                        break;
                }
                result.Columns.Add(field.FieldName, type);
            }

            QueryFieldInfo[] groupFields = fields.Where(f => f.Operator == QueryFieldAggregateOperator.None || f.Operator == QueryFieldAggregateOperator.GroupBy).ToArray();
            var groups = rows.GroupBy(row => string.Join("\u0001", groupFields.Select(f => Convert.ToString(row[SourceColumn(source, f)], CultureInfo.InvariantCulture).ToLowerInvariant())));
            foreach (var group in groups)
            {
                DataRow resultRow = result.NewRow();
                foreach (QueryFieldInfo field in fields)
                {
                    if (field.Operator == QueryFieldAggregateOperator.Count && string.IsNullOrEmpty(field.SqlFieldExpression) && source.Columns[field.FieldName] == null)
                    {
                        // Count without a column, e.g. new QueryFieldInfo(Count) named "__Count".
                        resultRow[field.FieldName] = group.Count();
                        continue;
                    }
                    DataColumn column = SourceColumn(source, field);
                    object[] values = group.Select(row => row[column]).Where(v => !(v is DBNull)).ToArray();
                    switch (field.Operator)
                    {
                        case QueryFieldAggregateOperator.None:
                        case QueryFieldAggregateOperator.GroupBy:
                            resultRow[field.FieldName] = group.First()[column];
                            break;
                        case QueryFieldAggregateOperator.Count:
                            resultRow[field.FieldName] = values.Length;
                            break;
                        case QueryFieldAggregateOperator.CountDistinct:
                            resultRow[field.FieldName] = values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture).ToLowerInvariant()).Distinct().Count();
                            break;
                        case QueryFieldAggregateOperator.Max:
                            resultRow[field.FieldName] = values.Length == 0 ? DBNull.Value : values.OrderBy(v => v, RowValueComparer.Instance).Last();
                            break;
                        case QueryFieldAggregateOperator.Min:
                            resultRow[field.FieldName] = values.Length == 0 ? DBNull.Value : values.OrderBy(v => v, RowValueComparer.Instance).First();
                            break;
                        case QueryFieldAggregateOperator.Sum:
                            resultRow[field.FieldName] = values.Length == 0 ? DBNull.Value
                                : TableUtils.ToColumnValue(result.Columns[field.FieldName], values.Sum(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)));
                            break;
                        case QueryFieldAggregateOperator.Average:
                            resultRow[field.FieldName] = values.Length == 0 ? (object)DBNull.Value : values.Average(v => Convert.ToDouble(v, CultureInfo.InvariantCulture));
                            break;
                    }
                }
                result.Rows.Add(resultRow);
            }
            return result;
        }

        /// <summary>Orders row values as TableUtils compares them, nulls first.</summary>
        private sealed class RowValueComparer : IComparer<object>
        {
            public static readonly RowValueComparer Instance = new RowValueComparer();

            public int Compare(object a, object b)
            {
                bool aNull = a == null || a is DBNull;
                bool bNull = b == null || b is DBNull;
                if (aNull || bNull)
                    return aNull == bNull ? 0 : aNull ? -1 : 1;
                return TableUtils.CompareValues(a, b);
            }
        }
    }
}
