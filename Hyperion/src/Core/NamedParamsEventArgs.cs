using System;
using Zenrilin;

namespace Hyperion
{
	/// <summary>
	/// Event data that is a set of named values.
	/// </summary>
	public class NamedParamsEventArgs : EventArgs
	{
		private readonly NamedParams _Params = new NamedParams();

		public NamedParams Params
		{
			get { return _Params; }
		}
	}
}
