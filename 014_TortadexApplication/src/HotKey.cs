namespace Tortadex.Application
{
	/// <summary>
	/// Commands bound to keys in the grids, trees and lists of the application; HotKeyUtils tells
	/// which one a key press means.
	/// </summary>
	public enum HotKey
	{
		/// <summary>
		/// The key is no hot key.
		/// </summary>
		None,

		/// <summary>
		/// Insert: create a new record.
		/// </summary>
		Create,

		/// <summary>
		/// F2: edit the focused record.
		/// </summary>
		Edit,

		/// <summary>
		/// Enter: open the focused record.
		/// </summary>
		Enter,

		/// <summary>
		/// Delete: delete the selected records.
		/// </summary>
		Delete,

		/// <summary>
		/// F5 or Ctrl+R: load the data again.
		/// </summary>
		Refresh,

		/// <summary>
		/// Ctrl+C: copy the focused cell.
		/// </summary>
		CopyCell,

		/// <summary>
		/// Ctrl+Shift+C: copy the focused row.
		/// </summary>
		CopyRow,

		/// <summary>
		/// Ctrl+E: export the data.
		/// </summary>
		Export,

		/// <summary>
		/// Ctrl+F9: choose the grid columns.
		/// </summary>
		GridFieldChooser,

		/// <summary>
		/// Ctrl+G: show or hide the grid's group-by panel.
		/// </summary>
		GridGroupBy,

		/// <summary>
		/// Ctrl+F10: reset the layout to the default one.
		/// </summary>
		LayoutReset,

		// Other names used by the controls for the same commands.
		Insert = Create,
		New = Create,
		F5 = Refresh,
		CtrlR = Refresh,
		refreshGui = Refresh,
		CtrlF10 = LayoutReset
	}
}
