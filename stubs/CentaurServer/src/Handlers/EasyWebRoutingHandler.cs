// Stand-in for the Centaur application server: the URL routing of the EasyWeb module
// ("ew_system:ew_routing:*"), which 005_EasyWebClient's routing work tab loads, edits and saves.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;
using Zenrilin;
using Zenrilin.Xml;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Tables: ew_routing_schema (per module the RoutingModule element of the schema: its routes,
    /// context groups and context parameters), ew_custom_routes (the fixed routes) and the
    /// project's data file "routing" in ew_project_files (the routing the users edit).
    /// </summary>
    public class EasyWebRoutingHandler
    {
        private const string cModule = "ew_system:ew_routing:";

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "routing_xml_meta_load"] = SchemaLoad;
            actions[cModule + "routing_xml_meta_save"] = RoutingSave;
            actions[cModule + "routing_xml_meta_add_context"] = AddContext;
            actions[cModule + "custom_routes_get_xml"] = CustomRoutes;
        }

        /// <summary>Answer: xml, the schema &lt;EwRoutingSchema&gt; with a RoutingModule per module.</summary>
        private static void SchemaLoad(RequestContext context)
        {
            context.ReadBlock();
            var response = new BlockParamsObjects();
            response.Params.Add("xml", DataType.Text, Schema(context).ToString());
            context.WriteBlock(response);
        }

        /// <summary>Params xml: the routing &lt;EwRouting&gt;, kept as the project's data file "routing".</summary>
        private static void RoutingSave(RequestContext context)
        {
            string xml = Convert.ToString(context.ReadBlock().Params["xml"]);
            if (XDocument.Parse(xml).Root.Name.LocalName != "EwRouting")
                throw new ServerException(ApplicationService.RetInternalError, "The routing document has no EwRouting root.");
            DataTable files = context.Store.Table("ew_project_files");
            DataRow row = files.Rows.Find("routing") ?? files.Rows.Add("routing");
            row["Mime"] = "text/xml";
            row["Data"] = Encoding.UTF8.GetBytes(xml);
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Params ModuleIdentifier, ContextGroupIdentifier, ContextData, Lang, xml (the routing being
        /// edited). The context group is added to the module with a route for each schema route of
        /// that group. Answer: xml, the routing with the new group.
        /// </summary>
        private static void AddContext(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            string moduleIdentifier = Convert.ToString(request["ModuleIdentifier"]);
            string groupIdentifier = Convert.ToString(request["ContextGroupIdentifier"]);
            string lang = Convert.ToString(request.GetNullable("Lang"));
            XElement schemaModule = Schema(context).Root.Elements("RoutingModule")
                .FirstOrDefault(m => string.Equals((string)m.Attribute("Identifier"), moduleIdentifier, StringComparison.OrdinalIgnoreCase));
            if (schemaModule == null || !schemaModule.Elements("ContextGroup").Any(g => string.Equals((string)g.Attribute("Identifier"), groupIdentifier, StringComparison.OrdinalIgnoreCase)))
                throw ServerException.NotFound("No context group '" + groupIdentifier + "' in the routing module '" + moduleIdentifier + "'.");

            XDocument routing = XDocument.Parse(Convert.ToString(request["xml"]));
            XElement module = routing.Root.Elements("Module")
                .FirstOrDefault(m => string.Equals((string)m.Attribute("ModuleIdentifier"), moduleIdentifier, StringComparison.OrdinalIgnoreCase));
            if (module == null)
            {
                module = new XElement("Module", new XAttribute("ModuleIdentifier", moduleIdentifier), new XElement("Params"));
                routing.Root.Add(module);
            }
            XElement groups = module.Element("ContextGroups");
            if (groups == null)
                module.Add(groups = new XElement("ContextGroups"));

            var contextData = new XElement("ContextData");
            contextData.NamedParamsSaveStrings(request.GetNullable("ContextData") as NamedParams ?? new NamedParams());
            var routes = new XElement("Routes");
            foreach (XElement schemaRoute in schemaModule.Elements("Route")
                .Where(r => string.Equals((string)r.Attribute("ContextGroupIdentifier"), groupIdentifier, StringComparison.OrdinalIgnoreCase)))
            {
                routes.Add(new XElement("Route",
                    new XAttribute("RouteIdentifier", (string)schemaRoute.Attribute("Identifier")),
                    new XAttribute("UrlTemplate", (string)schemaRoute.Attribute("UrlTemplate") ?? string.Empty),
                    new XAttribute("Lang", lang),
                    new XAttribute("Priority", (string)schemaRoute.Attribute("Priority") ?? "0"),
                    new XElement("Params")));
            }
            groups.Add(new XElement("ContextGroup", new XAttribute("ContextGroupIdentifier", groupIdentifier),
                new XElement("Params"), contextData, routes));

            var response = new BlockParamsObjects();
            response.Params.Add("xml", DataType.Text, routing.ToString());
            context.WriteBlock(response);
        }

        /// <summary>Answer: xml, &lt;CustomRoutes&gt;&lt;CustomRoute RouteName Lang Priority SubPriority Url/&gt;&lt;/CustomRoutes&gt;.</summary>
        private static void CustomRoutes(RequestContext context)
        {
            context.ReadBlock();
            var root = new XElement("CustomRoutes", context.Store.Table("ew_custom_routes").Select()
                .OrderBy(row => (int)row["Priority"]).ThenBy(row => (int)row["SubPriority"])
                .Select(row => new XElement("CustomRoute",
                    new XAttribute("RouteName", row["RouteName"]),
                    new XAttribute("Lang", Convert.ToString(row["Lang"])),
                    new XAttribute("Priority", row["Priority"]),
                    new XAttribute("SubPriority", row["SubPriority"]),
                    new XAttribute("Url", row["Url"]))));
            var response = new BlockParamsObjects();
            response.Params.Add("xml", DataType.Text, root.ToString());
            context.WriteBlock(response);
        }

        private static XDocument Schema(RequestContext context)
        {
            return new XDocument(new XElement("EwRoutingSchema", context.Store.Table("ew_routing_schema").Select()
                .Select(row => XElement.Parse((string)row["Xml"]))));
        }
    }
}
