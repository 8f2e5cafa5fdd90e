namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// How the editor's document is written out as bytes.
	/// </summary>
	public enum EncodingType
	{
		Utf8 = 0,
		Unicode = 1
	}
}
