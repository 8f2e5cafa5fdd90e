using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zenrilin.Localization;
using System.Drawing;
using EasyWeb.Imaging;
using EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.Types;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    public class ImageAdjustTypesResourceConverter : EnumResourceConverter
    {
        public ImageAdjustTypesResourceConverter()
            : base(typeof(ImageAdjustTypes), EnumResources.ResourceManager) { }
    }

    public class FrameTypesResourceConverter : EnumResourceConverter
    {
        public FrameTypesResourceConverter()
            : base(typeof(FrameTypes), EnumResources.ResourceManager) { }
    }

    public class ImageOutputFormatTypesResourceConverter : EnumResourceConverter
    {
        public ImageOutputFormatTypesResourceConverter()
            : base(typeof(ImageOutputFormatTypes), EnumResources.ResourceManager) { }
    }

    public class ColorFilterTypesResourceConverter : EnumResourceConverter
    {
        public ColorFilterTypesResourceConverter()
            : base(typeof(ColorFilterTypes), EnumResources.ResourceManager) { }
    }

    public class FrameKindsResourceConverter : EnumResourceConverter
    {
        public FrameKindsResourceConverter()
            : base(typeof(FrameKinds), EnumResources.ResourceManager) { }
    }

    public class CommonUtils
    {
        public const byte cAlphaDefaultValue = 255;

        public const String cAttributeTypeBasicPropertiesValue = "CanvasDefinitionBasic";

        #region FilterItem attribute types
        public const String cAttributeTypeColorFilterValue = "FilterColor";
        public const String cAttributeTypeFrameSimpleValue = "FilterFrameSimple";
        public const String cAttributeTypeFrameComplexValue = "FilterFrameComplex";
        public const String cAttributeTypeWatermarkValue = "FilterWatermark";
        public const String cAttributeTypeScriptValue = "FilterScript";
        #endregion FilterItem attribute types

        #region General texts

        public const int cColorResourceId = 6;                //"Barva výplně"
        public const int cColorBeginResourceId = 7;           //"Barva začátku"
        public const int cColorEndResourceId = 8;             //"Barva konce"
        public const int cColorCenterResourceId = 9;          //"Barva uprostřed"
        public const int cColorLeftTopResourceId = 10;         //"Barva vlevo nahoře"
        public const int cColorRightTopResourceId = 11;        //"Barva vpravo nahoře"
        public const int cColorRightBottomResourceId = 12;     //"Barva vpravo dole"
        public const int cColorLeftBottomResourceId = 13;      //"Barva vlevo dole"

        public const int cAspectRatioPreservedResourceId =
            18;          //"Nezkreslovat obraz = zachovávat poměr stran"
        public const int cAspectRatioIgnoredResourceId =
            19;               //"Povolit zkreslení obrazu = ignorovat poměr stran"
        public const int cExceedingWidthHeightWarningResourceId =
            20;   //"Obrázek bude na velikost patřičně oříznut a rozměry obrazu se nesmí zmenšit bez ohledu na způsob škálování!"
        public const int cExceedingWidthWarningResourceId =
            21;           //"Obrázek bude na velikost patřičně oříznut a šířka obrazu se nesmí zmenšit bez ohledu na způsob škálování!"
        public const int cExceedingHeightWarningResourceId =
            22;          //"Obrázek bude na velikost patřičně oříznut a výška obrazu se nesmí zmenšit bez ohledu na způsob škálování!"

        #endregion General texts

        #region Resource converters

        #region General status codes converter

        public static String GetResourceTextInfo(ResizeImageType aResizeImageType,
            ContentAlignment? aContentAlignment,
            ResizeCropShiftMetrics? aResizeCropShiftMetrics)
        {
            String lResult = "*** undefined ***";
            List<String> lLines = new List<String>();
            bool? lAspectRatio = true;

            switch (aResizeImageType)
            {
                case ResizeImageType.NoChange:
                    lResult = String.Format("{0}\r\n{1}",
                       Properties.Resources.CommonUtils_cResizeImageType_NoChange_Info,
                       GetResourceText(cExceedingWidthHeightWarningResourceId));
                    lAspectRatio = null;

                    break;
                case ResizeImageType.ByHeightWithCrop:
                    lLines.Add(Properties.Resources.CommonUtils_cResizeImageType_ByHeightWithCrop_Info);
                    if (aContentAlignment.HasValue)
                    {
                        lLines.AddRange(
                            GetResourceTextInfo(aContentAlignment.Value, aResizeCropShiftMetrics).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                    }
                    lResult = string.Join(Environment.NewLine, lLines.ToArray());
                    break;
                case ResizeImageType.ByWidthWithCrop:
                    lLines.Add(Properties.Resources.CommonUtils_cResizeImageType_ByWidthWithCrop_Info);
                    if (aContentAlignment.HasValue)
                    {
                        lLines.AddRange(
                            GetResourceTextInfo(aContentAlignment.Value, aResizeCropShiftMetrics).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                    }
                    lResult = string.Join(Environment.NewLine, lLines.ToArray());
                    break;
                case ResizeImageType.ByBothWithCrop:
                    lLines.Add(Properties.Resources.CommonUtils_cResizeImageType_ByBothWithCrop_Info);
                    if (aContentAlignment.HasValue)
                    {
                        lLines.AddRange(
                            GetResourceTextInfo(aContentAlignment.Value, aResizeCropShiftMetrics).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                    }
                    lResult = string.Join(Environment.NewLine, lLines.ToArray());
                    break;
                case ResizeImageType.ByHeightIfOver:
                    lResult = String.Format("{0}\r\n{1}",
                        Properties.Resources.CommonUtils_cResizeImageType_ByHeightIfOver_Info,
                        GetResourceText(cExceedingWidthWarningResourceId));
                    break;
                case ResizeImageType.ByWidthIfOver:
                    lResult = String.Format("{0}\r\n{1}",
                        Properties.Resources.CommonUtils_cResizeImageType_ByWidthIfOver_Info,
                        GetResourceText(cExceedingHeightWarningResourceId));
                    break;
                case ResizeImageType.ByBothIfOver:
                    lResult = Properties.Resources.CommonUtils_cResizeImageType_ByBothIfOver_Info;
                    break;
                case ResizeImageType.ByBothIfOverWithCanvas:
                    lResult = Properties.Resources.CommonUtils_cResizeImageType_ByBothIfOverWithCanvas_Info;
                    break;
                case ResizeImageType.ByHeightIfOverWithCrop:
                    lLines.Add(Properties.Resources.CommonUtils_cResizeImageType_ByHeightIfOverWithCrop_Info);
                    if (aContentAlignment.HasValue)
                    {
                        lLines.AddRange(
                            GetResourceTextInfo(aContentAlignment.Value, aResizeCropShiftMetrics).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                    }
                    lResult = string.Join(Environment.NewLine, lLines.ToArray());
                    break;
                case ResizeImageType.ByWidthIfOverWithCrop:
                    lLines.Add(Properties.Resources.CommonUtils_cResizeImageType_ByWidthIfOverWithCrop_Info);
                    if (aContentAlignment.HasValue)
                    {
                        lLines.AddRange(
                            GetResourceTextInfo(aContentAlignment.Value, aResizeCropShiftMetrics).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                    }
                    lResult = string.Join(Environment.NewLine, lLines.ToArray());
                    break;
                case ResizeImageType.ByBothIfOverWithCrop:
                    lLines.Add(Properties.Resources.CommonUtils_cResizeImageType_ByBothIfOverWithCrop_Info);
                    if (aContentAlignment.HasValue)
                    {
                        lLines.AddRange(
                            GetResourceTextInfo(aContentAlignment.Value, aResizeCropShiftMetrics).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                    }
                    lResult = string.Join(Environment.NewLine, lLines.ToArray());
                    break;
                case ResizeImageType.ForceSize:
                    lResult = Properties.Resources.CommonUtils_cResizeImageType_ForceSize_Info;

                    lAspectRatio = false;

                    break;
                case ResizeImageType.ForceSizeIfOver:
                    lResult = Properties.Resources.CommonUtils_cResizeImageType_ForceSizeIfOver_Info;

                    lAspectRatio = false;

                    break;
                default:
                    return lResult;
            }

            if (lAspectRatio.HasValue)
            {
                lResult = String.Format("{0}\r\n{1}",
                    lResult,
                    (lAspectRatio.Value) ?
                         GetResourceText(cAspectRatioPreservedResourceId) :
                         GetResourceText(cAspectRatioIgnoredResourceId));
            }

            return lResult;
        }

        public static String GetResourceTextInfo(ContentAlignment aContentAlignment,
            ResizeCropShiftMetrics? aResizeCropShiftMetrics)
        {
            String lResult = "*** undefined ***";

            string lHeatersTitle;
            switch (aContentAlignment)
            {
                case ContentAlignment.TopLeft:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_TopLeft_Info;
                    break;

                case ContentAlignment.TopCenter:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_TopCenter_Info;
                    break;

                case ContentAlignment.TopRight:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_TopRight_Info;
                    break;

                case ContentAlignment.MiddleLeft:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_MiddleLeft_Info;
                    break;

                case ContentAlignment.MiddleCenter:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_MiddleCenter_Info;
                    break;

                case ContentAlignment.MiddleRight:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_MiddleRight_Info;
                    break;

                case ContentAlignment.BottomLeft:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_BottomLeft_Info;
                    break;

                case ContentAlignment.BottomCenter:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_BottomCenter_Info;
                    break;

                case ContentAlignment.BottomRight:
                    lHeatersTitle = Properties.Resources.CommonUtils_cContentAlignment_BottomRight_Info;
                    break;

                default:
                    return lResult;
            }

            lResult = String.Format("{0} {1}", lHeatersTitle,
                CommonUtils.GetResourceTextInfo(aResizeCropShiftMetrics));

            return lResult;
        }

        public static String GetResourceTextInfo(ResizeCropShiftMetrics? aResizeCropShiftMetrics)
        {
            String lResult = "*** undefined ***";

            if (aResizeCropShiftMetrics.HasValue)
            {
                switch (aResizeCropShiftMetrics.Value)
                {
                    case ResizeCropShiftMetrics.Original:
                        lResult = Properties.Resources.CommonUtils_cResizeCropShiftMetrics_Original_Info;
                        break;
                    case ResizeCropShiftMetrics.Resized:
                        lResult = Properties.Resources.CommonUtils_cResizeCropShiftMetrics_Resized_Info;
                        break;
                }
            }
            else lResult = String.Empty;

            return lResult;
        }

        public static String GetResourceText(int aTextId)
        {
            String lResult = "*** undefined ***";

            switch (aTextId)
            {
                case cColorResourceId:
                    lResult = Properties.Resources.CommonUtils_cColorName_Filling;
                    break;
                case cColorBeginResourceId:
                    lResult = Properties.Resources.CommonUtils_cColorBeginName_Initial;
                    break;
                case cColorEndResourceId:
                    lResult = Properties.Resources.CommonUtils_cColorEndName_End;
                    break;
                case cColorCenterResourceId:
                    lResult = Properties.Resources.CommonUtils_cColorCenterName_Center;
                    break;
                case cColorLeftTopResourceId:
                    lResult = Properties.Resources.CommonUtils_cColorLeftTopName;
                    break;
                case cColorRightTopResourceId:
                    lResult = Properties.Resources.CommonUtils_cColorRightTopName;
                    break;
                case cColorRightBottomResourceId:
                    lResult = Properties.Resources.CommonUtils_cColorRightBottomName;
                    break;
                case cColorLeftBottomResourceId:
                    lResult = Properties.Resources.CommonUtils_cColorLeftBottomName;
                    break;
                case cAspectRatioPreservedResourceId:
                    lResult = Properties.Resources.CommonUtils_cAspectRatioPreservedText;
                    break;
                case cAspectRatioIgnoredResourceId:
                    lResult = Properties.Resources.CommonUtils_cAspectRatioIgnoredText;
                    break;
                case cExceedingWidthHeightWarningResourceId:
                    lResult = Properties.Resources.CommonUtils_cExceedingWidthHeightWarningText;
                    break;
                case cExceedingWidthWarningResourceId:
                    lResult = Properties.Resources.CommonUtils_cExceedingWidthWarningText;
                    break;
                case cExceedingHeightWarningResourceId:
                    lResult = Properties.Resources.CommonUtils_cExceedingHeightWarningText;
                    break;
            }

            return lResult;
        }

        #endregion General status codes converter

        #endregion Resource converters

        /// <summary>
        /// Vraci opacnou barvu k barve, kterou vysledna barva potrebuje pro kriterium
        /// maximalniho kontrastu.
        /// </summary>
        /// <param name="aColor">Barva, ke ktere chceme najit barvu opacnou.</param>
        /// <returns>Opacna barva</returns>
        public static Color GetInvertedColor(Color aColor)
        {
            if (System.Convert.ToInt32(aColor.R) + System.Convert.ToInt32(aColor.G) + System.Convert.ToInt32(aColor.B) > (255 + 127))
            {
                return Color.Black;
            }

            return Color.White;
        }
    }

    /// <summary>
    /// Caption a strings pro jednotlive polozky urcite Enumerace,
    /// ktere se zobrazi ve vyhledavacim combu.
    /// </summary>
    #region EnumResources

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode()]
    internal class EnumResources
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal EnumResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("WelvaVan.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.EnumResources", typeof(EnumResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ColorFilterTypes_Brightness
        {
            get
            {
                return ResourceManager.GetString("ColorFilterTypes_Brightness", resourceCulture);
            }
        }

        internal static string ColorFilterTypes_Colorize
        {
            get
            {
                return ResourceManager.GetString("ColorFilterTypes_Colorize", resourceCulture);
            }
        }

        internal static string ColorFilterTypes_Contrast
        {
            get
            {
                return ResourceManager.GetString("ColorFilterTypes_Contrast", resourceCulture);
            }
        }

        internal static string ColorFilterTypes_Gamma
        {
            get
            {
                return ResourceManager.GetString("ColorFilterTypes_Gamma", resourceCulture);
            }
        }

        internal static string ColorFilterTypes_Grayscale
        {
            get
            {
                return ResourceManager.GetString("ColorFilterTypes_Grayscale", resourceCulture);
            }
        }

        internal static string ColorFilterTypes_Negative
        {
            get
            {
                return ResourceManager.GetString("ColorFilterTypes_Negative", resourceCulture);
            }
        }

        internal static string ColorFilterTypes_Saturation
        {
            get
            {
                return ResourceManager.GetString("ColorFilterTypes_Saturation", resourceCulture);
            }
        }

        internal static string ColorFilterTypes_Sepia
        {
            get
            {
                return ResourceManager.GetString("ColorFilterTypes_Sepia", resourceCulture);
            }
        }

        internal static string ContentAlignment_BottomCenter
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_BottomCenter", resourceCulture);
            }
        }

        internal static string ContentAlignment_BottomLeft
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_BottomLeft", resourceCulture);
            }
        }

        internal static string ContentAlignment_BottomRight
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_BottomRight", resourceCulture);
            }
        }

        internal static string ContentAlignment_MiddleCenter
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_MiddleCenter", resourceCulture);
            }
        }

        internal static string ContentAlignment_MiddleLeft
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_MiddleLeft", resourceCulture);
            }
        }

        internal static string ContentAlignment_MiddleRight
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_MiddleRight", resourceCulture);
            }
        }

        internal static string ContentAlignment_TopCenter
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_TopCenter", resourceCulture);
            }
        }

        internal static string ContentAlignment_TopLeft
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_TopLeft", resourceCulture);
            }
        }

        internal static string ContentAlignment_TopRight
        {
            get
            {
                return ResourceManager.GetString("ContentAlignment_TopRight", resourceCulture);
            }
        }

        internal static string FrameKinds_GradientFromCorners
        {
            get
            {
                return ResourceManager.GetString("FrameKinds_GradientFromCorners", resourceCulture);
            }
        }

        internal static string FrameKinds_GradientGlobal
        {
            get
            {
                return ResourceManager.GetString("FrameKinds_GradientGlobal", resourceCulture);
            }
        }

        internal static string FrameKinds_GradientLateral
        {
            get
            {
                return ResourceManager.GetString("FrameKinds_GradientLateral", resourceCulture);
            }
        }

        internal static string FrameKinds_Solid
        {
            get
            {
                return ResourceManager.GetString("FrameKinds_Solid", resourceCulture);
            }
        }

        internal static string FrameTypes_Inset
        {
            get
            {
                return ResourceManager.GetString("FrameTypes_Inset", resourceCulture);
            }
        }

        internal static string FrameTypes_Outset
        {
            get
            {
                return ResourceManager.GetString("FrameTypes_Outset", resourceCulture);
            }
        }

        internal static string ImageAdjustTypes_Fill
        {
            get
            {
                return ResourceManager.GetString("ImageAdjustTypes_Fill", resourceCulture);
            }
        }

        internal static string ImageAdjustTypes_Original
        {
            get
            {
                return ResourceManager.GetString("ImageAdjustTypes_Original", resourceCulture);
            }
        }

        internal static string ImageOutputFormatTypes_Jpeg
        {
            get
            {
                return ResourceManager.GetString("ImageOutputFormatTypes_Jpeg", resourceCulture);
            }
        }

        internal static string ImageOutputFormatTypes_Original
        {
            get
            {
                return ResourceManager.GetString("ImageOutputFormatTypes_Original", resourceCulture);
            }
        }

        internal static string ImageOutputFormatTypes_Png
        {
            get
            {
                return ResourceManager.GetString("ImageOutputFormatTypes_Png", resourceCulture);
            }
        }

        internal static string LinearGradientMode_BackwardDiagonal
        {
            get
            {
                return ResourceManager.GetString("LinearGradientMode_BackwardDiagonal", resourceCulture);
            }
        }

        internal static string LinearGradientMode_ForwardDiagonal
        {
            get
            {
                return ResourceManager.GetString("LinearGradientMode_ForwardDiagonal", resourceCulture);
            }
        }

        internal static string LinearGradientMode_Horizontal
        {
            get
            {
                return ResourceManager.GetString("LinearGradientMode_Horizontal", resourceCulture);
            }
        }

        internal static string LinearGradientMode_Vertical
        {
            get
            {
                return ResourceManager.GetString("LinearGradientMode_Vertical", resourceCulture);
            }
        }

        internal static string ResizeCropShiftMetrics_Original
        {
            get
            {
                return ResourceManager.GetString("ResizeCropShiftMetrics_Original", resourceCulture);
            }
        }

        internal static string ResizeCropShiftMetrics_Resized
        {
            get
            {
                return ResourceManager.GetString("ResizeCropShiftMetrics_Resized", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByBothIfOver
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByBothIfOver", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByBothIfOverWithCanvas
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByBothIfOverWithCanvas", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByBothIfOverWithCrop
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByBothIfOverWithCrop", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByBothWithCrop
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByBothWithCrop", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByHeightIfOver
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByHeightIfOver", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByHeightIfOverWithCrop
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByHeightIfOverWithCrop", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByHeightWithCrop
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByHeightWithCrop", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByWidthIfOver
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByWidthIfOver", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByWidthIfOverWithCrop
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByWidthIfOverWithCrop", resourceCulture);
            }
        }

        internal static string ResizeImageType_ByWidthWithCrop
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ByWidthWithCrop", resourceCulture);
            }
        }

        internal static string ResizeImageType_ForceSize
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ForceSize", resourceCulture);
            }
        }

        internal static string ResizeImageType_ForceSizeIfOver
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_ForceSizeIfOver", resourceCulture);
            }
        }

        internal static string ResizeImageType_NoChange
        {
            get
            {
                return ResourceManager.GetString("ResizeImageType_NoChange", resourceCulture);
            }
        }

        internal static string SwitchBoxPage_lblColorTopLeft
        {
            get
            {
                return ResourceManager.GetString("SwitchBoxPage_lblColorTopLeft", resourceCulture);
            }
        }

        internal static string SwitchBoxPage_lblColorTopRight
        {
            get
            {
                return ResourceManager.GetString("SwitchBoxPage_lblColorTopRight", resourceCulture);
            }
        }

        internal static string SwitchBoxPage_lblColorValuesBegin
        {
            get
            {
                return ResourceManager.GetString("SwitchBoxPage_lblColorValuesBegin", resourceCulture);
            }
        }

        internal static string SwitchBoxPage_lblColorValuesEnd
        {
            get
            {
                return ResourceManager.GetString("SwitchBoxPage_lblColorValuesEnd", resourceCulture);
            }
        }
    }
    #endregion EnumResources
}
