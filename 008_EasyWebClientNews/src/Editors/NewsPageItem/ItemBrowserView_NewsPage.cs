namespace EasyWeb.Client.News.Editors.NewsPageItem
{
	/// <summary>
	/// Browser view of a NewsPage item version: its rendered page, with reload and edit.
	/// </summary>
	public class ItemBrowserView_NewsPage : ItemBrowserViewPreview
	{
	}
}
