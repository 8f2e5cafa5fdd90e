/*
 * Export metadata carrying only a sub-view placement provider's identifier.
 */
namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface IExportSubViewPlacementProviderMetaData
    {
        string Identifier { get; }
    }
}
