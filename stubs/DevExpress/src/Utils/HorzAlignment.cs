// Stand-in for the DevExpress WinForms suite: HorzAlignment, horizontal alignment of text.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
