// Stand-in for the DevExpress WinForms suite: TabHeaderLocation, the edge of an XtraTabControl its tab headers stand on.
namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
