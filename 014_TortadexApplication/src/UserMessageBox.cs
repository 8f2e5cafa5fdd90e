/*
 * Builds a fixed-size message dialog in code and sizes it to the measured message text: a 32-pixel
 * icon, the message label beside it, and a hidden read-only details box below. The OK and details
 * buttons sit at the top edge of the details box while it is hidden. The details button toggles
 * the box and moves the buttons and the window bottom by the same amount. A null caption falls
 * back to GetApplicationCaption, which UserMessageBoxExtended also uses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortadex.Application
{
	/// <summary>
	/// Message for the user with an OK button. Detail text, when given, is shown under the message
	/// after the user presses the details button.
	/// </summary>
	public class UserMessageBox : Form
	{
		private const string cDetailsShow = "Details >>";
		private const string cDetailsHide = "<< Details";
		private const int cMargin = 12;
		private const int cMessageWidthMin = 240;
		private const int cMessageWidthMax = 480;
		private const int cDetailsHeight = 160;

		private readonly PictureBox pictureIcon;
		private readonly Label labelMessage;
		private readonly TextBox textBoxDetails;
		private readonly Button buttonOk;
		private readonly Button buttonDetails;

		public UserMessageBox(string aTextMessages)
			: this(aTextMessages, null)
		{
		}

		public UserMessageBox(string aTextMessages, string aTextDetails)
			: this(aTextMessages, aTextDetails, SystemIcons.Information, null)
		{
		}

		/// <summary>
		/// A null caption gives the application name.
		/// </summary>
		protected UserMessageBox(string aTextMessages, string aTextDetails, Icon aIcon, string aCaption)
		{
			SuspendLayout();

			Text = aCaption ?? GetApplicationCaption();
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;

			string message = aTextMessages ?? string.Empty;
			// The message wraps at 480 pixels and the window grows to its height.
			Size messageSize = TextRenderer.MeasureText(message, Font, new Size(cMessageWidthMax, 0), TextFormatFlags.WordBreak);
			// The width is kept between the 240 minimum and about the wrap width. For example,
			// text measured 150 wide gives max(240, 158) = 240.
			int messageWidth = Math.Max(cMessageWidthMin, messageSize.Width + 8);
			// The label is at least 32 high, the height of the icon, so a one-line message is
			// centred against it.
			int messageHeight = Math.Max(32, messageSize.Height + 4);

			pictureIcon = new PictureBox();
			pictureIcon.Location = new Point(cMargin, cMargin);
			pictureIcon.Size = new Size(32, 32);
			pictureIcon.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureIcon.Image = aIcon != null ? aIcon.ToBitmap() : null;

			labelMessage = new Label();
			labelMessage.Location = new Point(cMargin + 32 + cMargin, cMargin);
			labelMessage.Size = new Size(messageWidth, messageHeight);
			labelMessage.TextAlign = ContentAlignment.MiddleLeft;
			labelMessage.Text = message;

			// For a 240-wide label, the label starts at 12 + 32 + 12 = 56 and ends at 296, so the
			// window is 308 wide.
			int width = labelMessage.Right + cMargin;
			int detailsTop = labelMessage.Bottom + cMargin;

			textBoxDetails = new TextBox();
			textBoxDetails.Multiline = true;
			textBoxDetails.ReadOnly = true;
			textBoxDetails.WordWrap = false;
			textBoxDetails.ScrollBars = ScrollBars.Both;
			textBoxDetails.Location = new Point(cMargin, detailsTop);
			textBoxDetails.Size = new Size(width - 2 * cMargin, cDetailsHeight);
			textBoxDetails.Text = aTextDetails ?? string.Empty;
			textBoxDetails.Visible = false;

			buttonOk = new Button();
			buttonOk.Text = "OK";
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.Size = new Size(90, 26);
			// The OK button is right-aligned at 308 - 12 - 90 = 206, and the details button sits 8
			// pixels to its left, at 108.
			buttonOk.Location = new Point(width - cMargin - buttonOk.Width, detailsTop);

			buttonDetails = new Button();
			buttonDetails.Text = cDetailsShow;
			buttonDetails.Size = new Size(90, 26);
			buttonDetails.Location = new Point(buttonOk.Left - 8 - buttonDetails.Width, detailsTop);
			// The details button is only visible when detail text was given, so the box can never
			// be opened for an empty text.
			buttonDetails.Visible = !string.IsNullOrEmpty(aTextDetails);
			buttonDetails.Click += ButtonDetails_Click;

			ClientSize = new Size(width, buttonOk.Bottom + cMargin);
			Controls.Add(pictureIcon);
			Controls.Add(labelMessage);
			Controls.Add(textBoxDetails);
			Controls.Add(buttonDetails);
			Controls.Add(buttonOk);
			AcceptButton = buttonOk;
			// Escape also goes through the OK button, so the dialog always closes with
			// DialogResult.OK.
			CancelButton = buttonOk;

			ResumeLayout(false);
		}

		internal static string GetApplicationCaption()
		{
			// The name is known only after TortadexApplication.Initialize.
			return TortadexApplication.Instance != null ? TortadexApplication.ApplicationName : System.Windows.Forms.Application.ProductName;
		}

		private void ButtonDetails_Click(object sender, EventArgs e)
		{
			bool show = !textBoxDetails.Visible;
			// The buttons move below the details, and the window grows by their height.
			int shift = show ? cDetailsHeight + cMargin : -(cDetailsHeight + cMargin);
			textBoxDetails.Visible = show;
			buttonOk.Top += shift;
			buttonDetails.Top += shift;
			ClientSize = new Size(ClientSize.Width, ClientSize.Height + shift);
			buttonDetails.Text = show ? cDetailsHide : cDetailsShow;
		}
	}
}
