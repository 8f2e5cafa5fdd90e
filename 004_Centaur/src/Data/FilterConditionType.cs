/*
 * Filter comparison kinds, including null checks, Like patterns and In sets.
 */
namespace Centaur.Data
{
	public enum FilterConditionType {
		Equal,
		NotEqual,
		Greater,
		GreaterOrEqual,
		Less,
		LessOrEqual,
		IsNull,
		IsNotNull,
        Like,
		NotLike,
		In,
		NotIn
	}
}
