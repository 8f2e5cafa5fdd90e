namespace EasyWeb.Client.EwComponents
{
    public enum EwComponentPreviewContentType
    {
        FullHtml
        ,InfoText
    }
}
