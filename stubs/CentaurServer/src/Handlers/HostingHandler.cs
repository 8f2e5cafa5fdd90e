// Stand-in for the Centaur application server: module "ew_hosting_environment" (the address of the
// hosting statistics page that 007_WelvaVanClientHostingEnvironment shows).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Table: hosting_statistics (UID of a user or group account, STATS_URL). The user's own row
    /// comes first, then the rows of the groups the user belongs to (user_groups).
    /// </summary>
    public class HostingHandler
    {
        private const string cModule = "ew_hosting_environment:";

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "get_stats_url"] = GetStatsUrl;
        }

        /// <summary>
        /// Answer: Params url, the statistics page of the logged-in user (or of one of its groups);
        /// none when no row applies.
        /// </summary>
        private static void GetStatsUrl(RequestContext context)
        {
            context.ReadBlock();
            string uid = context.Session.Uid;
            List<string> groups = context.Store.Table("user_groups").Rows.Cast<DataRow>()
                .Where(row => string.Equals((string)row["UID_USER"], uid, StringComparison.OrdinalIgnoreCase))
                .Select(row => (string)row["UID_GROUP"])
                .ToList();
            DataRow stats = context.Store.Table("hosting_statistics").Rows.Cast<DataRow>()
                .Where(row => string.Equals((string)row["UID"], uid, StringComparison.OrdinalIgnoreCase)
                    || groups.Contains((string)row["UID"], StringComparer.OrdinalIgnoreCase))
                .OrderBy(row => string.Equals((string)row["UID"], uid, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                .FirstOrDefault();
            var response = new BlockParamsObjects();
            if (stats != null)
                response.Params.Add("url", DataType.String, Convert.ToString(stats["STATS_URL"]));
            context.WriteBlock(response);
        }
    }
}
