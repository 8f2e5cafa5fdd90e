/*
 * Pairs placement info with a typed sub-view control. Because T is covariant, an
 * ISubViewControlInfo of a derived control can pass as ISubViewControlInfo<ISubViewControl>.
 */
namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewControlInfo<out T> : ISubViewControlPlacementBasicInfo where T : ISubViewControl
    {
        ISubViewControlPlacementInfo ControlPlacementInfo { get; }

        T SubViewControl { get; }
    }
}
