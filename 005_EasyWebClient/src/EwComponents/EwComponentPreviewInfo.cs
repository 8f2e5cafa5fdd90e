namespace EasyWeb.Client.EwComponents
{
    public enum EwComponentPreviewInfo
    {
        Hidden
        ,Overlay
        ,OverlayFullWidth
        ,Before
    }
}
