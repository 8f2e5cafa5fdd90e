// Stand-in for the Centaur application server: module "icarus" (application info, the action list
// and the dashboard of the start screen).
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
    /// Tables: application_info (NAME, VALUE); actions (ACTION, ACTION_TYPE, MENU_TREE_PATH,
    /// PERM_FULL_IDENTIFIER); action_context_params (ACTION, NAME, VALUE); dashboard_groups (NAME,
    /// TITLE, PRIORITY); dashboard_shortcuts (ID, GROUP_NAME, TITLE, ACTION, PRIORITY).
    /// </summary>
    public class IcarusHandler
    {
        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions["icarus:get_application_basic_info"] = GetApplicationBasicInfo;
            actions["icarus:get_actions_list"] = GetActionsList;
            actions["icarus:get_dashboard_xml"] = GetDashboardXml;
        }

        /// <summary>
        /// Params EmailSupport and EmailSupportSubject, and the other rows of application_info as
        /// the nested Params "Params".
        /// </summary>
        private static void GetApplicationBasicInfo(RequestContext context)
        {
            context.ReadBlock();
            var response = new BlockParamsObjects();
            var other = new Params();
            foreach (DataRow row in context.Store.Table("application_info").Rows)
            {
                string name = (string)row["NAME"];
                if (name == "EmailSupport" || name == "EmailSupportSubject")
                    response.Params.Add(name, DataType.String, row["VALUE"]);
                else
                    other.Add(name, DataType.String, row["VALUE"]);
            }
            response.Params["Params"] = other;
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params xml: &lt;actions&gt;&lt;action action_type action menu_tree_path&gt;&lt;context_param name value/&gt;&lt;/action&gt;&lt;/actions&gt;,
        /// the actions whose permission the user has.
        /// </summary>
        private static void GetActionsList(RequestContext context)
        {
            context.ReadBlock();
            DataTable contextParams = context.Store.Table("action_context_params");
            var xml = new XElement("actions");
            foreach (DataRow row in VisibleActions(context))
            {
                string action = (string)row["ACTION"];
                var actionXml = new XElement("action",
                    new XAttribute("action_type", Convert.ToString(row["ACTION_TYPE"])),
                    new XAttribute("action", action),
                    new XAttribute("menu_tree_path", Convert.ToString(row["MENU_TREE_PATH"])));
                foreach (DataRow param in contextParams.Rows)
                {
                    if (string.Equals((string)param["ACTION"], action, StringComparison.OrdinalIgnoreCase))
                        actionXml.Add(new XElement("context_param", new XAttribute("name", (string)param["NAME"]), new XAttribute("value", Convert.ToString(param["VALUE"]))));
                }
                xml.Add(actionXml);
            }
            var response = new BlockParamsObjects();
            response.Params.Add("xml", DataType.Text, xml.ToString(SaveOptions.DisableFormatting));
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params xml: &lt;objects&gt;&lt;shortcut_group name title priority/&gt;…&lt;shortcut group title
        /// action priority/&gt;…&lt;/objects&gt;; a shortcut to an action of the actions table is
        /// left out when the user may not run that action.
        /// </summary>
        private static void GetDashboardXml(RequestContext context)
        {
            context.ReadBlock();
            var allActions = new HashSet<string>(context.Store.Table("actions").Rows.Cast<DataRow>().Select(r => (string)r["ACTION"]), StringComparer.OrdinalIgnoreCase);
            var visibleActions = new HashSet<string>(VisibleActions(context).Select(r => (string)r["ACTION"]), StringComparer.OrdinalIgnoreCase);
            var xml = new XElement("objects");
            foreach (DataRow row in context.Store.Table("dashboard_groups").Rows)
            {
                xml.Add(new XElement("shortcut_group",
                    new XAttribute("name", (string)row["NAME"]),
                    new XAttribute("title", Convert.ToString(row["TITLE"])),
                    new XAttribute("priority", Convert.ToString(row["PRIORITY"]))));
            }
            foreach (DataRow row in context.Store.Table("dashboard_shortcuts").Rows)
            {
                string action = Convert.ToString(row["ACTION"]);
                if (allActions.Contains(action) && !visibleActions.Contains(action))
                    continue;
                xml.Add(new XElement("shortcut",
                    new XAttribute("group", Convert.ToString(row["GROUP_NAME"])),
                    new XAttribute("title", Convert.ToString(row["TITLE"])),
                    new XAttribute("action", action),
                    new XAttribute("priority", Convert.ToString(row["PRIORITY"]))));
            }
            var response = new BlockParamsObjects();
            response.Params.Add("xml", DataType.Text, new XDocument(xml).ToString(SaveOptions.DisableFormatting));
            context.WriteBlock(response);
        }

        private static IEnumerable<DataRow> VisibleActions(RequestContext context)
        {
            PermsChecker perms = context.Perms;
            return context.Store.Table("actions").Rows.Cast<DataRow>()
                .Where(row => row["PERM_FULL_IDENTIFIER"] is DBNull || (string)row["PERM_FULL_IDENTIFIER"] == "" || perms.HasPerm((string)row["PERM_FULL_IDENTIFIER"]))
                .ToList();
        }
    }
}
