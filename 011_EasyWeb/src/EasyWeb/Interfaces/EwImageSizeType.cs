namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Size variant of an image; EwImageSizeTypeUtils maps Thumbnail and Icon to "thumb" and
    /// "icon", and every other value to the original image.
    /// </summary>
    public enum EwImageSizeType
    {
        Original,
        Thumbnail,
        Icon,
        Preview,
        St256x256
    }
}
