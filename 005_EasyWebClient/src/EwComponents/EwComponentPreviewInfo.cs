namespace EasyWeb.Client.EwComponents
{
    public enum EwComponentPreviewInfo
    {
        Hidden
        ,Overlay
        ,OverlayFullWidth
        ,Before
        // older name of the overlay over the component area only (010's gallery component)
        ,OnlyComponentAreaUsesPreview = Overlay
    }
}
