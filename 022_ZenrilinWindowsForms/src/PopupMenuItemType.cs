namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// Kind of a popup menu item. Action is the default of a new item.
    /// </summary>
    public enum PopupMenuItemType
    {
        /// <summary>
        /// Plain item that raises OnExecute.
        /// </summary>
        Action = 0,

        /// <summary>
        /// Item that flips Checked and raises OnCheckSwitch.
        /// </summary>
        CheckBox
    }
}
