namespace EasyWeb.Client.News.Editors.NewsPageStyleItem
{
	/// <summary>
	/// Browser view of a NewsPageStyle item version: its rendered page, with reload and edit.
	/// </summary>
	public class ItemBrowserView_NewsPageStyle : ItemBrowserViewPreview
	{
	}
}
