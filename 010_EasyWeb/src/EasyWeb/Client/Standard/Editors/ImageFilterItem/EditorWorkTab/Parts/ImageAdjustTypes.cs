/*
 * Image sizing and output format choices, each with a resource-based converter for display names;
 * Original is the first member, value zero, in both.
 */
using EasyWeb.Imaging;
using System.ComponentModel;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
	[TypeConverter(typeof(global::EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.ImageAdjustTypesResourceConverter))]
	public enum ImageAdjustTypes
	{
		Original,
		Fill
	}

	[TypeConverter(typeof(global::EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.ImageOutputFormatTypesResourceConverter))]
	public enum ImageOutputFormatTypes
	{
		Original,
		Jpeg,
		Png
	}
}
