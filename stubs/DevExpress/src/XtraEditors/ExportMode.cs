// Stand-in for the DevExpress WinForms suite: ExportMode, whether an editor's value or its display text is exported.
namespace DevExpress.XtraEditors
{
    public enum ExportMode
    {
        Default,
        Value,
        DisplayText
    }
}
