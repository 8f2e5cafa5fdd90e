/*
 * Form, UserControl and Component bases. The form and the user control let the base OnLoad, and so
 * the Load event, run once per instance: every later OnLoad returns early. The user control and
 * the component own a designer container that is created in InitializeComponent and disposed with
 * them.
 */
namespace Zenrilin.Windows.Forms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class RefsForm : Form
	{
		private bool _IsLoaded = false;

		protected override void OnLoad(EventArgs e)
		{
			if (this._IsLoaded)
			{
				return;
			}

			// The flag is set before base.OnLoad, so an OnLoad raised again from inside a Load
			// handler also returns early.
			this._IsLoaded = true;

			base.OnLoad(e);
		}
	}

	public class RefsUserControl : UserControl
	{
		private System.ComponentModel.Container components = null;
		private bool _IsLoaded = false;

		public RefsUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			if (this._IsLoaded)
			{
				return;
			}

			this._IsLoaded = true;

			base.OnLoad(e);
		}
	}

	public class RefsComponent : Component
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Adding to the container makes the container dispose this component when the container
		/// itself is disposed.
		/// </summary>
		public RefsComponent(System.ComponentModel.IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
		}

		public RefsComponent()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
