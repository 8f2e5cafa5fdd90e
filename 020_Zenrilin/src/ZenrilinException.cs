using System;
using System.Runtime.Serialization;

namespace Zenrilin {
	/// <summary>
	/// Base of the exceptions thrown by the Zenrilin libraries.
	/// </summary>
	[Serializable()]
	public class ZenrilinException : Exception {
		public ZenrilinException() { }
		public ZenrilinException(String aMessage) : base(aMessage) { }
		public ZenrilinException(String aMessage, Exception aInnerException) : base(aMessage, aInnerException) { }
		protected ZenrilinException(SerializationInfo aInfo, StreamingContext aContext) : base(aInfo, aContext) { }
	}
}
