namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// Raised when a popup menu item is executed or its check state is switched.
    /// </summary>
    public delegate void OnPopupItemActionHandler(IPopupMenuItem aPopupMenuItem);
}
