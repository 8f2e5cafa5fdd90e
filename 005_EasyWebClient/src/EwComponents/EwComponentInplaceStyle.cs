namespace EasyWeb.Client.EwComponents
{
    public enum EwComponentInplaceStyle
    {
        Block
        ,Inline
    }
}
