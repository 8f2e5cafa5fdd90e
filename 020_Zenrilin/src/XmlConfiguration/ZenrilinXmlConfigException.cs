using System;

namespace Zenrilin.XmlConfiguration;

/// <summary>
/// Exceptions related to Zenrilin XML config file.
/// </summary>
public class ZenrilinXmlConfigException : ZenrilinException
{
    public ZenrilinXmlConfigException()
    {
    }

    public ZenrilinXmlConfigException(string message) : base(message)
    {
    }

    /// <summary>
    /// Passes the underlying failure to the base so callers can still read it through
    /// InnerException.
    /// </summary>
    public ZenrilinXmlConfigException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
