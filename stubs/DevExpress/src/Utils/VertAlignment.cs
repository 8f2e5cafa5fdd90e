// Stand-in for the DevExpress WinForms suite: VertAlignment, vertical alignment of text.
namespace DevExpress.Utils
{
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }
}
