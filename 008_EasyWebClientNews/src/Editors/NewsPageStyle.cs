/*
 * Describes the news.pagestyle item type as one shared instance: cloneable XML items placed under
 * std.partition, with no item flags. They are edited through the NewsPageStyleItem editor that
 * CreateItemEditor returns for each node.
 */
using System.Drawing;
using EasyWeb.Client.News.Editors.NewsPageStyleItem;
using EasyWeb.Client.News.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;

namespace EasyWeb.Client.News.Editors
{
	public class NewsPageStyle : ItemEditorTypeBase
	{
		private static readonly IItemEditorType _Instance = new NewsPageStyle();

		private NewsPageStyle()
		{
			LoadIconImageFromResources(this, "EasyWeb.Client.News.Editors.NewsPageStyleItem.Icon.gif");

			ItemTypeName = "news.pagestyle";
			ItemTypeDescription = Resources.NewsPageStyle_NewsPageStyle_NewsPageStyle;

			ItemTypeIsCloneable = true;

			ItemPriority = 3006;

			AddRelevantParentType("std.partition");

			// The permission is read once, when the static instance is constructed, so user
			// creation follows its value at that moment.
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
