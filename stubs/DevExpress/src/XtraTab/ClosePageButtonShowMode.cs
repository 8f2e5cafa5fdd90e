// Stand-in for the DevExpress WinForms suite: ClosePageButtonShowMode, which tab headers show a close button.
namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode
    {
        Default,
        InActiveTabPageHeader,
        InAllTabPageHeaders,
        InActiveTabPageHeaderAndOnMouseHover,
        InAllTabPagesAndTabControlHeader,
        InTabControlHeader
    }
}
