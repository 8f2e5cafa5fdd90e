/*
 * Names and defaults for image filter definitions. It holds element and attribute names for the
 * stored filter description and the named filter type values. It also holds default values for
 * size, cropping, colors, gradients, watermark and shadow.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using EasyWeb.Imaging;

namespace EasyWeb.Shared.Standard.ImageFilterItem
{
  public class ImageFilterConstants
  {
    /// <summary>
    /// Root element name; part processors and the Size and Margins base properties are the other
    /// element names defined here.
    /// </summary>
    public const String cRootElementName = "ImageFilter";
    public const String cPartProcessorElementName = "PartProcessor";
    public const String cBasePropertiesSizeElementName = "Size";
    public const String cBasePropertiesMarginsElementName = "Margins";

    public const String cAttributeTypeName = "Type";
    /// <summary>
    /// A value for the Type attribute, not an attribute name.
    /// </summary>
    public const String cAttributeTypeScriptValue = "FilterScript";
    public const String cAttributePriorityName = "Priority";
    public const String cAttributeOrderName = "Order";
    public const String cAttributeSkipName = "Skip";
    public const String cAttributeHeightName = "Height";
    public const String cAttributeWidthName = "Width";
    public const String cAttributeXName = "X";
    public const String cAttributeYName = "Y";
    /// <summary>
    /// Named as a prefix, like WatermarkShift and Shadow below; the complete attribute names built
    /// from them are not fixed here.
    /// </summary>
    public const String cAttributeCropShiftPrefix = "CropShift";
    public const String cAttributeResizeImageTypeName = "ResizeImageType";
    public const String cAttributeCropAlignmentTypeName = "CropAlignmentType";
    public const String cAttributeCropShiftMetricsTypeName = "CropShiftMetricsType";
    public const String cAttributeImageOutputFormatTypeName = "ImageOutputFormatType";
    public const String cAttributeWatermarkId = "WatermarkId";
    public const String cAttributeWatermarkShiftPrefix = "WatermarkShift";
    public const String cAttributeWatermarkAdjustTypeName = "WatermarkAdjustType";
    public const String cAttributeWatermarkAlignmentTypeName = "WatermarkAlignmentType";
    public const String cAttributeTopName = "Top";
    public const String cAttributeRightName = "Right";
    public const String cAttributeBottomName = "Bottom";
    public const String cAttributeLeftName = "Left";
    public const String cAttributeBeginName = "Begin";
    public const String cAttributeEndName = "End";
    public const String cAttributeCenterName = "Center";
    public const String cAttributeColorName = "Color";
    public const String cAttributeColorsName = "Colors";
    /// <summary>
    /// A comma, named as the separator between several values held in one attribute.
    /// </summary>
    public const String cAttributeValuesDelimiter = ",";
    public const String cAttributeValueName = "Value";

    public const String cAttributeFrameFilterFrameTypeName = "FrameType";
    /// <summary>
    /// Stored under the attribute name "BrushType", although the constant calls it frame kind.
    /// </summary>
    public const String cAttributeFrameFilterFrameKindName = "BrushType";
    public const String cAttributeGradientModeName = "GradientMode";
    public const String cAttributeGradientInFrameBoundsName = "GradientInFrameBounds";
    public const String cAttributeLinearGradientThreeColoursName = "LinearGradientThreeColours";

    public const String cAttributeShadowPrefix = "Shadow";
    public const String cAttributeAddShadowSizeToFrameSize = "AddShadowSizeToFrameSize";

    /// <summary>
    /// FilterType attribute; the eight constants below are its named values.
    /// </summary>
    public const String cAttributeFilterTypeName = "FilterType";
    public const String cAttributeFilterTypeValueGrayscale = "Grayscale";
    public const String cAttributeFilterTypeValueSepia = "Sepia";
    public const String cAttributeFilterTypeValueNegative = "Negative";
    public const String cAttributeFilterTypeValueBrightness = "Brightness";
    public const String cAttributeFilterTypeValueContrast = "Contrast";
    public const String cAttributeFilterTypeValueColorize = "Colorize";
    public const String cAttributeFilterTypeValueGamma = "Gamma";
    public const String cAttributeFilterTypeValueSaturation = "Saturation";

    /// <summary>
    /// Default output is 320 wide and 240 high with no border.
    /// </summary>
    public const int cDefaultValue_Width = 320;
    public const int cDefaultValue_Height = 240;
    public const int cDefaultValue_BorderSize = 0;

    /// <summary>
    /// Colors use static readonly because C# const allows only primitive, enum and string types;
    /// the c and r prefixes mark that split.
    /// </summary>
    public static readonly Color rDefaultValue_MarginColor = Color.White;

    /// <summary>
    /// Default resize mode, with the crop defaults below: TopLeft alignment, shifts measured in
    /// percentages, and zero shift in both directions.
    /// </summary>
    public const ResizeImageType cDefaultValue_ResizeImageType = ResizeImageType.CropPaddingCenter;
    public const ContentAlignment cDefaultValue_CropAlignment = ContentAlignment.TopLeft;
    public const ResizeCropShiftMetrics cDefaultValue_CropShiftMetrics = ResizeCropShiftMetrics.Percentages;
    public const int cDefaultValue_CropShiftHorizontally = 0;
    public const int cDefaultValue_CropShiftVertically = 0;

    /// <summary>
    /// Transparent canvas by default.
    /// </summary>
    public static readonly Color rDefaultValue_CanvasColor = Color.Transparent;

    public const bool cDefaultValue_ColorComponents = false;

    public static readonly Color rDefaultValue_Color = Color.FromArgb(8921617);
    /// <summary>
    /// One default is shared by brightness and saturation (0), another by contrast and gamma (1).
    /// </summary>
    public const float cDefaultValue_BrightnessAndSaturation = 0;
    public const float cDefaultValue_ContrastAndGamma = 1;

    public static readonly String rWatermarkId = String.Empty;
    /// <summary>
    /// Point.Empty is (0, 0), so by default the watermark is not shifted from its MiddleCenter
    /// alignment.
    /// </summary>
    public static readonly Point rWatermarkShiftOffsetDefaultValue = Point.Empty;
    public const ContentAlignment cWatermarkAlignmentDefaultValue = ContentAlignment.MiddleCenter;

    /// <summary>
    /// Frame one unit thick by default.
    /// </summary>
    public const int cDefaultValue_FrameSize = 1;

    /// <summary>
    /// Gradient defaults: BackwardDiagonal direction with begin, center and end colours, plus
    /// separate colours for the four corners and the centre.
    /// </summary>
    public const LinearGradientMode cDefaultValue_LinearGradientMode = LinearGradientMode.BackwardDiagonal;

    public static readonly Color rDefaultValue_ColorMain = Color.Black;
    public static readonly Color rDefaultValue_ColorBegin = Color.Black;
    public static readonly Color rDefaultValue_ColorLGBCenter = Color.White;
    public static readonly Color rDefaultValue_ColorEnd = Color.DimGray;
    public static readonly Color rDefaultValue_ColorTopRight = Color.Black;
    public static readonly Color rDefaultValue_ColorTopLeft = Color.DimGray;
    public static readonly Color rDefaultValue_ColorCenter = Color.White;
    public static readonly Color rDefaultValue_ColorBottomRight = Color.Gray;
    public static readonly Color rDefaultValue_ColorBottomLeft = Color.DarkGray;


    /// <summary>
    /// Shadow defaults: size and offset both 8, DimGray colour, and the shadow size added to the
    /// frame size.
    /// </summary>
    public const int cDefaultValue_ShadowSize = 8;
    public const int cDefaultValue_ShadowOffset = 8;
    public static readonly Color rDefaultValue_ColorShadow = Color.DimGray;
    public const bool cDefaultValue_AddShadowSizeToFrameSize = true;
  }
}
