// Stand-in for the Centaur application server: module "ew_standard" (the web's custom page
// components, .ascx controls, that 010_EasyWeb's ExternalAscx component editor offers and whose
// properties it edits).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;
using EasyWeb.Interfaces;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Also the object function "resolve_relations" of the content versions (ResolveRelations),
    /// for the ew_objects:function call of module ew_system.
    /// Table: ew_custom_components (Path of the control in the web, PropertiesXml: its editable
    /// properties, &lt;Properties&gt; holding Item and Group elements as the component editor reads
    /// them).
    /// </summary>
    public class EasyWebStandardHandler
    {
        private const string cModule = "ew_standard:";

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "GetListOfCustomComponents"] = GetListOfCustomComponents;
            actions[cModule + "GetControlProperties"] = GetControlProperties;
        }

        /// <summary>Answer: files, the paths of the custom components, in order.</summary>
        private static void GetListOfCustomComponents(RequestContext context)
        {
            context.ReadBlock();
            string[] files = context.Store.Table("ew_custom_components").Rows.Cast<DataRow>()
                .Select(row => (string)row["Path"])
                .OrderBy(path => path, StringComparer.OrdinalIgnoreCase)
                .ToArray();
            var response = new BlockParamsObjects();
            response.Params.Add("files", DataType.Object, files);
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params Path. Answer: Result "ok" with xml (the properties), "" when no component has that
        /// path, "exception" with ExceptionMessage and Exception when its properties can't be read.
        /// </summary>
        private static void GetControlProperties(RequestContext context)
        {
            string path = Convert.ToString(context.ReadBlock().Params["Path"]);
            DataRow component = context.Store.Table("ew_custom_components").Rows.Cast<DataRow>()
                .FirstOrDefault(row => string.Equals((string)row["Path"], path, StringComparison.OrdinalIgnoreCase));
            var response = new BlockParamsObjects();
            if (component == null)
            {
                response.Params.Add("Result", DataType.String, string.Empty);
            }
            else
            {
                try
                {
                    XElement properties = XElement.Parse(Convert.ToString(component["PropertiesXml"]));
                    response.Params.Add("Result", DataType.String, "ok");
                    response.Params.Add("xml", DataType.Text, properties.ToString());
                }
                catch (Exception ex)
                {
                    response.Params.Add("Result", DataType.String, "exception");
                    response.Params.Add("ExceptionMessage", DataType.String, ex.Message);
                    response.Params.Add("Exception", DataType.Text, ex.ToString());
                }
            }
            context.WriteBlock(response);
        }

        /// <summary>
        /// Object function "resolve_relations" of a page version (010's page editor asks it for the
        /// style its HTML is edited with). Params lang, style, menu, template: the item ids the
        /// editor has chosen, empty when none. Answer: style, the style item (the chosen one), and
        /// style_version, its active version in lang or else its active version for any language
        /// (none when it has neither).
        /// </summary>
        public static Params ResolveRelations(DataStore store, Params parameters)
        {
            var result = new Params();
            Guid style;
            if (!parameters.Contains("style") || !Guid.TryParse(Convert.ToString(parameters["style"]), out style)
                || store.Table("EwSysItem").Rows.Find(style) == null)
                return result;
            result.Add("style", DataType.String, style.ToString());

            string lang = parameters.Contains("lang") ? Convert.ToString(parameters["lang"]) : string.Empty;
            DataRow version = store.Table("EwSysItemVersion").Rows.Cast<DataRow>()
                .Where(row => row["EwSysItemId"].Equals(style) && row["IsActive"] is bool active && active)
                .OrderBy(row => string.Equals(Convert.ToString(row["Lang"]), lang, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                .FirstOrDefault(row => string.Equals(Convert.ToString(row["Lang"]), lang, StringComparison.OrdinalIgnoreCase)
                    || Convert.ToString(row["Lang"]) == EwUtils.LangAnyIdentifier);
            if (version != null)
                result.Add("style_version", DataType.String, version["Id"].ToString());
            return result;
        }
    }
}
