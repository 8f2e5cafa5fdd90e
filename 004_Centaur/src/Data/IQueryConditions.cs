/*
 * Query shaping: a non-null filter and ordering, an optional Take with Skip for paging, and a
 * fragment form adding count, distinct and selected fields.
 */
using JetBrains.Annotations;

namespace Centaur.Data
{
    public interface IQueryConditions {
        [NotNull]
        FilterConditions Filter { get; }
        [NotNull]
        OrderByConditions OrderBy { get; }
        [CanBeNull]
        int? Take { get; set; }
        int Skip { get; set; }
    }

    public interface IQueryConditionsFragment : IQueryConditions
    {
        bool SelectCount { get; }
        [NotNull]
        QueryFieldInfos Fields { get; }
        bool Distinct { get; }
    }
}
