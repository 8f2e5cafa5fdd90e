using System.Windows.Controls;
using Zenrilin;

namespace Hyperion.Schema
{
	/// <summary>
	/// A Hyperion form (WPF, its layout in xaml). <see cref="HyperionApplication.FormExecute"/> creates
	/// it with its parameters and shows it in the workbench.
	/// </summary>
	public class Form : UserControl
	{
		private NamedParams _Params = new NamedParams();

		/// <summary>
		/// Title of the form's tab or window; the class name when none is set.
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// The parameters the form was opened with.
		/// </summary>
		public NamedParams Params
		{
			get { return _Params; }
		}

		internal void SetParams( NamedParams aParams )
		{
			_Params = aParams ?? new NamedParams();
		}

		/// <summary>
		/// The text for the form's tab or window.
		/// </summary>
		public string GetCaption()
		{
			return string.IsNullOrEmpty( Caption ) ? GetType().Name : Caption;
		}
	}
}
