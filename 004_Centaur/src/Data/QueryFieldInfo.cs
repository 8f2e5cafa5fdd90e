/*
 * Describes one queried column: a result field name, an optional SQL expression and an optional
 * aggregate operator. It can be read from and written to XML attributes, and ToString renders it
 * as "Operator(expression) as FieldName". The XML constructor and SaveToXml use the same three
 * attribute names, so a saved element reads back to the same values.
 */
using System;
using System.Text;
using System.Xml.Linq;
using JetBrains.Annotations;
using Zenrilin.Xml;

namespace Centaur.Data
{
  /// <summary>
  /// Queried Fields recorded to XML
  /// </summary>
  public class QueryFieldInfo : IQueryFieldInfo
  {
    public QueryFieldInfo( [NotNull] XElement definitionXml, [NotNull] Params valueParams )
    {
      SqlFieldExpression = definitionXml.GetAttribute(cSqlFieldExpressionName, (string)null);
      FieldName          = definitionXml.GetAttribute(cFieldName, (string)null);
      Operator           = definitionXml.GetAttributeEnum(cOperatorName, QueryFieldAggregateOperator.None);
    }

    public QueryFieldInfo([NotNull] string fieldName, QueryFieldAggregateOperator operatorType = QueryFieldAggregateOperator.None, string sqlFieldExpression = null)
    {
      SqlFieldExpression = sqlFieldExpression;
      FieldName          = fieldName;
      Operator           = operatorType;
    }

    /// <summary>
    /// The field name becomes the operator's enum name prefixed by two underscores. The None check
    /// runs only after the chained constructor has already set the properties.
    /// </summary>
    public QueryFieldInfo( QueryFieldAggregateOperator operatorType )
      : this(@"__" + operatorType, operatorType)
    {
      if (operatorType == QueryFieldAggregateOperator.None)
        throw new InvalidOperationException(@"Can be used only for some aggregation!");
    }

    public virtual string SqlFieldExpression { get; set; }
    public string FieldName { get; set; }
    public QueryFieldAggregateOperator Operator { get; set; }
    public Func<object, object> Converter { get; set; }


    private const string cSqlFieldExpressionName = "SqlFieldExpression";
    private const string cOperatorName           = "Operator";
    private const string cFieldName              = "FieldName";
    public void SaveToXml([NotNull] XElement definitionXml, [NotNull] Params valueParams )
    {
      definitionXml.SetAttributeValue( cSqlFieldExpressionName, SqlFieldExpression );
      definitionXml.SetAttributeValue( cFieldName             , FieldName          );
      // None is not written, and the XML constructor passes None as the default for Operator, so
      // it still round-trips. SetAttributeValue with a null value removes the attribute, so a null
      // expression or name is not written either.
      if ( Operator!=QueryFieldAggregateOperator.None )
        definitionXml.SetAttributeEnum( cOperatorName, Operator );
    }

    public override string ToString()
    {
      var sb = new StringBuilder();
      if (Operator!=QueryFieldAggregateOperator.None)
        sb.Append(Operator).Append(@"(");
      // An expression takes the place of the field name inside the text. Without one the name
      // appears twice, e.g. "Price as Price".
      if (!string.IsNullOrEmpty(SqlFieldExpression))
        sb.Append(SqlFieldExpression);
      else
        sb.Append(FieldName);

      if ( Operator!=QueryFieldAggregateOperator.None )
        sb.Append(@")");                  
      sb.Append(@" as ").Append(FieldName);
      return sb.ToString();
    }
  }
}
