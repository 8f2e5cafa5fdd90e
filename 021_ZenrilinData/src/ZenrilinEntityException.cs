using System;

namespace Zenrilin.Data
{
    /// <summary>
    /// Derives from Exception directly, so a catch for ZenrilinDataException never receives this
    /// type.
    /// </summary>
    public class ZenrilinEntityException : Exception
    {
        public ZenrilinEntityException()
            : base()
        { }

        public ZenrilinEntityException(String message)
            : base(message)
        { }

        public ZenrilinEntityException(String message, Exception innerException)
            : base(message, innerException)
        { }
    } /* End Of Class ZenrilinEntityException */

} /* End Of Namespace zenrilin.Data */
