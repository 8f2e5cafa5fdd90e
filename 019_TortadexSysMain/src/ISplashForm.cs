using System;

namespace Tortadex.SysMain
{
    /// <summary>
    /// A start-up splash window: Splasher creates it through a parameterless constructor (the
    /// type may be chosen in the configuration, application/splash@splash_form), shows it, sets
    /// the start-up status text and disposes it when the main form has loaded.
    /// </summary>
    public interface ISplashForm : IDisposable
    {
        void Show();

        /// <summary>
        /// The status line of the start-up, e.g. "Load skin ...".
        /// </summary>
        string StatusInfo { get; set; }
    }
}
