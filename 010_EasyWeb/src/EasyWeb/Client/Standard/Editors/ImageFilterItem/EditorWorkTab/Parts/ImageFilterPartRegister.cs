using System;
using System.Collections.Generic;
using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    /// <summary>
    /// The parts of the image filter editor by the processor type name they write into the filter
    /// (the "Type" attribute of their PartProcessor element).
    /// </summary>
    internal static class ImageFilterPartRegister
    {
        private static readonly Dictionary<string, Type> _PartTypes = new Dictionary<string, Type>(StringComparer.Ordinal);

        static ImageFilterPartRegister()
        {
            RegisterPartType("CanvasDefinitionBasic", typeof(BasicProperties));
            RegisterPartType("FilterColor", typeof(ColorFilter));
            RegisterPartType("FilterFrameSimple", typeof(FrameSimple));
            RegisterPartType(CommonUtils.cAttributeTypeFrameComplexValue, typeof(FrameComplex));
            RegisterPartType("FilterScript", typeof(ScriptFilter));
            RegisterPartType("FilterWatermark", typeof(WatermarkFilter));
        }

        private static void RegisterPartType(string aTypeName, Type aPartType)
        {
            if (!typeof(ImageFilterPartBase).IsAssignableFrom(aPartType) || aPartType.IsAbstract)
                throw new NotImplementedException(string.Format(Resources.ImageFilterPartRegister_RegisterPartType_NotImplemented, aPartType.FullName));
            _PartTypes[aTypeName] = aPartType;
        }

        /// <summary>A new part of the processor type; an unknown type name throws.</summary>
        public static ImageFilterPartBase CreatePart(string aTypeName)
        {
            Type partType;
            if (aTypeName == null || !_PartTypes.TryGetValue(aTypeName, out partType))
                throw new ArgumentException(string.Format(Resources.ImageFilterPartRegister_CreatePart_CantFindFilterPart, aTypeName), "aTypeName");
            return (ImageFilterPartBase)Activator.CreateInstance(partType);
        }
    }
}
