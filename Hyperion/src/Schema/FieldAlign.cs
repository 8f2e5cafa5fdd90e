namespace Hyperion.Schema
{
	/// <summary>
	/// Horizontal alignment of a field's text in a cell.
	/// </summary>
	public enum FieldAlign
	{
		Left,
		Center,
		Right,
	}
}
