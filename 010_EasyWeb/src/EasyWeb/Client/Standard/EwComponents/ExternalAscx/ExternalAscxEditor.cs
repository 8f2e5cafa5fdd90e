/*
 * Provides the editor for the ExternalAscx component, whose data is a Properties element holding a
 * Path attribute and optional Params/Param children with Name and Value attributes.
 * CreateComponentData builds that element, and CreateNewDefaultInstance calls it with a null path.
 * CreateWysiwygPreview reads the element back and renders an HTML summary of the path and
 * parameters, or an error text when no path is set. Editing uses the base editor controls plus an
 * ExternalAscxEditorControl, and the popup menu offers the float property items.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using System.Xml.XPath;
using EasyWeb.Interfaces;
using EasyWeb.Interfaces.EwComponents;
using EasyWeb.Client.EwComponents;
using EasyWeb.Client.Standard.EwComponents;
using EasyWeb.Client.Standard.Editors;
using Zenrilin.Utils;
using Zenrilin.Web;
using Zenrilin.Xml;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Standard.EwComponents.ExternalAscx
{
    /// <summary>
    /// EasyWeb component ExternalAscx editor
    /// </summary>
	public class ExternalAscxEditor : EwComponentEditorBase
	{
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ExternalAscxEditor()
		{
			CanEditByEditorControl = true;
            Icon = HtmlComponent.Instance.Icon;
            Flags = EwComponentEditorFlags.Editable | EwComponentEditorFlags.IgnoreHtmlData;
		}

        /// <summary>
        /// Vypoèítà náhled komponenty
        /// </summary>
        /// <param name="aComponentData"></param>
        /// <param name="aEditLinksTranslator"></param>
        /// <returns></returns>
        public override EwComponentPreviewData CreateWysiwygPreview(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator)
		{
		    // Both lookups are relative to the component's XData root; a missing Properties
		    // element leaves the path null and leads to the error preview.
		    XElement propertiesEl = aComponentData.XData.XPathSelectElement("Properties");

            string ascxPath;
            // Any exception while reading Path is swallowed and treated like an absent path, so a
            // malformed element cannot stop the preview from being built.
            try
            {
                ascxPath = propertiesEl != null ? propertiesEl.GetAttribute("Path", false) : null;
            }
            catch 
            {
                ascxPath = null;
            }

            EwComponentPreviewData data = new EwComponentPreviewData();
            // Null and empty paths both take the error branch; parameters are only read when a
            // path exists.
            if (! string.IsNullOrEmpty(ascxPath))
            {
                XElement paramsEl = aComponentData.XData.XPathSelectElement("Properties/Params");

                string ascxParams = string.Empty;
                if (paramsEl != null)
                {
                    // The counter advances for every Param, named or not, so a fallback name
                    // reflects the element's position: for A=1, an unnamed element with value 5,
                    // then B=2, the list becomes " A = 1 <br /> Param2 = 5 <br /> B = 2 <br />".
                    int i = 1;
                    foreach (var pEl in paramsEl.Elements("Param"))
                    {
                        string paramName = pEl.GetAttribute("Name", false);
                        string paramValue = pEl.GetAttribute("Value", false);
                        if (string.IsNullOrEmpty(paramName))
                        {
                            paramName = "Param" + i.ToString(CultureInfo.InvariantCulture);
                        }

                        // Names and values are HTML-encoded because the list is inserted into the
                        // preview markup; each entry ends with a line break.
                        ascxParams += string.Format(" {0} = {1} <br />", HttpUtility.HtmlEncode(paramName), HttpUtility.HtmlEncode(paramValue));
                        i++;
                    }
                }

                // The resource format receives the path as {0} and the collected parameter list as
                // {1}; with no Params element, {1} is an empty string.
                data.Content = string.Format(Properties.Resources.ExternalAscxEditor_CreateWysiwygPreview_Content, ascxPath, ascxParams);
            }
            else
            {
                data.ErrorText = Properties.Resources.ExternalAscxEditor_CreateWysiwygPreview_ErrorText;
            }

            return data;
		}
		
        /// <summary>
        /// Pøipojuje prvky do menu
        /// </summary>
        /// <param name="aComponentData"></param>
        /// <param name="aMenuItems"></param>
        /// <param name="aCallActionHandler"></param>
		public override void PopupBuildMenu(EwComponentData aComponentData, PopupMenuItems aMenuItems, OnPopupItemActionHandler aCallActionHandler)
		{			
            PopupBuildMenuFloatProperty(aComponentData, aMenuItems, aCallActionHandler);
        }

        /// <summary>
        /// Vyvolá se pøi editaci komponenty
        /// </summary>
        /// <param name="aComponentData"></param>
        /// <param name="aEditorControls"></param>
        protected override void CreateComponentEditorControls(EwComponentData aComponentData, List<IEwComponentEditorControl> aEditorControls)
        {
            // The base controls are added first, so the component-specific control comes after
            // them in the list.
            base.CreateComponentEditorControls(aComponentData, aEditorControls);
            aEditorControls.Add(new ExternalAscxEditorControl());
        }

        /// <summary>
        /// Pøi pøipnutí komponenty je vyvolána právì pøi dosazení tohoto editoru vlastníku komponenty, informuje, že by mìla být založena defaultní instance komponenty
        /// </summary>
        /// <param name="aInplace"></param>
        /// <returns></returns>
        public override EwComponentData CreateNewDefaultInstance(bool aInplace)
        {
            // The inplace flag is not used; every new instance is built by CreateComponentData
            // with a null path.
            return CreateComponentData(null);
        }

        /// <summary>
        /// Vytvoøí EwComponentData objekt paltný pro úpravy
        /// </summary>
        /// <param name="aComponentSitePath"></param>
        /// <returns></returns>
        public static EwComponentData CreateComponentData(string aComponentSitePath)
        {
			EwComponentData cdata = new EwComponentData { ComponentType = "ExternalAscx" };
            // No Params element is created, so the preview of a fresh instance lists no
            // parameters.
            cdata.XData.Add(new XElement("Properties", new XAttribute("Path", aComponentSitePath.NotNull())));

            return cdata;
        }
    }
}
