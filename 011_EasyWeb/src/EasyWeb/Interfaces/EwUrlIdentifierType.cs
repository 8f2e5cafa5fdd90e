namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Kind of object an EwUrlIdentifier points to: an item (no type part), a version ("v") or
    /// another object named by its three-letter object type.
    /// </summary>
    public enum EwUrlIdentifierType
    {
        Item,
        Object,
        Version
    }
}
