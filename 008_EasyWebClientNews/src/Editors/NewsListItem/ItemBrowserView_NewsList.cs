namespace EasyWeb.Client.News.Editors.NewsListItem
{
	/// <summary>
	/// Browser view of a NewsList item version: its rendered page, with reload and edit.
	/// </summary>
	public class ItemBrowserView_NewsList : ItemBrowserViewPreview
	{
	}
}
