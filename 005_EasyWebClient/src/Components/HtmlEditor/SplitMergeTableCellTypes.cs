using System;

namespace EasyWeb.Client.Components.HtmlEditor
{
	/// <summary>
	/// Directions a table cell can be split in. A cell spanning several columns splits vertically,
	/// a cell spanning several rows horizontally; Vertically and Horizontally are both directions
	/// of a group together, for which the menu offers one item.
	/// </summary>
	[Flags]
	public enum SplitTableCellTypes
	{
		None = 0,
		Left = 1,
		Right = 2,
		Vertically = Left | Right,
		Top = 4,
		Bottom = 8,
		Horizontally = Top | Bottom
	}

	/// <summary>
	/// Neighbours a table cell can be merged with.
	/// </summary>
	[Flags]
	public enum MergeTableCellTypes
	{
		None = 0,
		Left = 1,
		Top = 2,
		Right = 4,
		Bottom = 8
	}
}
