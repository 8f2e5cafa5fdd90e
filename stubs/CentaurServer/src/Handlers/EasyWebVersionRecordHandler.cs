// Stand-in for the Centaur application server: a new version of a project item (the data record
// ew_system:EwSysItemVersion that 005's version list inserts, e.g. for a photo picture) gets the
// fields the server gives it, done on the EwSysItemVersion table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// After qx_datarecord_insert, a version row made by the request that lacks them gets its
    /// creation time, the next version number of its item and language, and the active flag when
    /// it is the first version of its item in that language. Registered after QxSystemHandler.
    /// </summary>
    public class EasyWebVersionRecordHandler
    {
        private const string cTable = "EwSysItemVersion";

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            Action<RequestContext> insert;
            if (!actions.TryGetValue("qx_system:qx_datarecord_insert", out insert))
                throw new InvalidOperationException("The version record handler must be registered after qx_system.");
            actions["qx_system:qx_datarecord_insert"] = context =>
            {
                insert(context);
                CompleteNewVersions(context.Store);
            };
        }

        private static void CompleteNewVersions(DataStore store)
        {
            DataTable versions = store.Data.Tables[cTable];
            if (versions == null)
                return;
            DataRow[] live = versions.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted).ToArray();
            foreach (DataRow row in live.Where(row => row.RowState == DataRowState.Added && row["TsCreated"] is DBNull))
            {
                DataRow[] siblings = live.Where(other => other != row && Equals(other["EwSysItemId"], row["EwSysItemId"])
                    && string.Equals(Convert.ToString(other["Lang"]), Convert.ToString(row["Lang"]), StringComparison.OrdinalIgnoreCase)).ToArray();
                row["TsCreated"] = DateTime.Now;
                if (string.IsNullOrEmpty(Convert.ToString(row["Version"])))
                    row["Version"] = (siblings.Select(other => { int number; return int.TryParse(Convert.ToString(other["Version"]), out number) ? number : 0; })
                        .DefaultIfEmpty(0).Max() + 1).ToString();
                if (row["IsActive"] is DBNull)
                    row["IsActive"] = siblings.Length == 0;
            }
        }
    }
}
