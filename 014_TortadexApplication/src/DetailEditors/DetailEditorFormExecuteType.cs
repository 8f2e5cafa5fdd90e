namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// How a detail editor form is shown.
	/// </summary>
	public enum DetailEditorFormExecuteType
	{
		/// <summary>
		/// As an MDI child of the workbench (the default).
		/// </summary>
		MdiForm,

		/// <summary>
		/// As a modal dialog; the execution reports whether the user confirmed it.
		/// </summary>
		Dialog,

		// Other names used by the editors for the same ways.
		MdiChild = MdiForm,
		Show = MdiForm,
		Maximized = MdiForm,
		AlwaysNew = MdiForm,
		AsDialog = Dialog,
		Modal = Dialog,
		Ok = Dialog
	}
}
