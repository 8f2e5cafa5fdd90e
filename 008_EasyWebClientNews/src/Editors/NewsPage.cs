/*
 * Describes the news.page item type as one shared instance: its pages hold HTML, sit under
 * news.category items and may contain photo, content-file and image-file children. The flags let
 * pages be created manually, searched, pasted and renamed along with their version, while
 * CanCreateByUser stays false. CreateItemEditor hands each node to the NewsPageItem editor.
 */
using Centaur;
using DevExpress.XtraEditors;
using EasyWeb.Client.News.Editors.NewsPageItem.EditorControl;
using EasyWeb.Client.News.Editors.NewsPageStyleItem;
using EasyWeb.Client.News.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using System.Drawing;

namespace EasyWeb.Client.News.Editors
{
	public class NewsPage : ItemEditorTypeBase
	{
		private static readonly IItemEditorType _Instance = new NewsPage();

		private NewsPage()
		{
			LoadIconImageFromResources(this, "EasyWeb.Client.News.Editors.NewsPageItem.Icon.gif");

			ItemTypeName = "news.page";
			ItemTypeDescription = Resources.NewsPage_NewsPage_PageOfContribution;

			// NewsList sets 1005 so that it sits above this value; raising this past 1005 reverses
			// that order.
			ItemPriority = 1001;

			AddRelevantParentType("news.category");

			AddRelevantChildrenType("std.fotopicture");
			AddRelevantChildrenType("std.contentfile");
			AddRelevantChildrenType("std.imagefile");

			CanCreateByUser = false;
			IsVisibleInProject = true;
            
            ContentType = ItemContentType.Html;
			ItemFlags = ItemTypeFlags.CanCreateManually |
						ItemTypeFlags.IsEnabledForSearch |
						ItemTypeFlags.CanPaste | ItemTypeFlags.RenameOnVersionRename;
		}

		public static IItemEditorType Instance
		{
			get
			{
				return _Instance;
			}
		}

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
			return new NewsPageItem.ItemEditor(aNode);
        }//(IProjectTreeNode aNode)
	}
}
