/*
 * Hosts several named text output consoles behind a drop-down list and shows only the selected
 * one, with a placeholder label behind it. ForceNamedOutput creates consoles on demand, stores
 * each one as a TextOutputInfo among the combo items and selects it. The selection-change handler
 * then swaps the displayed console among the control's children. Name lookups rely on
 * TextOutputInfo.ToString returning the output name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms.TextOutput
{
	/// <summary>
	/// Summary description for TextOutput.
	/// </summary>
	public class TextOutputControl : System.Windows.Forms.UserControl, ITextOutput
	{
		private System.Windows.Forms.ComboBox cbOutputs;
		private System.Windows.Forms.Label labelNoOutput;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The console currently docked here; it is null before the first selection, so the handler
		/// has nothing to remove.
		/// </summary>
		private TextOutputInfo _ActiveOutput = null;

		public TextOutputControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbOutputs = new System.Windows.Forms.ComboBox();
			this.labelNoOutput = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// cbOutputs
			//
			this.cbOutputs.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbOutputs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutputs.Location = new System.Drawing.Point(0, 0);
			this.cbOutputs.Name = "cbOutputs";
			this.cbOutputs.Size = new System.Drawing.Size(636, 21);
			this.cbOutputs.TabIndex = 0;
			this.cbOutputs.SelectedIndexChanged += new System.EventHandler(this.cbOutputs_SelectedIndexChanged);
			//
			// labelNoOutput
			//
			this.labelNoOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelNoOutput.Location = new System.Drawing.Point(0, 21);
			this.labelNoOutput.Name = "labelNoOutput";
			this.labelNoOutput.Size = new System.Drawing.Size(636, 259);
			this.labelNoOutput.TabIndex = 1;
			this.labelNoOutput.Text = "Žádný textový výstup není aktivován";
			this.labelNoOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// TextOutputControl
			//
			this.Controls.Add(this.labelNoOutput);
			this.Controls.Add(this.cbOutputs);
			this.Name = "TextOutputControl";
			this.Size = new System.Drawing.Size(636, 280);
			this.ResumeLayout(false);

		}
		#endregion

		private TextOutputInfo GetNamedOutput(string aOutputName)
		{
			foreach (object _Output in cbOutputs.Items)
			{
				if (_Output.ToString() == aOutputName)
				{
					return _Output as TextOutputInfo;
				}
			}

			return null;
		}

		#region ITextOutput members
		/// <summary>
		/// An already known name returns its existing console, so repeated calls with the same name
		/// share one console.
		/// </summary>
		public ITextOutputConsole ForceNamedOutput(string aOutputName)
		{
			TextOutputInfo _Info = GetNamedOutput(aOutputName);

			if (_Info == null)
			{
				TextOutputConsole _NewOutput = new TextOutputConsole();
				_NewOutput.SetName(aOutputName);
				_Info = new TextOutputInfo(aOutputName, _NewOutput);

				cbOutputs.Items.Add(_Info);
				// Selecting the new entry fires cbOutputs_SelectedIndexChanged, so each newly
				// created output becomes the visible one.
				cbOutputs.SelectedItem = _Info;
			}

			return _Info.OutputConsole;
		}

		/// <summary>
		/// Matches the name against each entry's display text and hands the matching console to the
		/// console overload.
		/// </summary>
		public void FocusOutput(string aOutputName, bool aFocusVisual)
		{
			foreach(TextOutputInfo _Info in cbOutputs.Items)
			{
				if (_Info.ToString() == aOutputName)
				{
					this.FocusOutput(_Info.OutputConsole, aFocusVisual);
				}
			}

		}
		#endregion

		private void cbOutputs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_ActiveOutput != null)
			{
				this.Controls.Remove(_ActiveOutput.OutputConsole);
			}

			_ActiveOutput = cbOutputs.SelectedItem as TextOutputInfo;

			if(_ActiveOutput != null)
			{
				this.Controls.Add(_ActiveOutput.OutputConsole);
				// Fill docking plus BringToFront puts the console over the placeholder label,
				// which stays in Controls underneath.
				_ActiveOutput.OutputConsole.Dock = DockStyle.Fill;
				_ActiveOutput.OutputConsole.BringToFront();

				_ActiveOutput.OutputConsole.Visible = true;
			}
		}

		public void FocusOutput(ITextOutputConsole aConsole, bool aFocusVisual)
		{
			foreach(object _Item in cbOutputs.Items)
			{
				TextOutputInfo _Info = _Item as TextOutputInfo;

				if (_Info.OutputConsole == aConsole)
				{
					// Setting SelectedItem runs the selection handler, which brings this console
					// into view.
					cbOutputs.SelectedItem = _Item;

					if (aFocusVisual)
					{
						_Info.OutputConsole.SetFocusOutputText();
					}
				}
			}
		}
	}
}
