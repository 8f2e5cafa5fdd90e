/*
 * Serves a photo picture item in the project tree: it supplies its browser view, opens the photo
 * editor control for a chosen version, and turns the item into paste or drag data. Pasting works
 * in two steps: GetPasteVariants lists the verbs offered for a target, then GetPasteVariantData
 * builds the content for the chosen verb. Most of that content is HTML built from EwUrl, with
 * "_thumbnail" or "_detail" appended, and the tree node name as alt or link text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EasyWeb.Client.Graphics.Editors.PhotoPictureItem.BrowserGrid;
using EasyWeb.Client.Graphics.Properties;

namespace EasyWeb.Client.Graphics.Editors.PhotoPictureItem
{
	public class ItemEditor : ItemEditorBase
	{
		public ItemEditor(IProjectTreeNode aNode)
			: base( aNode )
		{
		} // end of ItemEditor

		public override ItemBrowserViewControl CreateItemBrowserControl()
		{
			return new ItemBrowserView_PhotoPicture();
		}

		/// <summary>
		/// Looks up the version for the guid and pairs it with the Editor_PhotoPicture control type
		/// and the starting language context. The project then opens it inside the editor.
		/// </summary>
		public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
		{
			VersionInfo version = Project.Instance.GetVersionInfo(aGuidVersion);
			VersionEditContext editorContext = new VersionEditContext(this, typeof(EditorControl.Editor_PhotoPicture), version, EditorExecuteType.InEditor, aLanguangeContextStart);
			Project.Instance.ExecuteEditor(editorContext);
		}

		public override List<PasteVariant> GetPasteVariants(PasteTargetType aTargetType)
		{
			List<PasteVariant> result = new List<PasteVariant>();
			// Any other paste target gets an empty list, so no paste options appear.
			if (aTargetType == PasteTargetType.Edit_NotActiveTable)
			{
				// These verb strings must match the cases in GetPasteVariantData.
				// PopupDividerAfter separates the component option from the HTML snippets.
				result.Add(new PasteVariant("component", Resources.ItemEditor_PasteVariant_Component, this) { PopupDividerAfter = true });
				result.Add(new PasteVariant("simple_photo", Resources.ItemEditor_PasteVariant_Simple_photo, this));
				result.Add(new PasteVariant("detail_image", Resources.ItemEditor_PasteVariant_Detail_image, this));
				result.Add(new PasteVariant("detail_image_link", Resources.ItemEditor_PasteVariant_Detail_image_link, this));
				result.Add(new PasteVariant("thumbnail_image", Resources.ItemEditor_PasteVariant_Thumbnail_image, this));
				result.Add(new PasteVariant("thumbnail_image_link", Resources.ItemEditor_PasteVariant_Thumbnail_image_link, this));
			}
			return result;
		}

		public override PasteVariantData GetPasteVariantData(PasteTargetType aTargetType, string aPasteVariantVerb)
		{
			// An unknown verb returns null. For example, verb "detail_image" with EwUrl u yields
			// an img tag whose src is u + "_detail".
			switch (aPasteVariantVerb)
			{
				case "component":
					{
						string data = EwComponents.PhotoPicture.EwPhotoPictureEditor.CreateComponentData(GuidItem).DataAsString;
						return new PasteVariantData(PasteVariantData.PasteDataType.Component, data);
					}
				case "simple_photo":
					return new PasteVariantData((@"<a href=""" + EwUrl + @"""><img src=""" + EwUrl + "_thumbnail" + @""" border=""0"" alt=""" + ProjectTreeNode.Name + @""" /></a>"));
				case "detail_image":
					return new PasteVariantData(@"<img src=""" + EwUrl + "_detail" + @""" border=""0"" alt=""" + ProjectTreeNode.Name + @""" />");
				case "detail_image_link":
					return new PasteVariantData(@"<a href=""" + EwUrl + "_detail" + @""">" + ProjectTreeNode.Name + @" - " + Resources.ItemEditor_PasteVariant_Detail_image + @"</a>");
				case "thumbnail_image":
					return new PasteVariantData(@"<img src=""" + EwUrl + "_thumbnail" + @""" border=""0"" alt=""" + ProjectTreeNode.Name + @""" />");
				case "thumbnail_image_link":
					return new PasteVariantData(@"<a href=""" + EwUrl + "_thumbnail" + @""">" + ProjectTreeNode.Name + @" - " + Resources.ItemEditor_PasteVariant_Detail_image_link + @"</a>");
				default:
					return null;
			}
		}

		public override bool FillDragDataObject(DataObject aDataObject)
		{
			// Unicode and plain text both carry the bare URL. The HTML format gets an img tag for
			// that URL without any suffix.
			aDataObject.SetText(EwUrl, TextDataFormat.UnicodeText);
			aDataObject.SetText(EwUrl, TextDataFormat.Text);
			aDataObject.SetText(@"<img src=""" + EwUrl + @""" border=""0"" alt=""" + ProjectTreeNode.Name + @""" />", TextDataFormat.Html);
			return true;
		}
	} // end of ItemEditor
} // end of namespace 
