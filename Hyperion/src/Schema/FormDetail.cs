using Tortadex.Application.DetailEditors;
using Zenrilin;

namespace Hyperion.Schema
{
	/// <summary>
	/// The Hyperion form of one record of a data class. Marked [DetailEditor("module:DataClass")] it
	/// is the application's detail editor of that data class: the application creates it and calls
	/// <see cref="Execute"/>, which shows it as a work tab, or as a dialog over the main window when
	/// <see cref="FormExecuteType"/> asks for one.
	/// </summary>
	public class FormDetail : Form, IDetailEditorForm
	{
		public DetailEditorFormExecuteType FormExecuteType { get; set; }

		/// <summary>
		/// Whether the form creates a record or edits one.
		/// </summary>
		public DetailEditorAction Action { get; private set; }

		/// <summary>
		/// The data class's detail editor the form was opened for (its key fields, and where to tell
		/// about updated items).
		/// </summary>
		public IDetailEditorExecuteInfo ExecuteInfo { get; private set; }

		public bool Execute( DetailEditorAction aAction, IDetailEditorExecuteInfo aExecuteInfo, NamedParams aParams )
		{
			Action = aAction;
			ExecuteInfo = aExecuteInfo;
			System.Windows.Forms.IWin32Window owner = null;
			if( FormExecuteType == DetailEditorFormExecuteType.Dialog && Tortadex.Application.TortadexApplication.Workbench != null )
				owner = Tortadex.Application.TortadexApplication.Workbench.MainWindow;
			return HyperionApplication.FormShow( this, aParams, owner );
		}

		/// <summary>
		/// A detail form is opened anew for each record.
		/// </summary>
		public bool ExecuteFocus( DetailEditorAction aAction, IDetailEditorExecuteInfo aExecuteInfo, NamedParams aParams )
		{
			return false;
		}
	}
}
