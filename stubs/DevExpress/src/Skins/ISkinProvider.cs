// Stand-in for the DevExpress WinForms suite: ISkinProvider, what names the skin a painter draws with.
namespace DevExpress.Skins
{
    public interface ISkinProvider
    {
        string SkinName { get; }
    }
}
