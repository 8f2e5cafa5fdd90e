/*
 * Shows, tests and saves the connection string kept in global configuration under section
 * "/centaur_connection", key "connection_string". Load styles the controls and fills the editor
 * with the stored value. Test passes the current text to ConnectionUtils.TestConnection. OK writes
 * and flushes the text, then closes with an OK result. Execute shows the dialog modally and
 * reports whether OK closed it.
 */
using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using System;
using System.Windows.Forms;

namespace Tortadex.SysMain
{
	/// <summary>
	/// Диалог для настройки параметров соединения
	/// </summary>
	public partial class FormConnectionConfigurationDialog : Form, IConfigurationDialog
	{
		public FormConnectionConfigurationDialog()
		{
			InitializeComponent();
		}
		private void buttonTest_Click(object sender, EventArgs e)
		{
			ConnectionUtils.TestConnection(editConnectionString.Text);
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// The text is saved as typed, without being tested first.
			TortadexApplication.GlobalConfiguration.Storage.Write("/centaur_connection", "connection_string", editConnectionString.Text);
			TortadexApplication.GlobalConfiguration.Storage.Flush();
			// Setting DialogResult closes the modal dialog, so Execute returns true.
			DialogResult = DialogResult.OK;
		}
		private void FormConnectionProperties_Load(object sender, EventArgs e)
		{

			editConnectionString.StyleController = SharedResources.Instance.StyleControllerEdits;
			buttonOk.StyleController = SharedResources.Instance.StyleControllerButtons;
			buttonCacnel.StyleController = SharedResources.Instance.StyleControllerButtons;
			buttonTest.StyleController = SharedResources.Instance.StyleControllerButtons;
			// A missing setting yields an empty string, so the editor starts blank.
			editConnectionString.Text = TortadexApplication.GlobalConfiguration.Storage.ReadString("/centaur_connection", "connection_string", "");

		}
		#region IConfigurationDialog Members

		public bool Execute()
		{
			// Cancel or closing the window returns false, and nothing is written.
			return ShowDialog() == System.Windows.Forms.DialogResult.OK;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}

}
