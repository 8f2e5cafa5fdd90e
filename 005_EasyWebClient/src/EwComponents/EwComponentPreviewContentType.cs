namespace EasyWeb.Client.EwComponents
{
    public enum EwComponentPreviewContentType
    {
        FullHtml
        ,InfoText
        // older name of the full HTML preview (010's gallery component)
        ,Html = FullHtml
    }
}
