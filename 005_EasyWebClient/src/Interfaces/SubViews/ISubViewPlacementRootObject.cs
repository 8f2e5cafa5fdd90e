/*
 * Placement root object: an object identifier string plus a summary text.
 */
namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewPlacementRootObject
    {
        string EwObjectIdentifier { get; }

        string Summary { get; }
    }
}
