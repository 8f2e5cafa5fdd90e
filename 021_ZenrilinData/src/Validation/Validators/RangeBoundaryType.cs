namespace Zenrilin.Data.Validation.Validators
{
    /// <summary>
    /// Enumeration specifying how to perform range comparison.
    /// </summary>
    public enum RangeBoundaryType
    {
        /// <summary>
        /// Validator should ignore the property value being validated at this side of the interval. Only the other side will be used for validation. 
        /// </summary>
        Ignore,
        /// <summary>
        /// Property value must be greater than or equal to the lower bound or less than or equal to the upper bound.
        /// </summary>
        Inclusive,
        /// <summary>
        /// Property value must be greater than the lower bound or less than upper bound.
        /// </summary>
        Exclusive
    }
}
