using DevExpress.XtraEditors;
using Tortadex.Application;

namespace EasyWeb.Client.UrlRedirect
{
	/// <summary>
	///  Dialog asking for the options of an import.
	/// </summary>
	public partial class DialogImportQuestion : PluginForm
	{
		#region Properties

		/// <summary>
		///  Result of user choice.
		/// </summary>
		public bool ClearDestinationStorage
		{
			// Read live from the check box, so the value only reflects the user's choice after the
			// dialog has been shown and closed.
			get { return this.chbClearDestinationStorage.Checked; }
		}

		/// <summary>
		///  Result of user choice.
		/// </summary>
		public bool OverwriteExisting
		{
			// Unchecked by default unless the resources say otherwise.
			get { return this.chbOverwriteExisting.Checked; }
		}

		/// <summary>
		///  Result of user choice.
		/// </summary>
		public bool SkipFirstLine
		{
			// Tells the import to ignore a header line.
			get { return this.chbSkipFirstLine.Checked; }
		}

		/// <summary>
		///  Result of user choice.
		/// </summary>
		public bool RedirectTemporary
		{
			// Marks imported redirects as temporary instead of permanent.
			get { return this.chbRedirectTemporary.Checked; }
		}

		#endregion //Properties		

		#region Init		

		/// <summary>
		///  Constructor.
		/// </summary>
		public DialogImportQuestion()
		{
			this.InitializeComponent();
		}

		#endregion //Init	
	}
}
