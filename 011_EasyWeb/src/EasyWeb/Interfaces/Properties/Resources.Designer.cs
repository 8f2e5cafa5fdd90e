namespace EasyWeb.Interfaces.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EasyWeb.Interfaces.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string EasyWebHtmlStyleParser_GetStylesOnlyText_EasyWebHtmlStyleFile {
            get {
                return ResourceManager.GetString("EasyWebHtmlStyleParser_GetStylesOnlyText_EasyWebHtmlStyleFile", resourceCulture);
            }
        }
        
        internal static string Exception_ConditionUtils_CheckValueCondition_UnrecognizedConditionType {
            get {
                return ResourceManager.GetString("Exception_ConditionUtils_CheckValueCondition_UnrecognizedConditionType", resourceCulture);
            }
        }
        
        internal static string Exception_CustomFieldConfigItem_SetPropertyEnum_SetPropertyEnumInvalidUsage {
            get {
                return ResourceManager.GetString("Exception_CustomFieldConfigItem_SetPropertyEnum_SetPropertyEnumInvalidUsage", resourceCulture);
            }
        }
        
        internal static string Exception_EnvelopeTemplate_SliceEnvelopeTemplate_CantSliceEnvelopeTemplate {
            get {
                return ResourceManager.GetString("Exception_EnvelopeTemplate_SliceEnvelopeTemplate_CantSliceEnvelopeTemplate", resourceCulture);
            }
        }
        
        internal static string Exception_EwComponentsData_Add_CantAddComponent {
            get {
                return ResourceManager.GetString("Exception_EwComponentsData_Add_CantAddComponent", resourceCulture);
            }
        }
        
        internal static string Exception_EwItemPathInfo_ItemGuid_EwItemPathInfoIsEmpty {
            get {
                return ResourceManager.GetString("Exception_EwItemPathInfo_ItemGuid_EwItemPathInfoIsEmpty", resourceCulture);
            }
        }
        
        internal static string Exception_EwObjectIdentifier_GetDirectorySpreadPrefix_CantGetDirectorySpreadPrefix {
            get {
                return ResourceManager.GetString("Exception_EwObjectIdentifier_GetDirectorySpreadPrefix_CantGetDirectorySpreadPrefix", resourceCulture);
            }
        }
        
        internal static string Exception_EwObjectIdentifier_Identifier_CantParseEwObjectIdentifier {
            get {
                return ResourceManager.GetString("Exception_EwObjectIdentifier_Identifier_CantParseEwObjectIdentifier", resourceCulture);
            }
        }
        
        internal static string Exception_HtmlCleaner_ShieldUp_SourceHtmlBadFormat {
            get {
                return ResourceManager.GetString("Exception_HtmlCleaner_ShieldUp_SourceHtmlBadFormat", resourceCulture);
            }
        }
        
        internal static string Exception_LangTextData_CopyFromItem_SourceItemUndefined {
            get {
                return ResourceManager.GetString("Exception_LangTextData_CopyFromItem_SourceItemUndefined", resourceCulture);
            }
        }
        
        internal static string Exception_LangTextData_CopyFromItem_TargetItemUndefined {
            get {
                return ResourceManager.GetString("Exception_LangTextData_CopyFromItem_TargetItemUndefined", resourceCulture);
            }
        }
        
        internal static string Exception_LangTextData_CopyFromItem_TargetNameEmpty {
            get {
                return ResourceManager.GetString("Exception_LangTextData_CopyFromItem_TargetNameEmpty", resourceCulture);
            }
        }
        
        internal static string Exception_LangTextData_GetItem_NotFound {
            get {
                return ResourceManager.GetString("Exception_LangTextData_GetItem_NotFound", resourceCulture);
            }
        }
        
        internal static string Exception_PriceRoundingVariant_CheckReadOnly {
            get {
                return ResourceManager.GetString("Exception_PriceRoundingVariant_CheckReadOnly", resourceCulture);
            }
        }
        
        internal static string Exception_PriorityParamsItem_ParamGroupIdentifierCannotContainsChar {
            get {
                return ResourceManager.GetString("Exception_PriorityParamsItem_ParamGroupIdentifierCannotContainsChar", resourceCulture);
            }
        }
        
        internal static string FormattedTextWriter_Indent_InvalidIndentLevel {
            get {
                return ResourceManager.GetString("FormattedTextWriter_Indent_InvalidIndentLevel", resourceCulture);
            }
        }
        
        internal static string LangTextData_CopyFromItem_SourceItemEmpty {
            get {
                return ResourceManager.GetString("LangTextData_CopyFromItem_SourceItemEmpty", resourceCulture);
            }
        }
        
        internal static string ModuleSearchType_Default {
            get {
                return ResourceManager.GetString("ModuleSearchType_Default", resourceCulture);
            }
        }
        
        internal static string ModuleSearchType_FullText {
            get {
                return ResourceManager.GetString("ModuleSearchType_FullText", resourceCulture);
            }
        }
        
        internal static string ModuleSearchType_Id {
            get {
                return ResourceManager.GetString("ModuleSearchType_Id", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_01_c_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_01_c_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_1_c_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_1_c_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_1_d_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_1_d_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_1_u_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_1_u_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_5_c_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_5_c_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_5_d_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_5_d_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_5_u_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_5_u_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_90_c_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_90_c_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_90_d_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_90_d_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_0_90_u_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_0_90_u_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_1_c_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_1_c_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_1_d_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_1_d_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_1_u_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_1_u_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_10_c_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_10_c_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_10_d_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_10_d_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_10_u_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_10_u_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_9_c_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_9_c_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_9_d_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_9_d_Name", resourceCulture);
            }
        }
        
        internal static string PriceRoundingVariant_9_u_Name {
            get {
                return ResourceManager.GetString("PriceRoundingVariant_9_u_Name", resourceCulture);
            }
        }
        
        internal static string TagInfo_TagInfo_InvalidWhitespaceType {
            get {
                return ResourceManager.GetString("TagInfo_TagInfo_InvalidWhitespaceType", resourceCulture);
            }
        }
    }
}
