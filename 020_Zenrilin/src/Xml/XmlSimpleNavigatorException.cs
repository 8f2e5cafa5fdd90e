using System;

namespace Zenrilin.Xml {
    /// <summary>
    /// Derives from ZenrilinException, so handlers catching that base also catch navigation failures.
    /// </summary>
    public class XmlSimpleNavigatorException : ZenrilinException {
        public XmlSimpleNavigatorException () : base ()
        {
        }

        public XmlSimpleNavigatorException (string message) : base (message)
        {
        }

        public XmlSimpleNavigatorException (string message, Exception innerException) : base (message, innerException)
        {
        }
    }
}
