namespace Centaur.Client.ValidationInfo
{
    /// <summary>
    /// Validation status.
    /// </summary>
    public enum ValidationStatus
    {
        /// <summary>
        /// Validation information... Value is valid...
        /// </summary>
        Ok,

        /// <summary>
        /// Validation warning - information... but value is valid...
        /// </summary>
        Warn,

        /// <summary>
        /// Validation error information... Value is no valid...
        /// </summary>
        Error,
    }
}
