namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Condition tested by ConditionUtils.CheckValueCondition; None always passes.
    /// </summary>
    public enum ConditionType
    {
        None,
        IsNull,
        IsNotNull,
        IsNullOrEmpty,
        IsNotNullOrEmpty
    }
}
