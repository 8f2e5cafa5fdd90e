/*
 * Sub-view provider named by identifier and matching types. It creates a configuration control for
 * a master object and a control of the requested type from placement info.
 */
namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewProvider
    {
        string Identifier { get; }

        string DisplayName { get; }

        string[] SubViewTypeMatch { get; }

        SubViewConfigurationControl CreateConfigControl(string masterObjectIdentifier);

        T CreateControl<T>(ISubViewControlPlacementInfo controlPlacementInfo) where T : class, ISubViewControl;
    }
}
