namespace EasyWeb.Client.EwComponents
{
    public enum EwComponentInplaceStyle
    {
        Block
        ,Inline
        // older name of the block style (010's gallery component)
        ,FullData = Block
    }
}
