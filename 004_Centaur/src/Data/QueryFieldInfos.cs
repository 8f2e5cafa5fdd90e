/*
 * Keeps an ordered list of QueryFieldInfo entries. Its add and insert overloads build entries from
 * a field name, an aggregate operator and a third string. Enumeration and the indexer follow list
 * order, and an out-of-range index throws ArgumentOutOfRangeException.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Centaur.Data
{
  /// <summary>Queried Fields recorded to XML</summary>
  public class QueryFieldInfos : IEnumerable<QueryFieldInfo>
  {
    private readonly List<QueryFieldInfo> _Fields = new List<QueryFieldInfo>();

    public void Clear()
    {
      _Fields.Clear();
    }

    public QueryFieldInfo this[int idx]
    {
      get
      {
        return _Fields[idx];
      }
    }

    public int Count
    {
      get
      {
        return _Fields.Count;
      }
    }

    public void Add( [NotNull] QueryFieldInfo queryFieldInfo )
    {
      _Fields.Add(queryFieldInfo);
    }

    public void AddRange([NotNull] IEnumerable<QueryFieldInfo> collection)
    {
      _Fields.AddRange(collection);
    }

    /// <summary>
    /// sqlAlias goes to the constructor's sqlFieldExpression parameter, so it becomes the entry's
    /// SqlFieldExpression.
    /// </summary>
    public void Add( [NotNull] string fieldName, QueryFieldAggregateOperator operatorType = QueryFieldAggregateOperator.None, string sqlAlias=null )
    {
      _Fields.Add(new QueryFieldInfo(fieldName, operatorType, sqlAlias));
    }

    public void Insert(int index, [NotNull] QueryFieldInfo queryFieldInfo)
    {
      _Fields.Insert(index, queryFieldInfo);
    }

    public void Insert(int index, [NotNull] string fieldName, QueryFieldAggregateOperator operatorType = QueryFieldAggregateOperator.None, string sqlAlias = null)
    {
      _Fields.Insert(index, new QueryFieldInfo(fieldName, operatorType, sqlAlias));
    }

    public IEnumerator<QueryFieldInfo> GetEnumerator()
    {
      return _Fields.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Removes the first entry equal to field. QueryFieldInfo does not override Equals, so only
    /// that same object matches, and an absent entry is ignored.
    /// </summary>
    public void Remove( QueryFieldInfo field )
    {
      _Fields.Remove(field);
    }
  }
}
