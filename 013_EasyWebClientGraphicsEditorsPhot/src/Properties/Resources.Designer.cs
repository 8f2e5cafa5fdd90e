namespace EasyWeb.Client.Graphics.Properties
{
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("EasyWeb.Client.Graphics.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string ItemEditor_PasteVariant_Component
		{
			get { return ResourceManager.GetString("ItemEditor_PasteVariant_Component", resourceCulture); }
		}

		internal static string ItemEditor_PasteVariant_Simple_photo
		{
			get { return ResourceManager.GetString("ItemEditor_PasteVariant_Simple_photo", resourceCulture); }
		}

		internal static string ItemEditor_PasteVariant_Detail_image
		{
			get { return ResourceManager.GetString("ItemEditor_PasteVariant_Detail_image", resourceCulture); }
		}

		internal static string ItemEditor_PasteVariant_Detail_image_link
		{
			get { return ResourceManager.GetString("ItemEditor_PasteVariant_Detail_image_link", resourceCulture); }
		}

		internal static string ItemEditor_PasteVariant_Thumbnail_image
		{
			get { return ResourceManager.GetString("ItemEditor_PasteVariant_Thumbnail_image", resourceCulture); }
		}

		internal static string ItemEditor_PasteVariant_Thumbnail_image_link
		{
			get { return ResourceManager.GetString("ItemEditor_PasteVariant_Thumbnail_image_link", resourceCulture); }
		}

		internal static string PhotoPicture_PhotoPicture_Description
		{
			get { return ResourceManager.GetString("PhotoPicture_PhotoPicture_Description", resourceCulture); }
		}

		internal static string EwPhotoPictureEditor_CreateWysiwygPreview_ErrorText
		{
			get { return ResourceManager.GetString("EwPhotoPictureEditor_CreateWysiwygPreview_ErrorText", resourceCulture); }
		}
	}
}
