/*
 * Describes the news.category item type as one shared instance: the constructor sets its icon,
 * name, description, priority, allowed news.page children and flags. CreateItemEditor hands each
 * tree node to a NewsCategoryItem editor.
 */
using System.Drawing;
using EasyWeb.Client.News.Properties;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.News.Editors
{
	public class NewsCategory : ItemEditorTypeBase
	{
		/// <summary>
		/// Built once, when the class is first used; the private constructor keeps this the only
		/// instance.
		/// </summary>
		private static readonly IItemEditorType _Instance = new NewsCategory();

		private NewsCategory()
		{
			LoadIconImageFromResources(this, "EasyWeb.Client.News.Editors.NewsCategoryItem.Icon.gif");

			ItemTypeName = "news.category";
			ItemTypeDescription = Resources.NewsCategory_NewsCategory_ItemTypeDescription;

			ItemPriority = 100;

			AddRelevantChildrenType("news.page");

			CanCreateByUser = false;
			IsVisibleInProject = true;

			ContentType = ItemContentType.Php;
			ItemFlags = ItemTypeFlags.CanHaveChildren | 
						ItemTypeFlags.CanPaste;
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
			return new NewsCategoryItem.ItemEditor(aNode);
		}//(IProjectTreeNode aNode)
	}
}
