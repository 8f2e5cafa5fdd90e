/*
 * Provides the editor for the EwGallery component, whose data is a Gallery element carrying the
 * gallery item's EwItemId and a TemplateName. CreateComponentData writes that element from a Guid.
 * CreateWysiwygPreview parses the id back and embeds the site's gallery preview page in an iframe,
 * or shows an error text when the id is absent or unreadable. Editing adds an
 * EwGalleryEditorControl after the base controls, and the popup menu offers the float property
 * items.
 */
using EasyWeb.Client.EwComponents;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using EasyWeb.Client.Standard.Editors;
using EasyWeb.Interfaces;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Utils;
using Zenrilin.Web;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;

namespace EasyWeb.Client.Standard.EwComponents.Gallery
{
    /// <summary>
    /// Component editor
    /// </summary>
    public class EwGalleryEditor : EwComponentEditorBase
    {
        /// <summary>
        /// konstructor
        /// </summary>
        public EwGalleryEditor()
		{
			Flags = EwComponentEditorFlags.IgnoreHtmlData;
            CanEditByEditorControl = true;
            InplaceStyle = EwComponentInplaceStyle.FullData;
            Icon = Editors.Gallery.Instance.Icon;
        }

        /// <summary>
        /// Builds an HTML preview confined to the component area; the result depends only on
        /// whether the Gallery element yields a parseable EwItemId.
        /// </summary>
        public override EwComponentPreviewData CreateWysiwygPreview(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator)
		{
		    XElement galleryEl = aComponentData.XData.XPathSelectElement("Gallery");

            Guid? ewItemId;
            try
            {
                // A missing Gallery element gives null directly; any attribute value the Guid
                // constructor rejects makes it throw, and the catch below turns that into null as
                // well.
                ewItemId = galleryEl != null ? new Guid(galleryEl.GetAttribute("EwItemId", false)) : (Guid?)null;
            }
            catch
		    {
                ewItemId = null;
            }

            var data = new EwComponentPreviewData 
            { 
                PreviewInfo = EwComponentPreviewInfo.OnlyComponentAreaUsesPreview, 
                ContentType = EwComponentPreviewContentType.Html 
            };

            if (ewItemId.HasValue)
            {
                string siteGalleryPreviewUrl = HtmlBrowseHelper.GetImageGalleryPreviewUrl(EwObjectIdentifier.GetEwItemObjectIdentifier(ewItemId.Value));
                // The wrapping div fills the component area below an 18-pixel top padding, and the
                // iframe fills the div.
                data.Content = string.Format(@"<div style=""padding-top: 18px; z-index: 1; position: relative; width: 100%; height: 100%""><iframe src=""{0}"" style=""width: 100%; height: 100%""></iframe></div>", siteGalleryPreviewUrl);
            }
            else
            {
                data.ErrorText = Properties.Resources.EwGalleryEditor_CreateWysiwygPreview_ErrorText;
            }

            return data;
		}
		
		public override void PopupBuildMenu(EwComponentData aComponentData, PopupMenuItems aMenuItems, OnPopupItemActionHandler aCallActionHandler)
		{
            PopupBuildMenuFloatProperty(aComponentData, aMenuItems, aCallActionHandler);
        }

        public override EwComponentData CreateNewDefaultInstance(bool aInplace)
        {
            // The default instance has no Gallery element, so its preview shows the error text
            // until a gallery is chosen.
            return new EwComponentData { ComponentType = "EwGallery" };
        }

        public static EwComponentData CreateComponentData(Guid aGuidItem)
        {
			EwComponentData cdata = new EwComponentData { ComponentType = "EwGallery" };
            // Convert.ToString writes the Guid in its standard hyphenated form, which the Guid
            // constructor in CreateWysiwygPreview parses back; TemplateName starts empty.
            cdata.XData.Add(new XElement("Gallery", 
                                                    new XAttribute("EwItemId", Convert.ToString(aGuidItem)),
                                                    new XAttribute("TemplateName", string.Empty)
                                                    ));

            return cdata;
        }

        protected override void CreateComponentEditorControls(EwComponentData aComponentData, List<IEwComponentEditorControl> aEditorControls)
        {
            base.CreateComponentEditorControls(aComponentData, aEditorControls);
            aEditorControls.Add(new EwGalleryEditorControl());
        }
    }
}
