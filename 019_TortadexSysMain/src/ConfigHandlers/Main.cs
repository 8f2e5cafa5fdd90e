using System;
using System.Xml.Linq;
using System.IO;
using Tortadex.Application;
using Zenrilin.Xml;

namespace Tortadex.SysMain.ConfigHandlers
{
    public class Main : IMainConfigHandler
    {
        /// <summary>
        /// FormMain must be created first, because every later step writes to FormMain.Instance.
        /// </summary>
        public void Configure(XElement aXmlConfig)
        {
            // Crear la instancia del MDI del Main RAD y pasarle las instancias para que las pueda cargar..
            FormMain.InstanceInit(null);
            // Configuración genérica...
            XElement xMainGlobal = aXmlConfig.Element("global");
            if (xMainGlobal != null)
            {
                // An empty attribute leaves the current dialog type unchanged.
                if (xMainGlobal.GetAttribute("connection_configuration_dialog", false) != string.Empty)
                    Global.ConnectionConfigurationDialogType = TortadexApplication.GetType(xMainGlobal.GetAttribute("connection_configuration_dialog", false));
                if (xMainGlobal.GetAttribute("user_configuration_dialog", false) != string.Empty)
                    Global.UserConfigurationDialogType = TortadexApplication.GetType(xMainGlobal.GetAttribute("user_configuration_dialog", false));
            }

            // Configuración del formulario principal MDI...
            XElement xMainForm = aXmlConfig.Element("form");
            if (xMainForm != null)
            {
                XElement xMainFormMdi = xMainForm.Element("mdi");
                if (xMainFormMdi != null)
                {
                    XElement xMainFormMdiBackground = xMainFormMdi.Element("background");
                    if (xMainFormMdiBackground != null)
                    {
                        // Establecemos la imagen de fondo...
                        string sImagePath = TortadexApplication.TranslatePath(xMainFormMdiBackground.GetAttribute("image_file", false));
                        // A missing file leaves the current background image, and a file that
                        // cannot be loaded is ignored.
                        try { if (File.Exists(sImagePath)) FormMain.Instance.MdiBackgroundImage = System.Drawing.Image.FromFile(sImagePath); }
                        catch { }
                        // Establecemos el color de fondo...
                        try
                        {
                            string sColorVal = xMainFormMdiBackground.GetAttribute("color", false);
                            // The colour is parsed as HTML colour text; an unparsable value is
                            // ignored and leaves the current colour.
                            if (sColorVal != string.Empty) FormMain.Instance.MdiBackgroundColor = System.Drawing.ColorTranslator.FromHtml(sColorVal);
                        }
                        catch { }
                    }
                    // Determinar si el mdi tendrá un tab principal y así que pueda establecer un título...
                    string sMainTitle = xMainFormMdi.GetAttribute("tab_title", false);
                    // A title made only of spaces is treated as empty and leaves the current
                    // title.
                    if (sMainTitle.Trim() != string.Empty) FormMain.Instance.MdiTabTitle = sMainTitle;
                    // Configurar tabs...
                    XElement xMainFormMdiTabs = xMainForm.Element("tabs");
                    // The "tabs" element is read from the "form" element, not from "mdi", yet it
                    // is only looked for when "mdi" exists.
                    if (xMainFormMdiTabs != null)
                    {
                        // Activar o no los tabs de las pestañas en el MDI principal...
                        FormMain.Instance.TabsShow = xMainFormMdiTabs.GetAttribute("show_tabs", false).ToLower().Trim() == "true";
                        // Intentar determinar si el tab principal es de un tipo determinado...
                        string sMainTabType = xMainFormMdiTabs.GetAttribute("main_tab_class", false);
                        if (sMainTabType != string.Empty)
                        {
                            // The resolved type is assigned even when the lookup returns null.
                            Type oMainTabType = Tortadex.Application.TortadexApplication.GetType(sMainTabType);
                            FormMain.Instance.MainWorkTabType = oMainTabType;
                        }
                    }
                    // Los tabs son abiertos sólo bajo demanda...
                    if (xMainFormMdi.GetAttribute("tab_on_demand_only", false).ToLower().Trim() == "true") FormMain.Instance.MdiTabOnDemandOnly = true;
                }
            }
        }
    }
}
