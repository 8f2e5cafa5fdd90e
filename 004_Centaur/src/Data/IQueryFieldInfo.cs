/*
 * Describes one queried field: name, optional SQL expression, aggregate operator and value
 * converter.
 */
using JetBrains.Annotations;

namespace Centaur.Data
{
    public interface IQueryFieldInfo {
        [NotNull]
        string FieldName { get; }
        [CanBeNull]
        string SqlFieldExpression { get; }
        QueryFieldAggregateOperator Operator { get; }
        System.Func<object, object> Converter { get; }
    }
}
