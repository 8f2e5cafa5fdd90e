using System;

namespace Tortadex.Application
{
    /// <summary>
    /// All three types derive directly from Exception, not from each other, so catching one never
    /// catches the others.
    /// </summary>
    public class IcarusConfigurationException : Exception
    {
        /// <summary>
        /// Without a message, Exception supplies its own default text.
        /// </summary>
        public IcarusConfigurationException() { }

        public IcarusConfigurationException(string message) : base(message) { }
        public IcarusConfigurationException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class IcarusException : Exception
    {
        public IcarusException() { }

        public IcarusException(string message) : base(message) { }
        public IcarusException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class IcarusUserMessageException : Exception
    {
        public IcarusUserMessageException() { }

        public IcarusUserMessageException(string message) : base(message) { }
        public IcarusUserMessageException(string message, Exception innerException) : base(message, innerException) { }
    }
}
