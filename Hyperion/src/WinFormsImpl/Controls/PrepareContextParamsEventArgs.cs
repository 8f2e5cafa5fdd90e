using System;
using Zenrilin;

namespace Hyperion.WinFormsImpl.Controls
{
	/// <summary>
	/// An editor is about to load its data: handlers add to (or change) the context parameters the
	/// data source gets.
	/// </summary>
	public class PrepareContextParamsEventArgs : EventArgs
	{
		public PrepareContextParamsEventArgs( NamedParams aContextParams )
		{
			ContextParams = aContextParams;
		}

		/// <summary>
		/// The parameters to fill in; the editor passes these same ones on.
		/// </summary>
		public NamedParams ContextParams { get; private set; }
	}

	public delegate void PrepareContextParamsHandler( object sender, PrepareContextParamsEventArgs e );
}
