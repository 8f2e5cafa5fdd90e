/*
 * Describes a sub-view placement: its identifier, the placement and sub-view providers, the XML
 * configuration, and the master object with its summary. Position and caption come from the base
 * interface.
 */
namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewControlPlacementInfo : ISubViewControlPlacementBasicInfo
    {
        string SubViewIdentifier { get; }

        ISubViewPlacementProvider SubViewPlacementProvider { get; }

        ISubViewProvider SubViewProvider { get; }

        string XmlConfig { get; }

        string MasterObject { get; }

        string MasterObjectSummary { get; }
    }
}
