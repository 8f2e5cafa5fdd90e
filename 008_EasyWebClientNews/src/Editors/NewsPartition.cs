/*
 * Describes the news.partition item type as one shared instance: a PHP item under the root that
 * may hold news.category children and cannot be created by users. Its project-tree visibility
 * comes from the ew_news show_in_project_tree permission.
 */
using Centaur;
using DevExpress.XtraEditors;
using EasyWeb.Client.News.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using System.Drawing;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.News.Editors
{
	public class NewsPartition : ItemEditorTypeBase
	{
		private static readonly IItemEditorType _Instance = new NewsPartition();

		private NewsPartition()
		{
			LoadIconImageFromResources(this, "EasyWeb.Client.News.Editors.NewsPartitionItem.Icon.gif");

			ItemTypeName = "news.partition";
			ItemTypeDescription = Resources.NewsPartition_NewsPartition_NewsPartition;

			ItemPriority = 200;

			AddRelevantParentType("_root_");
			AddRelevantChildrenType("news.category");

			CanCreateByUser = false;
			// Checked once, when the static instance is constructed, not each time the tree is
			// shown.
			IsVisibleInProject = Project.Instance.CheckEasyWebPermSystem("ew_news", "show_in_project_tree");

			ContentType = ItemContentType.Php;
			ItemFlags = ItemTypeFlags.CanHaveChildren | ItemTypeFlags.CanPaste;
		}

		public static IItemEditorType Instance
		{
			get
			{
				return _Instance;
			}
		}
	}
}
