namespace Hyperion.WinFormsCross.Schema
{
	/// <summary>
	/// A <see cref="WinFormsComponentBase"/> for a control given from code.
	/// </summary>
	public class WinFormsComponent : WinFormsComponentBase
	{
		/// <summary>
		/// The control to show; set it before the component is loaded.
		/// </summary>
		public System.Windows.Forms.Control Control { get; set; }

		public override System.Windows.Forms.Control GetWinFormsControl()
		{
			return Control;
		}
	}
}
