namespace EasyWeb.Interfaces
{
    /// <summary>
    /// What content the versions of an item type hold. NoData is the older name of NoContent.
    /// </summary>
    public enum ItemContentType
    {
        NoContent,
        StaticContent,
        DynamicContent,
        ControlledContent,
        DatabaseContent,
        DatabaseFileContent,
        CustomContent,
        Simple,
        Complex,
        Language,
        Html,
        Php,
        Xml,

        NoData = NoContent
    }
}
