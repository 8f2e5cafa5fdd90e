using System.Windows.Forms;

namespace Tortadex.Application
{
	/// <summary>
	/// Questions asked before an operation.
	/// </summary>
	public static class AskUserHelper
	{
		private const string cMultipleRecordsChangeQuestion = "Do you really want to change {0} records?";

		/// <summary>
		/// Asks before a change of several records at once; a change of one record (or none) is not
		/// asked about and gives true.
		/// </summary>
		public static bool AskForMultipleRecordsChange(int aRecordsCount)
		{
			if (aRecordsCount <= 1)
			{
				return true;
			}

			IWin32Window owner = TortadexApplication.Workbench != null ? TortadexApplication.Workbench.MainWindow : null;
			return MessageBox.Show(owner, string.Format(cMultipleRecordsChangeQuestion, aRecordsCount), UserMessageBox.GetApplicationCaption(),
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
		}
	}
}
