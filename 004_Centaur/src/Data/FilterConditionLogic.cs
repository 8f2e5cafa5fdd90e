/*
 * Joins filter conditions; And is fixed at 0, Or at 1.
 */
namespace Centaur.Data
{
    public enum FilterConditionLogic
    {
        And = 0,
        Or = 1,
    }
}
