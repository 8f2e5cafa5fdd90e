/*
 * Describes the news.list item type as one shared instance. Its items hold XML content and sit
 * under std.partition items. Tree nodes go to the NewsListItem editor, and the icon loaded here is
 * also reused by EwNewsListEditor.
 */
using System.Drawing;
using System.Windows.Forms;
using EasyWeb.Client.News.Editors.NewsListItem;
using EasyWeb.Client.News.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;

namespace EasyWeb.Client.News.Editors
{
	public class NewsList : ItemEditorTypeBase
	{
		private static readonly IItemEditorType _Instance = new NewsList();

		private NewsList()
		{
			LoadIconImageFromResources(this, "EasyWeb.Client.News.Editors.NewsListItem.Icon.gif");

			ItemTypeName = "news.list";
			ItemTypeDescription = Resources.NewsList_NewsList_NewsList;

			ItemPriority = 1005; // более приоритетен чем оглавление (news.page), чтобы в контекстном меню присутствовало

			AddRelevantParentType("std.partition");

			// The permission is read only once, when the static instance is constructed, so later
			// reads of CanCreateByUser see that first value.
			CanCreateByUser = PermsHelper.CanEditItemsTemplatesWithCode;
			IsVisibleInProject = true;
            
            ContentType = ItemContentType.Xml;
			ItemFlags = ItemTypeFlags.None;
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
			return new ItemEditor(aNode);
        }//(IProjectTreeNode aNode)
	}
}
