using System;

namespace Zenrilin.Data.XDoc
{
    /// <summary>
    /// Derives from ZenrilinDataException, so handlers for general data errors also catch XML
    /// document storage failures.
    /// </summary>
    public class ZenrilinXDocException : ZenrilinDataException
    {
        public ZenrilinXDocException()
            : base()
        { }

        public ZenrilinXDocException(String message)
            : base(message)
        { }

        public ZenrilinXDocException(String message, Exception innerException)
            : base(message, innerException)
        { }
    } /* End Of Class ZenrilinXDocException */

} /* End Of Namespace Zenrilin.Data.XDoc */
