// Stand-in for the DevExpress WinForms suite: DockingStyle, DockVisibility and TabsPosition, where and how a dock panel is shown.
namespace DevExpress.XtraBars.Docking
{
    /// <summary>The edge (or Fill/Float) a dock panel is docked to.</summary>
    public enum DockingStyle
    {
        Float,
        Top,
        Bottom,
        Left,
        Right,
        Fill
    }

    /// <summary>Visible: docked at its edge; AutoHide: a tab at the edge that slides the panel out; Hidden: not shown.</summary>
    public enum DockVisibility
    {
        Visible,
        Hidden,
        AutoHide
    }

    public enum TabsPosition
    {
        Bottom,
        Top,
        Left,
        Right
    }
}
