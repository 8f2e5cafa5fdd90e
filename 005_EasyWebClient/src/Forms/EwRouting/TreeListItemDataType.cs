namespace EasyWeb.Client.Forms.EwRouting
{
    internal enum TreeListItemDataType
    {
        None
        ,Module
        ,ContextGroup
        ,ContextGroupLang
        ,Route
        ,SubRoute
    }
}
