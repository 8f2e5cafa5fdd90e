/*
 * A user control that shows output text in a read-only rich text box and implements
 * ITextOutputConsole. All output goes through DoCommand, which appends a line, clears, or replaces
 * the whole text, and the two shorthand methods forward to it. The owning control assigns the name
 * with SetName and moves focus with SetFocusOutputText. The context menu's single item clears the
 * box.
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
	public class TextOutputConsole : System.Windows.Forms.UserControl, ITextOutputConsole
	{
		private System.Windows.Forms.RichTextBox richTextBox;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Empty until SetName is called; it is exposed only through the explicit
		/// ITextOutputConsole.Name.
		/// </summary>
		private string _Name = string.Empty;

		public TextOutputConsole()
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
			this.richTextBox = new System.Windows.Forms.RichTextBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			//
			// richTextBox
			//
			this.richTextBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.richTextBox.ContextMenu = this.contextMenu;
			this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox.ForeColor = System.Drawing.Color.Black;
			this.richTextBox.Location = new System.Drawing.Point(0, 0);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ReadOnly = true;
			this.richTextBox.Size = new System.Drawing.Size(596, 236);
			this.richTextBox.TabIndex = 0;
			this.richTextBox.Text = "";
			//
			// contextMenu
			//
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this.menuItem1});
			//
			// menuItem1
			//
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Vyčistit";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			//
			// TextOutputConsole
			//
			this.Controls.Add(this.richTextBox);
			this.Name = "TextOutputConsole";
			this.Size = new System.Drawing.Size(596, 236);
			this.ResumeLayout(false);

		}
		#endregion

		internal void SetName(string aName)
		{
			_Name = aName;
		}

		string ITextOutputConsole.Name
		{
			get
			{
				return _Name;
			}
		}

		public void DoCommand(TextOutputCommands aCommand, string aText)
		{
			// Command values other than the three handled here are ignored without any effect.
			switch (aCommand)
			{
				case TextOutputCommands.ToLine:
					// Each line gets a CRLF appended, so the next append starts on a fresh line.
					richTextBox.AppendText(aText +"\r\n");
					break;

				case TextOutputCommands.Clear:

					richTextBox.Text = string.Empty;

					break;

				case TextOutputCommands.ClearAndOutput:
					// Replaces rather than appends, so aText becomes the entire content.
					richTextBox.Text = aText;
					break;
			}
		}
	
		public void DoCommandLine(string aText)
		{
			DoCommand(TextOutputCommands.ToLine, aText);
		}

		public void DoCommandClear()
		{
			DoCommand(TextOutputCommands.Clear, string.Empty);
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			richTextBox.Text = string.Empty;
		}

		internal void SetFocusOutputText()
		{
			richTextBox.Focus();
		}
	}
}
