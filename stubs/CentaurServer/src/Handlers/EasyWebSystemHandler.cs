// Stand-in for the Centaur application server: the smaller calls of the EasyWeb module "ew_system"
// that 005_EasyWebClient makes (cookie opt-out statistics, sub-view configuration, data scripts).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    public class EasyWebSystemHandler
    {
        private const string cModule = "ew_system:";

        /// <summary>The consent columns of EwCookieOptOut, in the order the statistics list them.</summary>
        private static readonly string[] _CookieConsents =
        {
            "AdStorage", "AnalyticsStorage", "FunctionalityStorage", "PersonalizationStorage",
            "SecurityStorage", "AdPersonalization", "AdUserData"
        };

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "ew_cookie_optout_statistics"] = CookieOptOutStatistics;
            actions[cModule + "update_subview_xmlconfig"] = UpdateSubViewXmlConfig;
            actions[cModule + "data_scripts:get_script_list"] = DataScriptList;
            actions["qx_system:qx_script_execute"] = ExecuteScript;
        }

        /// <summary>
        /// Answer: success and sums, a Tuple of the count of the visitors' answers (EwCookieOptOut
        /// rows) and, per consent, how many of them granted it.
        /// </summary>
        private static void CookieOptOutStatistics(RequestContext context)
        {
            context.ReadBlock();
            DataRow[] rows = context.Store.Table("EwCookieOptOut").Select();
            IList<ulong> granted = _CookieConsents
                .Select(column => (ulong)rows.Count(row => row[column] is bool value && value)).ToList();
            var response = new BlockParamsObjects();
            response.Params.Add("success", DataType.Bool, true);
            response.Params.Add("sums", DataType.Object, Tuple.Create((ulong)rows.Length, granted));
            context.WriteBlock(response);
        }

        /// <summary>Params Id, XmlConfig: the configuration of a sub-view placement (EwSysSubViewPlacement).</summary>
        private static void UpdateSubViewXmlConfig(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow row = context.Store.Table("EwSysSubViewPlacement").Rows.Find(request["Id"]);
            if (row == null)
                throw ServerException.NotFound("No sub-view placement " + request["Id"] + ".");
            row["XmlConfig"] = Convert.ToString(request.GetNullable("XmlConfig"));
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Block (Lines = [full script identifier], Params). The script "ew_system:RunDataScript" runs
        /// the data script named by the param Script. Answer: text_report, the script's report as
        /// TextReport XML.
        /// </summary>
        private static void ExecuteScript(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string script = request.Lines.Count > 0 ? request.Lines[0] : string.Empty;
            if (!string.Equals(script, cModule + "RunDataScript", StringComparison.OrdinalIgnoreCase))
                throw ServerException.NotFound("Unknown script '" + script + "'.");
            string dataScript = Convert.ToString(request.Params.GetNullable("Script"));
            if (context.Store.Table("ew_data_scripts").Rows.Find(dataScript) == null)
                throw ServerException.NotFound("Unknown data script '" + dataScript + "'.");

            var report = new Zenrilin.TextReport.TextReportOutput(true);
            report.SetTitle(dataScript);
            // project_statistics: the project's items by type, with their versions.
            DataRow[] items = context.Store.Table("EwSysItem").Select();
            DataRow[] versions = context.Store.Table("EwSysItemVersion").Select();
            foreach (IGrouping<string, DataRow> type in items.GroupBy(row => Convert.ToString(row["ItemType"])).OrderBy(g => g.Key))
            {
                int typeVersions = versions.Count(v => type.Any(item => item["Id"].Equals(v["EwSysItemId"])));
                report.WriteLine("{0}: {1} items, {2} versions", type.Key, type.Count(), typeVersions);
            }
            report.WriteLine("Total: {0} items, {1} versions", items.Length, versions.Length);
            report.ReportDone();

            var response = new BlockParamsObjects();
            response.Params.Add("text_report", DataType.Text, report.SaveToXml().ToString());
            context.WriteBlock(response);
        }

        /// <summary>Answer: Data, the table of the data scripts (Script, Name, Description).</summary>
        private static void DataScriptList(RequestContext context)
        {
            context.ReadBlock();
            DataTable scripts = context.Store.Table("ew_data_scripts").Copy();
            scripts.TableName = "Data";
            var response = new BlockParamsObjects();
            response.Params.Add("Data", DataType.Object, scripts);
            context.WriteBlock(response);
        }
    }
}
