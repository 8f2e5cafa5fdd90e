namespace Zenrilin.Data.Validation.Validators
{
    /// <summary>
    /// Enumeration specifying the time granularity for DateTime comparisons.
    /// </summary>
    public enum DateTimeUnit
    {
        /// <summary>
        /// Every value for seconds, minutes hour day, month, and year will be accepted.
        /// </summary>
        None,

        /// <summary>
        /// Only second values will be considered. Every value for Minutes, Hour, Day, Month, and Year will be accepted.
        /// </summary>
        Second,

        /// <summary>
        /// Seconds will be ignored. Every value for Minute, Hour, Day, Month, and Year will be accepted.
        /// </summary>
        Minute,

        /// <summary>
        /// Seconds and Minutes will be ignored. Every value for Hour, Day, Month, and Year will be accepted.
        /// </summary>
        Hour,

        /// <summary>
        /// Seconds, Minutes, and Hours will be ignored. Every value for Day, Month, and Year will be accepted.
        /// </summary>
        Day,

        /// <summary>
        /// Only Month and Year values will be considered. Every value for Seconds, Minutes, Hours, and Day will be accepted.
        /// </summary>
        Month,

        /// <summary>
        /// Only Year values will be considered. Every value for Seconds, Minutes, Hours, Day, and Month will be accepted. 
        /// </summary>
        Year
    }
}
