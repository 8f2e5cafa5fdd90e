namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// A TABLE element. rows lists the rows of its head, bodies and foot in document order.
	/// </summary>
	public interface IHTMLTable
	{
		IHTMLElementCollection rows { get; }

		/// <summary>
		/// Inserts an empty row before the row at index (-1 or the row count appends) and gives it
		/// back (an IHTMLTableRow).
		/// </summary>
		object insertRow(int index);

		void deleteRow(int index);
	}

	/// <summary>
	/// A TR element; rowIndex is its position among the table's rows.
	/// </summary>
	public interface IHTMLTableRow
	{
		IHTMLElementCollection cells { get; }

		int rowIndex { get; }

		/// <summary>
		/// Inserts an empty TD before the cell at index (-1 appends) and gives it back (an
		/// IHTMLTableCell).
		/// </summary>
		object insertCell(int index);

		void deleteCell(int index);
	}

	/// <summary>
	/// A TD or TH element; cellIndex is its position among its row's cells.
	/// </summary>
	public interface IHTMLTableCell
	{
		int colSpan { get; set; }

		int rowSpan { get; set; }

		int cellIndex { get; }
	}
}
