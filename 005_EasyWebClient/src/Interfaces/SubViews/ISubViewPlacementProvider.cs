/*
 * Sub-view placement provider: named by identifier and display name, it loads root objects and
 * lists matching sub-view types.
 */
namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewPlacementProvider
    {
        string Identifier { get; }

        string DisplayName { get; }

        ISubViewPlacementRootObject[] LoadRootObjects();

        string[] SubViewTypeMatch { get; }
    }
}
