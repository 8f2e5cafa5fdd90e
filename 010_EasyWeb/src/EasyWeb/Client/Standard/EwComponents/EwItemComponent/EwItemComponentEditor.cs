/*
 * Edits components that point at a project item by GUID. CreateComponentData stores the GUID as
 * the EwItem attribute of a Properties element. CreateWysiwygPreview reads that attribute back and
 * chooses between preview text and an error text. Editor controls and the popup menu add the
 * item-specific control and float-property entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using EasyWeb.Client.EwComponents;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Xml;

namespace EasyWeb.Client.Standard.EwComponents.EwItemComponent
{
    public class EwItemComponentEditor : EwComponentEditorBase
    {
        public EwItemComponentEditor()
        {
            CanEditByEditorControl = true;
            // Reading Instance forces HtmlComponent's static singleton to be built, so the icon is
            // loaded from its resources.
            Icon = Editors.HtmlComponent.Instance.Icon;
            Flags = EwComponentEditorFlags.CanShow | EwComponentEditorFlags.CanEmit;
        }

        public override EwComponentPreviewData CreateWysiwygPreview(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator)
        {
            var properties = aComponentData.XData.XPathSelectElement("Properties");
            Guid? itemGuid = null;
            try
            {
                // When there is no Properties element, itemGuid stays null and the error text is
                // shown.
                if (properties != null)
                {
                    // Parsing failures are absorbed by the catch below. For example, the empty
                    // EwItem value written by CreateComponentData(null) does not parse, so the
                    // preview shows the error text.
                    itemGuid = new Guid(properties.GetAttribute("EwItem", false));
                }
            }
            catch (Exception)
            {
                itemGuid = null;
            }
            var result = new EwComponentPreviewData();
            if (itemGuid != null)
            {
                // Only the presence of a parseable GUID is checked here; the referenced item is
                // not looked up.
                result.Content = Properties.Resources.EwItemComponentEditor_CreateWysiwygPreview_Content;
            }
            else
            {
                result.ErrorText = Properties.Resources.EwItemComponentEditor_CreateWysiwygPreview_ErrorText;
            }

            return result;
        }

        public override void PopupBuildMenu(EwComponentData aComponentData, Zenrilin.Windows.Forms.PopupMenuItems aMenuItems, Zenrilin.Windows.Forms.OnPopupItemActionHandler aCallActionHandler)
        {
            // Only the float-property entries are added to the popup menu.
            PopupBuildMenuFloatProperty(aComponentData, aMenuItems, aCallActionHandler);
        }

        protected override void CreateComponentEditorControls(EwComponentData aComponentData, List<IEwComponentEditorControl> aEditorControls)
        {
            // Base controls are added first, so the item control always ends up after them in the
            // list.
            base.CreateComponentEditorControls(aComponentData, aEditorControls);

            aEditorControls.Add(new EwItemComponentEditorControl());
        }

        /// <summary>Creates the componentData used for component insertion (tags ewc:)</summary>
        public override EwComponentData CreateNewDefaultInstance(bool aInplace)
        {
            // aInplace is ignored, and the new component starts with no item selected.
            return CreateComponentData(null);

        }

        /// <summary>Creates component data object with defaults</summary>
        public static EwComponentData CreateComponentData(Guid? aGuidItem)
        {
            var result = new EwComponentData
            {
                ComponentType = "EwItemComponent"
            };

            // Convert.ToString on a null Guid? yields an empty string, so
            // CreateComponentData(null) writes EwItem="". A set GUID is written in its standard
            // hyphenated form, which new Guid in the preview parses back.
            result.XData.Add(new XElement("Properties", new XAttribute("EwItem", Convert.ToString(aGuidItem))));
            
            return result;
        }
    }
}
