namespace Centaur.Client
{
    /// <summary>
    /// Enumr for error handling options on server Centaur service.
    /// </summary>
    public enum CentaurErrorHandling
    {
        /// <summary>
        /// Errors are not handled... You must handle response error codes and message local.
        /// </summary>
        None,

        /// <summary>
        /// Error are handled by Debug.Errors and show dialogs.
        /// </summary>
        Dialog,

        /// <summary>
        /// Error throw exception.
        /// </summary>
        ThrowException,
    }
}
