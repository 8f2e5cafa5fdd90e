using System.Drawing;
using System.Windows.Forms;

namespace Tortadex.Application
{
	/// <summary>
	/// Message for the user in a resizable window, for longer texts: the message and, when given,
	/// the detail text are shown at once in text boxes that can be scrolled and copied.
	/// </summary>
	public class UserMessageBoxExtended : Form
	{
		private readonly TextBox textBoxMessage;
		private readonly TextBox textBoxDetails;
		private readonly Button buttonOk;

		public UserMessageBoxExtended(string aTextMessages)
			: this(aTextMessages, null)
		{
		}

		public UserMessageBoxExtended(string aTextMessages, string aTextDetails)
		{
			SuspendLayout();

			Text = UserMessageBox.GetApplicationCaption();
			FormBorderStyle = FormBorderStyle.Sizable;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			ClientSize = new Size(560, string.IsNullOrEmpty(aTextDetails) ? 240 : 400);
			MinimumSize = new Size(320, 200);
			Padding = new Padding(10);

			textBoxMessage = new TextBox();
			textBoxMessage.Multiline = true;
			textBoxMessage.ReadOnly = true;
			textBoxMessage.ScrollBars = ScrollBars.Vertical;
			textBoxMessage.Dock = DockStyle.Fill;
			textBoxMessage.Text = NormalizeNewLines(aTextMessages);

			textBoxDetails = new TextBox();
			textBoxDetails.Multiline = true;
			textBoxDetails.ReadOnly = true;
			textBoxDetails.WordWrap = false;
			textBoxDetails.ScrollBars = ScrollBars.Both;
			textBoxDetails.Dock = DockStyle.Bottom;
			textBoxDetails.Height = 160;
			textBoxDetails.Text = NormalizeNewLines(aTextDetails);
			textBoxDetails.Visible = !string.IsNullOrEmpty(aTextDetails);

			buttonOk = new Button();
			buttonOk.Text = "OK";
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.Size = new Size(90, 26);
			buttonOk.Dock = DockStyle.Right;

			Panel panelButtons = new Panel();
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Height = 36;
			panelButtons.Padding = new Padding(0, 10, 0, 0);
			panelButtons.Controls.Add(buttonOk);

			// Docked controls are laid out from the last added, so the message fills what is left.
			Controls.Add(textBoxMessage);
			Controls.Add(textBoxDetails);
			Controls.Add(panelButtons);
			AcceptButton = buttonOk;
			CancelButton = buttonOk;

			ResumeLayout(true);
		}

		/// <summary>
		/// A multi-line text box shows line breaks only as "\r\n".
		/// </summary>
		private static string NormalizeNewLines(string aText)
		{
			return (aText ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");
		}
	}
}
