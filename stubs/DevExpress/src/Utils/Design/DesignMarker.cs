// Stand-in for the DevExpress WinForms suite: the DevExpress.Utils.Design namespace, which the project imports but takes no type from.
namespace DevExpress.Utils.Design
{
    /// <summary>Keeps the namespace that the project's files import.</summary>
    internal static class DesignNamespace
    {
    }
}
