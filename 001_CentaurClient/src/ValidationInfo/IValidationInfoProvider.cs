namespace Centaur.Client.ValidationInfo
{
    /// <summary>
    /// Defines methods for validation info provider.
    /// </summary>
    public interface IValidationInfoProvider
    {
        /// <summary>
        /// Validation clear.
        /// </summary>
        void ValidationClear();

        /// <summary>
        /// Event pro zmenu informace o validaci.
        /// </summary>
        event ValidationInfoChangedHandler ValidationInfoChanged;

        /// <summary>
        /// Test getting validation message and level.
        /// </summary>
        /// <param name="aFieldName">Field name.</param>
        /// <returns>Validation message.</returns>
        string ValidationGetMessage(string aFieldName);

        /// <summary>
        /// Test getting validation message and level.
        /// </summary>
        /// <param name="aFieldName">Field name.</param>
        /// <returns>Validation level.</returns>
        ValidationStatus ValidationGetStatus(string aFieldName);

        /// <summary>
        /// Get message for all fields.
        /// </summary>
        /// <returns>Validation message.</returns>
        string ValidationGetMessage();

        /// <summary>
        /// Get status for all fields.
        /// </summary>
        /// <returns>Returns validation status for all fields.</returns>
        ValidationStatus ValidationGetStatus();

        /// <summary>
        /// Get all fields with validation message.
        /// </summary>
        /// <returns>List of fields with validation message.</returns>
        string[] ValidationGetFieldsWithMessage();

        /// <summary>
        /// Get all validation info items.
        /// </summary>
        /// <returns>All validation info items.</returns>
        ValidationInfoContainer.Item[] ValidationGetAllItems();
    }
}
