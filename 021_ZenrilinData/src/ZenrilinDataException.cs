using System;

namespace Zenrilin.Data
{
    /// <summary>
    /// Base for XML storage errors; catching this type also catches ZenrilinXDocException from
    /// Zenrilin.Data.XDoc.
    /// </summary>
    public class ZenrilinDataException : Exception
    {
        public ZenrilinDataException()
            : base()
        { }

        public ZenrilinDataException(String message)
            : base(message)
        { }

        public ZenrilinDataException(String message, Exception innerException)
            : base(message, innerException)
        { }
    } /* End Of Class ZenrilinDataException */

} /* End Of Namespace Zenrilin.Data */
