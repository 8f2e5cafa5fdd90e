namespace Tortadex.Application
{
    /// <summary>
    /// Handler of ErrorHandlingManager.OnErrorHandling; sets e.Handled when it dealt with the error.
    /// </summary>
    public delegate void OnErrorHandlingHandler(OnErrorHandlingEventArgs e);

    /// <summary>
    /// Handler of ErrorHandlingManager.ErrorReportBefore; may add parameters to the report.
    /// </summary>
    public delegate void OnErrorReportBeforeHandler(OnErrorReportBeforeEventArgs e);

    /// <summary>
    /// Handler of ErrorHandlingManager.ErrorReport.
    /// </summary>
    public delegate void OnErrorReportHandler(OnErrorReportEventArgs e);
}
