// Stand-in for the DevExpress WinForms suite: IDXMenuManager, what a control's own menus are shown through (a BarManager).
namespace DevExpress.Utils.Menu
{
    /// <summary>Marks a component that can show the menus controls build for themselves (the stand-in's controls show theirs as context menus).</summary>
    public interface IDXMenuManager
    {
    }
}
