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
        // older names of the route levels
        ,Section = Route
        ,Keyword = SubRoute
    }
}
