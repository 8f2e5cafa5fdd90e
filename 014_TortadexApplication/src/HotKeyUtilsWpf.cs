using System.Windows.Input;

namespace Tortadex.Application
{
	/// <summary>
	/// Tells which hot key command a key press in a WPF control means, the same way as
	/// <see cref="HotKeyUtils"/> does for Windows Forms.
	/// </summary>
	public static class HotKeyUtilsWpf
	{
		public static HotKey GetHotKey(KeyEventArgs e)
		{
			// With Alt held the key pressed comes as SystemKey.
			Key key = e.Key == Key.System ? e.SystemKey : e.Key;
			var keyData = (System.Windows.Forms.Keys)KeyInterop.VirtualKeyFromKey(key);
			ModifierKeys modifiers = e.KeyboardDevice.Modifiers;
			if ((modifiers & ModifierKeys.Control) != 0)
				keyData |= System.Windows.Forms.Keys.Control;
			if ((modifiers & ModifierKeys.Shift) != 0)
				keyData |= System.Windows.Forms.Keys.Shift;
			if ((modifiers & ModifierKeys.Alt) != 0)
				keyData |= System.Windows.Forms.Keys.Alt;
			return HotKeyUtils.GetHotKey(keyData);
		}
	}
}
