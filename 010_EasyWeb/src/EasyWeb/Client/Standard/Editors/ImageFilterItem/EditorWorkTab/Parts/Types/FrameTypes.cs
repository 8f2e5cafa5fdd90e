using System.ComponentModel;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.Types
{
	/// <summary>
	/// Explicit values 0 to 3 keep each kind's number fixed if members move. Names shown to users
	/// come from the resource converter.
	/// </summary>
	[TypeConverter(typeof(global::EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.FrameKindsResourceConverter))]
	public enum FrameKinds
	{
        /// <summary>
        /// Монотонная в одном цвете
        /// </summary>
        Solid = 0,
        /// <summary>
        /// По центру симетричным эллипсом
        /// </summary>
        GradientGlobal = 1,
        /// <summary>
        /// Слева направо или сверху вниз
        /// </summary>
        GradientLateral = 2,
        /// <summary>
        /// Полная четвертина эллипса с вершиной угла. Угол указывает тип рамки
        /// </summary>
        GradientFromCorners = 3
	}
	
	/// <summary>
	/// Outset is 0, so it is the default value.
	/// </summary>
	[TypeConverter(typeof(global::EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.FrameTypesResourceConverter))]
	public enum FrameTypes
	{
        Outset = 0,
        Inset = 1
	}
}
