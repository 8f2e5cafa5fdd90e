using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Tortadex.Application;

namespace Hyperion.WinFormsImpl
{
	/// <summary>
	/// A work tab of the workbench that shows a Hyperion (WPF) form.
	/// </summary>
	public class HyperFormWorkTab : PluginWorkTab
	{
		private readonly Schema.Form _Form;

		public HyperFormWorkTab( Schema.Form aForm )
		{
			_Form = aForm;
			Name = aForm.GetType().Name;
			TabName = aForm.GetCaption();
			Controls.Add( new ElementHost { Dock = DockStyle.Fill, Child = aForm } );
		}

		public Schema.Form Form
		{
			get { return _Form; }
		}
	}

	/// <summary>
	/// A dialog that shows a Hyperion (WPF) form.
	/// </summary>
	public class HyperFormDialog : PluginForm
	{
		private readonly Schema.Form _Form;

		public HyperFormDialog( Schema.Form aForm )
		{
			_Form = aForm;
			Name = aForm.GetType().Name;
			Text = aForm.GetCaption();
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size( 640, 480 );
			Controls.Add( new ElementHost { Dock = DockStyle.Fill, Child = aForm } );
		}

		public Schema.Form Form
		{
			get { return _Form; }
		}
	}
}
