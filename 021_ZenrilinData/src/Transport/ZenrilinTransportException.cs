using System;
using Zenrilin;

namespace Zenrilin.Data.Transport
{
    /// <summary>
    /// Deriving from ZenrilinDataException lets handlers for that base type also catch this.
    /// </summary>
    public class ZenrilinTransportException : ZenrilinDataException
    {
        public ZenrilinTransportException() {}
        public ZenrilinTransportException(string message) : base(message) {}
        public ZenrilinTransportException(string message, Exception innerException) : base(message, innerException) {}
    }
}
