/*
 * Colour filters offered by the image filter editor; display names come from a resource-based type
 * converter.
 */
using System.ComponentModel;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
	[TypeConverter(typeof(global::EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.ColorFilterTypesResourceConverter))]
	public enum ColorFilterTypes
	{
        Grayscale,
        Sepia,
        Negative,
        Brightness,
        Contrast,
        Saturation,
        Colorize
	}
}
