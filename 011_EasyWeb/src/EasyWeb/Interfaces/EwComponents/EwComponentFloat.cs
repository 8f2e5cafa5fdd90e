namespace EasyWeb.Interfaces.EwComponents
{
	/// <summary>
	/// How a page component floats in the text; written as "left" / "right" by
	/// EwComponentFloatUtils, None writes no attribute.
	/// </summary>
	public enum EwComponentFloat
	{
		None,
		Left,
		Right
	}
}
