namespace EasyWeb.Client.News.Properties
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
					resourceMan = new System.Resources.ResourceManager("EasyWeb.Client.News.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string EwNewsListEditor_CreateWysiwygPreview_UndefinedLinkToNewsList
		{
			get
			{
				return ResourceManager.GetString("EwNewsListEditor_CreateWysiwygPreview_UndefinedLinkToNewsList", resourceCulture);
			}
		}

		internal static string EwNwsCategory_DetailEwNwsCategory_DisplayName
		{
			get
			{
				return ResourceManager.GetString("EwNwsCategory_DetailEwNwsCategory_DisplayName", resourceCulture);
			}
		}

		internal static string EwNwsNewsItem_DetailEwNwsNewsItem_DisplayName
		{
			get
			{
				return ResourceManager.GetString("EwNwsNewsItem_DetailEwNwsNewsItem_DisplayName", resourceCulture);
			}
		}

		internal static System.Drawing.Icon icon_categories
		{
			get
			{
				return (System.Drawing.Icon)ResourceManager.GetObject("icon_categories", resourceCulture);
			}
		}

		internal static System.Drawing.Icon icon_news
		{
			get
			{
				return (System.Drawing.Icon)ResourceManager.GetObject("icon_news", resourceCulture);
			}
		}

		internal static string ItemEditor_GetPasteVariants_LinkToPage
		{
			get
			{
				return ResourceManager.GetString("ItemEditor_GetPasteVariants_LinkToPage", resourceCulture);
			}
		}

		internal static string ItemEditor_GetPasteVariants_NewsListComponent
		{
			get
			{
				return ResourceManager.GetString("ItemEditor_GetPasteVariants_NewsListComponent", resourceCulture);
			}
		}

		internal static string NewsCategory_NewsCategory_ItemTypeDescription
		{
			get
			{
				return ResourceManager.GetString("NewsCategory_NewsCategory_ItemTypeDescription", resourceCulture);
			}
		}

		internal static string NewsList_NewsList_NewsList
		{
			get
			{
				return ResourceManager.GetString("NewsList_NewsList_NewsList", resourceCulture);
			}
		}

		internal static string NewsPage_NewsPage_PageOfContribution
		{
			get
			{
				return ResourceManager.GetString("NewsPage_NewsPage_PageOfContribution", resourceCulture);
			}
		}

		internal static string NewsPageStyle_NewsPageStyle_NewsPageStyle
		{
			get
			{
				return ResourceManager.GetString("NewsPageStyle_NewsPageStyle_NewsPageStyle", resourceCulture);
			}
		}

		internal static string NewsPartition_NewsPartition_NewsPartition
		{
			get
			{
				return ResourceManager.GetString("NewsPartition_NewsPartition_NewsPartition", resourceCulture);
			}
		}

		internal static System.Drawing.Bitmap png48_news
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject("png48_news", resourceCulture);
			}
		}

		internal static string UcPropertiesNews_PageName_NewsSettings
		{
			get
			{
				return ResourceManager.GetString("UcPropertiesNews_PageName_NewsSettings", resourceCulture);
			}
		}

		internal static string UcPropertiesNews_PageTreePath_News
		{
			get
			{
				return ResourceManager.GetString("UcPropertiesNews_PageTreePath_News", resourceCulture);
			}
		}

		internal static string WorkTabNewsBrowser_btn_EditContent_ItemClick_MessageBoxQuestion
		{
			get
			{
				return ResourceManager.GetString("WorkTabNewsBrowser_btn_EditContent_ItemClick_MessageBoxQuestion", resourceCulture);
			}
		}

		internal static string WorkTabNewsBrowser_btn_EditContent_ItemClick_MessageBoxText
		{
			get
			{
				return ResourceManager.GetString("WorkTabNewsBrowser_btn_EditContent_ItemClick_MessageBoxText", resourceCulture);
			}
		}

		internal static string WorkTabNewsBrowser_GetStatusName_Inactive
		{
			get
			{
				return ResourceManager.GetString("WorkTabNewsBrowser_GetStatusName_Inactive", resourceCulture);
			}
		}

		internal static string WorkTabNewsBrowser_GetStatusName_New
		{
			get
			{
				return ResourceManager.GetString("WorkTabNewsBrowser_GetStatusName_New", resourceCulture);
			}
		}

		internal static string WorkTabNewsBrowser_GetStatusName_Publish
		{
			get
			{
				return ResourceManager.GetString("WorkTabNewsBrowser_GetStatusName_Publish", resourceCulture);
			}
		}

		internal static string WorkTabNewsBrowser_GetStatusName_ToPublish
		{
			get
			{
				return ResourceManager.GetString("WorkTabNewsBrowser_GetStatusName_ToPublish", resourceCulture);
			}
		}

		internal static string WorkTabNewsBrowser_TabName_News
		{
			get
			{
				return ResourceManager.GetString("WorkTabNewsBrowser_TabName_News", resourceCulture);
			}
		}

		internal static string WorkTabNewsBrowser_TabNameFull_NewsList
		{
			get
			{
				return ResourceManager.GetString("WorkTabNewsBrowser_TabNameFull_NewsList", resourceCulture);
			}
		}
	}
}
