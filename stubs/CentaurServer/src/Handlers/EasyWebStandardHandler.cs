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

namespace CentaurServer.Handlers
{
    /// <summary>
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
    }
}
