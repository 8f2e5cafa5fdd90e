namespace EasyWeb.Client.EwImages {
    /// <summary>
    /// How ImageUtils.ResizeImage fits an image into the size it is given.
    /// </summary>
    public enum SizeImageRecalcType {
        /// <summary>
        /// The image is shrunk, keeping its aspect ratio, until both sides fit into the size; an
        /// image that already fits keeps its size (it is never enlarged).
        /// </summary>
        SizeClipping
    }
}
