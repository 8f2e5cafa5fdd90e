/*
 * Export metadata carrying only a sub-view provider's identifier.
 */
namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface IExportSubViewProviderMetaData
    {
        string Identifier { get; }
    }
}
