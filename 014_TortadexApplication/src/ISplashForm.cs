using System;

namespace Tortadex.Application
{
    /// <summary>
    /// Window shown while the application starts.
    /// </summary>
    public interface ISplashForm : IDisposable
    {
        void Show();

        /// <summary>
        /// Text telling what the start-up is doing now.
        /// </summary>
        string StatusInfo { get; set; }
    }
}
