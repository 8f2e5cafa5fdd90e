using System;
using System.Xml.Linq;
using System.Xml.XPath;
using EasyWeb.Interfaces;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;

namespace EasyWeb.Client.EwComponents.PhotoPicture
{
	/// <summary>
	/// Page component editor of a photo (component type "EwPhotoPicture"): its data holds one
	/// PhotoPicture element whose EwItem attribute is the photo item's Guid; the page shows the
	/// photo's thumbnail.
	/// </summary>
	public class EwPhotoPictureEditor : EwComponentEditorBase
	{
		public EwPhotoPictureEditor()
		{
			Icon = EasyWeb.Client.Graphics.Editors.PhotoPicture.Instance.Icon;
		}

		public override EwComponentPreviewData CreateWysiwygPreview(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator)
		{
			XElement xPhoto = aComponentData.XData.XPathSelectElement("PhotoPicture");

			// An empty or malformed EwItem attribute is the same as no photo.
			Guid? lGuidItem = null;
			try
			{
				if (xPhoto != null)
					lGuidItem = new Guid(xPhoto.GetAttribute("EwItem"));
			}
			catch (Exception)
			{
				lGuidItem = null;
			}

			var preview = new EwComponentPreviewData();
			if (lGuidItem != null)
			{
				string html = @"<img src=""" + EwUrlUtils.GetEwUrl(lGuidItem.Value) + @"_thumbnail"" border=""0"" />";
				preview.Content = aEditLinksTranslator != null ? aEditLinksTranslator.TranslateHtmlToGuiEdit(html) : html;
			}
			else
			{
				preview.ErrorText = EasyWeb.Client.Graphics.Properties.Resources.EwPhotoPictureEditor_CreateWysiwygPreview_ErrorText;
			}
			return preview;
		}

		public override void PopupBuildMenu(EwComponentData aComponentData, PopupMenuItems aMenuItems, OnPopupItemActionHandler aCallActionHandler)
		{
			PopupBuildMenuFloatProperty(aComponentData, aMenuItems, aCallActionHandler);
		}

		/// <summary>
		/// The data of a photo component showing the item, as pasted by the photo's "component"
		/// variant.
		/// </summary>
		public static EwComponentData CreateComponentData(Guid aGuidItem)
		{
			var lComponentData = new EwComponentData { ComponentType = "EwPhotoPicture" };
			lComponentData.XData.Add(new XElement("PhotoPicture", new XAttribute("EwItem", Convert.ToString(aGuidItem))));
			return lComponentData;
		}
	}
}
