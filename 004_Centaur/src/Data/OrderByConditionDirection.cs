/*
 * Sort direction of an order-by condition, ascending or descending.
 */
namespace Centaur.Data
{
	public enum OrderByConditionDirection {
		Ascending,
		Descending
	}
}
