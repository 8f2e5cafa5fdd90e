namespace Tortadex.Application
{
    /// <summary>
    /// Severity of a log entry written through Logger; Log maps it to the log4net level.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal,

        /// <summary>
        /// Other name of Warn.
        /// </summary>
        Warning = Warn
    }
}
