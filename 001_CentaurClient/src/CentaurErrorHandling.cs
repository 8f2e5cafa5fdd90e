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

        /// <summary>
        /// Names used by callers for ThrowException.
        /// </summary>
        Exceptions = ThrowException,
        RaiseException = ThrowException,
        RAISE_EXCEPTION = ThrowException,
        ThrowAndShowErrorMessage = ThrowException,

        /// <summary>
        /// Names used by callers for None: the caller checks the response code itself.
        /// </summary>
        Continue = None,
        Disabled = None,
        ReturnError = None,
    }
}
