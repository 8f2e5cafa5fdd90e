using System;

namespace Zenrilin
{
	/// <summary>
	/// Event data that carries a set of named values; Params is never null, so a handler or an
	/// object initializer can fill it at once.
	/// </summary>
	public class NamedParamsEventArgs : EventArgs
	{
		private readonly NamedParams _Params = new NamedParams();

		public NamedParams Params { get { return _Params; } }
	}
}
