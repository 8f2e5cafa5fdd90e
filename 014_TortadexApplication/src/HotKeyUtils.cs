using System.Windows.Forms;

namespace Tortadex.Application
{
	/// <summary>
	/// Tells which hot key command a key press means.
	/// </summary>
	public static class HotKeyUtils
	{
		public static HotKey GetHotKey(KeyEventArgs e)
		{
			return GetHotKey(e.KeyData);
		}

		/// <summary>
		/// The key with its modifiers, e.g. Keys.Control | Keys.R gives HotKey.Refresh; HotKey.None
		/// for any other key.
		/// </summary>
		public static HotKey GetHotKey(Keys aKeyData)
		{
			switch (aKeyData)
			{
				case Keys.Insert:
					return HotKey.Create;
				case Keys.F2:
					return HotKey.Edit;
				case Keys.Enter:
					return HotKey.Enter;
				case Keys.Delete:
					return HotKey.Delete;
				case Keys.F5:
				case Keys.Control | Keys.R:
					return HotKey.Refresh;
				case Keys.Control | Keys.C:
					return HotKey.CopyCell;
				case Keys.Control | Keys.Shift | Keys.C:
					return HotKey.CopyRow;
				case Keys.Control | Keys.E:
					return HotKey.Export;
				case Keys.Control | Keys.F9:
					return HotKey.GridFieldChooser;
				case Keys.Control | Keys.G:
					return HotKey.GridGroupBy;
				case Keys.Control | Keys.F10:
					return HotKey.LayoutReset;
				default:
					return HotKey.None;
			}
		}
	}
}
