// Stand-in for the DevExpress WinForms suite: NavigatorButtonsTextLocation, where a data navigator shows its "Record N of M" text.
namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonsTextLocation
    {
        None,
        Begin,
        Center,
        End
    }
}
