using EasyWeb.Interfaces;

namespace EasyWeb.Client.Graphics.Editors
{
	/// <summary>
	/// Item type of a photo (std.fotopicture): a picture file with its title, comment, date and
	/// photo style, placed in a partition or under a news page. Its editor pastes it into pages
	/// as a component, an image or a link.
	/// </summary>
	public class PhotoPicture : ItemEditorTypeBase
	{
		private static readonly IItemEditorType _Instance = new PhotoPicture();

		private PhotoPicture()
		{
			LoadIconImageFromResources(this, "EasyWeb.Client.Graphics.Editors.PhotoPictureItem.Icon.gif");

			ItemTypeName = "std.fotopicture";
			ItemTypeDescription = Properties.Resources.PhotoPicture_PhotoPicture_Description;
			ItemTypeIsCloneable = true;
			ItemPriority = 1004;

			AddRelevantParentType("std.partition");
			AddRelevantParentType("news.page");

			CanCreateByUser = PermsHelper.UserLevelCheck(EasyWebUserLevel.User);
			IsVisibleInProject = true;

			// The picture itself is the version's file; its properties are a data file beside it.
			ContentType = ItemContentType.DatabaseFileContent;
			ItemFlags = ItemTypeFlags.NoHiddenExtension;
		}

		public static IItemEditorType Instance
		{
			get { return _Instance; }
		}

		public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
		{
			return new PhotoPictureItem.ItemEditor(aNode);
		}
	}
}
