namespace Zenrilin.Data.Validation.Validators
{
    /// <summary>
    /// Enumeration specifying how to perform value comparison.
    /// </summary>
    public enum ComparisonOperator
    {
        /// <summary>
        /// Validated property value should be equal to the value to compare to.
        /// </summary>
        Equal,

        /// <summary>
        /// Validated property value should not be equal to the value to compare to.
        /// </summary>
        NotEqual,

        /// <summary>
        /// Validated property value should be greater than the value to compare to.
        /// </summary>
        GreaterThan,

        /// <summary>
        /// Validated property value should be greater than or equal to the value to compare to.
        /// </summary>
        GreaterThanEqual,

        /// <summary>
        /// Validated property value should be less than the value to compare to.
        /// </summary>
        LessThan,

        /// <summary>
        /// Validated property value should be less than or equal to the value to compare to.
        /// </summary>
        LessThanEqual,
    }
}
