using System;

namespace Hyperion
{
	/// <summary>
	/// An error of the Hyperion framework (a data source that gives no data, an object that is not
	/// registered, a form that cannot be shown).
	/// </summary>
	[Serializable]
	public class HyperionException : Exception
	{
		public HyperionException( string aMessage )
			: base( aMessage )
		{
		}

		public HyperionException( string aMessage, Exception aInnerException )
			: base( aMessage, aInnerException )
		{
		}

		protected HyperionException( System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext )
			: base( aInfo, aContext )
		{
		}
	}
}
