namespace EasyWeb.Client.Standard.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EasyWeb.Client.Standard.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap arrow_dn_sm {
            get {
                object obj = ResourceManager.GetObject("arrow_dn_sm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_dn_sm_click {
            get {
                object obj = ResourceManager.GetObject("arrow_dn_sm_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_dn_sm_dis {
            get {
                object obj = ResourceManager.GetObject("arrow_dn_sm_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_dn_sm_high {
            get {
                object obj = ResourceManager.GetObject("arrow_dn_sm_high", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up_sm {
            get {
                object obj = ResourceManager.GetObject("arrow_up_sm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up_sm_click {
            get {
                object obj = ResourceManager.GetObject("arrow_up_sm_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up_sm_dis {
            get {
                object obj = ResourceManager.GetObject("arrow_up_sm_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up_sm_high {
            get {
                object obj = ResourceManager.GetObject("arrow_up_sm_high", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AspxTemplate_AspxTemplate_AspxTemplate {
            get {
                return ResourceManager.GetString("AspxTemplate_AspxTemplate_AspxTemplate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap canvas {
            get {
                object obj = ResourceManager.GetObject("canvas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap collapse {
            get {
                object obj = ResourceManager.GetObject("collapse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap collapse_click {
            get {
                object obj = ResourceManager.GetObject("collapse_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap collapse_dis {
            get {
                object obj = ResourceManager.GetObject("collapse_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap collapse_high {
            get {
                object obj = ResourceManager.GetObject("collapse_high", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap color {
            get {
                object obj = ResourceManager.GetObject("color", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CommonUtils_cAspectRatioIgnoredText {
            get {
                return ResourceManager.GetString("CommonUtils_cAspectRatioIgnoredText", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cAspectRatioPreservedText {
            get {
                return ResourceManager.GetString("CommonUtils_cAspectRatioPreservedText", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cColorBeginName_Initial {
            get {
                return ResourceManager.GetString("CommonUtils_cColorBeginName_Initial", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cColorCenterName_Center {
            get {
                return ResourceManager.GetString("CommonUtils_cColorCenterName_Center", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cColorEndName_End {
            get {
                return ResourceManager.GetString("CommonUtils_cColorEndName_End", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cColorLeftBottomName {
            get {
                return ResourceManager.GetString("CommonUtils_cColorLeftBottomName", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cColorLeftTopName {
            get {
                return ResourceManager.GetString("CommonUtils_cColorLeftTopName", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cColorName_Filling {
            get {
                return ResourceManager.GetString("CommonUtils_cColorName_Filling", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cColorRightBottomName {
            get {
                return ResourceManager.GetString("CommonUtils_cColorRightBottomName", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cColorRightTopName {
            get {
                return ResourceManager.GetString("CommonUtils_cColorRightTopName", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_BottomCenter_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_BottomCenter_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_BottomLeft_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_BottomLeft_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_BottomRight_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_BottomRight_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_MiddleCenter_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_MiddleCenter_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_MiddleLeft_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_MiddleLeft_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_MiddleRight_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_MiddleRight_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_TopCenter_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_TopCenter_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_TopLeft_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_TopLeft_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cContentAlignment_TopRight_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cContentAlignment_TopRight_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cExceedingHeightWarningText {
            get {
                return ResourceManager.GetString("CommonUtils_cExceedingHeightWarningText", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cExceedingWidthHeightWarningText {
            get {
                return ResourceManager.GetString("CommonUtils_cExceedingWidthHeightWarningText", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cExceedingWidthWarningText {
            get {
                return ResourceManager.GetString("CommonUtils_cExceedingWidthWarningText", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeCropShiftMetrics_Original_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeCropShiftMetrics_Original_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeCropShiftMetrics_Resized_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeCropShiftMetrics_Resized_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByBothIfOver_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByBothIfOver_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByBothIfOverWithCanvas_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByBothIfOverWithCanvas_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByBothIfOverWithCrop_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByBothIfOverWithCrop_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByBothWithCrop_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByBothWithCrop_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByHeightIfOver_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByHeightIfOver_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByHeightIfOverWithCrop_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByHeightIfOverWithCrop_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByHeightWithCrop_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByHeightWithCrop_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByWidthIfOver_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByWidthIfOver_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByWidthIfOverWithCrop_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByWidthIfOverWithCrop_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ByWidthWithCrop_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ByWidthWithCrop_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ForceSize_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ForceSize_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_ForceSizeIfOver_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_ForceSizeIfOver_Info", resourceCulture);
            }
        }
        
        internal static string CommonUtils_cResizeImageType_NoChange_Info {
            get {
                return ResourceManager.GetString("CommonUtils_cResizeImageType_NoChange_Info", resourceCulture);
            }
        }
        
        internal static string ContentFile_ContentFile_Description {
            get {
                return ResourceManager.GetString("ContentFile_ContentFile_Description", resourceCulture);
            }
        }
        
        internal static string EwGalleryEditor_CreateWysiwygPreview_ErrorText {
            get {
                return ResourceManager.GetString("EwGalleryEditor_CreateWysiwygPreview_ErrorText", resourceCulture);
            }
        }
        
        internal static string EwItemComponentEditor_CreateWysiwygPreview_Content {
            get {
                return ResourceManager.GetString("EwItemComponentEditor_CreateWysiwygPreview_Content", resourceCulture);
            }
        }
        
        internal static string EwItemComponentEditor_CreateWysiwygPreview_ErrorText {
            get {
                return ResourceManager.GetString("EwItemComponentEditor_CreateWysiwygPreview_ErrorText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap expand {
            get {
                object obj = ResourceManager.GetObject("expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expand_click {
            get {
                object obj = ResourceManager.GetObject("expand_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expand_dis {
            get {
                object obj = ResourceManager.GetObject("expand_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expand_high {
            get {
                object obj = ResourceManager.GetObject("expand_high", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExternalAscxEditor_CreateWysiwygPreview_Content {
            get {
                return ResourceManager.GetString("ExternalAscxEditor_CreateWysiwygPreview_Content", resourceCulture);
            }
        }
        
        internal static string ExternalAscxEditor_CreateWysiwygPreview_ErrorText {
            get {
                return ResourceManager.GetString("ExternalAscxEditor_CreateWysiwygPreview_ErrorText", resourceCulture);
            }
        }
        
        internal static string ExternalAscxProperty_ExternalAscxProperty_EnumMissingEnumValues {
            get {
                return ResourceManager.GetString("ExternalAscxProperty_ExternalAscxProperty_EnumMissingEnumValues", resourceCulture);
            }
        }
        
        internal static string Folder_Folder_Description {
            get {
                return ResourceManager.GetString("Folder_Folder_Description", resourceCulture);
            }
        }
        
        internal static string FontFile_FontFile_Description {
            get {
                return ResourceManager.GetString("FontFile_FontFile_Description", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap frame {
            get {
                object obj = ResourceManager.GetObject("frame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Gallery_Gallery_Description {
            get {
                return ResourceManager.GetString("Gallery_Gallery_Description", resourceCulture);
            }
        }
        
        internal static string HtmlComponent_HtmlComponent_Description {
            get {
                return ResourceManager.GetString("HtmlComponent_HtmlComponent_Description", resourceCulture);
            }
        }
        
        internal static string HtmlMenu_HtmlMenu_Description {
            get {
                return ResourceManager.GetString("HtmlMenu_HtmlMenu_Description", resourceCulture);
            }
        }
        
        internal static string HtmlPage_HtmlPage_Description {
            get {
                return ResourceManager.GetString("HtmlPage_HtmlPage_Description", resourceCulture);
            }
        }
        
        internal static string HtmlStyle_HtmlStyle_Description {
            get {
                return ResourceManager.GetString("HtmlStyle_HtmlStyle_Description", resourceCulture);
            }
        }
        
        internal static string HtmlTemplate_HtmlTemplate_Description {
            get {
                return ResourceManager.GetString("HtmlTemplate_HtmlTemplate_Description", resourceCulture);
            }
        }
        
        internal static string HtmlText_HtmlText_Description {
            get {
                return ResourceManager.GetString("HtmlText_HtmlText_Description", resourceCulture);
            }
        }
        
        internal static string ImageFile_ImageFile_Description {
            get {
                return ResourceManager.GetString("ImageFile_ImageFile_Description", resourceCulture);
            }
        }
        
        internal static string ImageFilter_ImageFilter_Description {
            get {
                return ResourceManager.GetString("ImageFilter_ImageFilter_Description", resourceCulture);
            }
        }
        
        internal static string ImageFilterPartRegister_CreatePart_CantFindFilterPart {
            get {
                return ResourceManager.GetString("ImageFilterPartRegister_CreatePart_CantFindFilterPart", resourceCulture);
            }
        }
        
        internal static string ImageFilterPartRegister_RegisterPartType_NotImplemented {
            get {
                return ResourceManager.GetString("ImageFilterPartRegister_RegisterPartType_NotImplemented", resourceCulture);
            }
        }
        
        internal static string ItemEditor_GetPasteVariants_Component {
            get {
                return ResourceManager.GetString("ItemEditor_GetPasteVariants_Component", resourceCulture);
            }
        }
        
        internal static string ItemEditor_GetPasteVariants_ContentLink {
            get {
                return ResourceManager.GetString("ItemEditor_GetPasteVariants_ContentLink", resourceCulture);
            }
        }
        
        internal static string ItemEditor_GetPasteVariants_Image {
            get {
                return ResourceManager.GetString("ItemEditor_GetPasteVariants_Image", resourceCulture);
            }
        }
        
        internal static string ItemEditor_GetPasteVariants_ImageLink {
            get {
                return ResourceManager.GetString("ItemEditor_GetPasteVariants_ImageLink", resourceCulture);
            }
        }
        
        internal static string ItemEditor_GetPasteVariants_PageLink {
            get {
                return ResourceManager.GetString("ItemEditor_GetPasteVariants_PageLink", resourceCulture);
            }
        }
        
        internal static string ItemGenerator_ItemGenerator_Description {
            get {
                return ResourceManager.GetString("ItemGenerator_ItemGenerator_Description", resourceCulture);
            }
        }
        
        internal static string MemberExtensions_GetMemberInfo_ExpressionMustBeOfMemberAccess {
            get {
                return ResourceManager.GetString("MemberExtensions_GetMemberInfo_ExpressionMustBeOfMemberAccess", resourceCulture);
            }
        }
        
        internal static string Partition_Partition_Description {
            get {
                return ResourceManager.GetString("Partition_Partition_Description", resourceCulture);
            }
        }
        
        internal static string RepositoryItemWebMultipleIntegerEdit_DoParseEditValue_FirstValueNotInteger {
            get {
                return ResourceManager.GetString("RepositoryItemWebMultipleIntegerEdit_DoParseEditValue_FirstValueNotInteger", resourceCulture);
            }
        }
        
        internal static string RepositoryItemWebMultipleIntegerEdit_DoParseEditValue_SecondValueNotInteger {
            get {
                return ResourceManager.GetString("RepositoryItemWebMultipleIntegerEdit_DoParseEditValue_SecondValueNotInteger", resourceCulture);
            }
        }
        
        internal static string RepositoryItemWebPairIntegerEdit_ConvertEditValueToString_UnsupportedArgumentType {
            get {
                return ResourceManager.GetString("RepositoryItemWebPairIntegerEdit_ConvertEditValueToString_UnsupportedArgumentType", resourceCulture);
            }
        }
        
        internal static string RepositoryItemWebQuadIntegerEdit_ConvertEditValueToString_UnsupportedArgumentType {
            get {
                return ResourceManager.GetString("RepositoryItemWebQuadIntegerEdit_ConvertEditValueToString_UnsupportedArgumentType", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap script {
            get {
                object obj = ResourceManager.GetObject("script", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StaticContentEditor_CreateWysiwygPreview_ErrorText {
            get {
                return ResourceManager.GetString("StaticContentEditor_CreateWysiwygPreview_ErrorText", resourceCulture);
            }
        }
        
        internal static string TextFile_TextFile_Description {
            get {
                return ResourceManager.GetString("TextFile_TextFile_Description", resourceCulture);
            }
        }
        
        internal static string UserObjectRelationProviderEwItem_DisplayName {
            get {
                return ResourceManager.GetString("UserObjectRelationProviderEwItem_DisplayName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap watermark {
            get {
                object obj = ResourceManager.GetObject("watermark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WebMultipleIntegerEdit_FillNameValuePairs_NotSupported {
            get {
                return ResourceManager.GetString("WebMultipleIntegerEdit_FillNameValuePairs_NotSupported", resourceCulture);
            }
        }
        
        internal static string XtraNumberTextBox_ValueFormat_NotSupported {
            get {
                return ResourceManager.GetString("XtraNumberTextBox_ValueFormat_NotSupported", resourceCulture);
            }
        }
        
        internal static string XtraSlider_GetValueAnchor_ValuePositionNotSupported {
            get {
                return ResourceManager.GetString("XtraSlider_GetValueAnchor_ValuePositionNotSupported", resourceCulture);
            }
        }
        
        internal static string XtraSlider_ValueFormat_UnsupportedFormat {
            get {
                return ResourceManager.GetString("XtraSlider_ValueFormat_UnsupportedFormat", resourceCulture);
            }
        }
    }
}
