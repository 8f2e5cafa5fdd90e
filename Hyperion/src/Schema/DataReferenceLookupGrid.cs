using System.Collections.ObjectModel;

namespace Hyperion.Schema
{
	/// <summary>
	/// Sort order of a column.
	/// </summary>
	public enum FieldSortOrder
	{
		None,
		Ascending,
		Descending,
	}

	/// <summary>
	/// A column of a grid layout.
	/// </summary>
	public class GridField
	{
		public GridField()
		{
			Width = 100;
		}

		public string FieldName { get; set; }

		public string Caption { get; set; }

		/// <summary>
		/// Width in pixels.
		/// </summary>
		public int Width { get; set; }

		public FieldSortOrder SortOrder { get; set; }
	}

	/// <summary>
	/// The columns of a grid.
	/// </summary>
	public class GridLayout
	{
		private readonly Collection<GridField> _Fields = new Collection<GridField>();

		public Collection<GridField> Fields
		{
			get { return _Fields; }
		}
	}

	/// <summary>
	/// How a reference field looks its record up: the data source of the records ("module:Name", a
	/// registered singleton data source or a Qx query), the columns of the drop-down grid (the first
	/// one is the text of the chosen record) and the drop-down's size.
	/// </summary>
	public class DataReferenceLookupGrid
	{
		/// <summary>
		/// Identifier of the data source of the records.
		/// </summary>
		public string DataSourceIdentifier { get; set; }

		public GridLayout GridLayout { get; set; }

		/// <summary>
		/// Width of the drop-down in pixels; null leaves the editor's.
		/// </summary>
		public int? PopupWidth { get; set; }

		public int? PopupHeight { get; set; }

		/// <summary>
		/// Rows the drop-down shows; null leaves the editor's default.
		/// </summary>
		public int? PopupRowsCount { get; set; }

		/// <summary>
		/// Text shown for no value.
		/// </summary>
		public string NullText { get; set; }
	}
}
