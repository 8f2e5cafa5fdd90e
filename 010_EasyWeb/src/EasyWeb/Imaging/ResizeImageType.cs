namespace EasyWeb.Imaging
{
    /// <summary>
    /// How an image filter brings the image to the canvas size. The image filter stores the name.
    /// The first group are the current modes (the number says which side the ratio is kept by:
    /// 0 width, 1 height, 2 both); the second are the older ones the info texts still describe.
    /// </summary>
    public enum ResizeImageType
    {
        NoChange,
        Resize_DefaultFill,
        PreserveRatioResize_0,
        PreserveRatioResize_1,
        PreserveRatioResize_DefaultFill,
        CropResize_0,
        CropResize_1,
        CropResize_2,
        ShiftAndCropResize_0,
        ShiftAndCropResize_1,
        ShiftAndCropResize_2,
        CropPaddingCenter,

        ForceSize,
        ForceSizeIfOver,
        ByWidthIfOver,
        ByHeightIfOver,
        ByBothIfOver,
        ByBothIfOverWithCanvas,
        ByWidthWithCrop,
        ByHeightWithCrop,
        ByBothWithCrop,
        ByWidthIfOverWithCrop,
        ByHeightIfOverWithCrop,
        ByBothIfOverWithCrop
    }

    /// <summary>
    /// What the crop shift of an image filter is measured in: pixels of the original image, pixels
    /// of the resized image, or percents of the part cut off.
    /// </summary>
    public enum ResizeCropShiftMetrics
    {
        Original,
        Resized,
        Percents,
        // older name of Percents
        Percentages = Percents
    }
}
