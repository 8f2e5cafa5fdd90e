/*
 * Position index and caption shared by sub-view placement descriptions.
 */
namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewControlPlacementBasicInfo
    {
        int PosIndex { get; }

        string Caption { get; }
    }
}
