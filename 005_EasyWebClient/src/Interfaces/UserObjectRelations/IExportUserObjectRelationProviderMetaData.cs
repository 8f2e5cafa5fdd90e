/*
 * Export metadata carrying only a user object relation provider's identifier.
 */
namespace EasyWeb.Client.Interfaces.UserObjectRelations
{
    public interface IExportUserObjectRelationProviderMetaData
    {
        string Identifier { get; }
    }
}
