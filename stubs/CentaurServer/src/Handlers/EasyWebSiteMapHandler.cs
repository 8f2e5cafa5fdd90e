// Stand-in for the Centaur application server: module "ew_sitemap", the site map that
// 009_EasyWebClientSiteMap's browser shows and edits (moving entries, the active flag, deleting),
// done on the EwSmpSiteMap table. The tree is read through the named query EwSmpSiteMapLoad and an
// entry is edited through the data record EwSmpSiteMap (qx_system, rows of qx_queries/qx_records).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Table: EwSmpSiteMap (Id, ParentId: empty for the root of a language's tree, Lang, Title,
    /// Url, EwSysItemId, Priority, Enabled, …). Each language has its own tree with one root.
    /// </summary>
    public class EasyWebSiteMapHandler
    {
        private const string cModule = "ew_sitemap:";
        private const string cTable = "EwSmpSiteMap";

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "sitemap_items_move"] = ItemsMove;
            actions[cModule + "sitemap_set_active_flag"] = SetActiveFlag;
            actions[cModule + "sitemap_delete"] = Delete;
            // A new entry (data record EwSmpSiteMap, done by qx_system) starts shown, first among
            // its siblings: the table's columns get those defaults before the record is made.
            foreach (string operation in new[] { "qx_system:qx_datarecord_init_new", "qx_system:qx_datarecord_insert" })
            {
                Action<RequestContext> recordOperation;
                if (actions.TryGetValue(operation, out recordOperation))
                    actions[operation] = context => { SetNewEntryDefaults(context.Store); recordOperation(context); };
            }
        }

        private static void SetNewEntryDefaults(DataStore store)
        {
            DataTable table = store.Data.Tables[cTable];
            if (table == null)
                return;
            table.Columns["Enabled"].DefaultValue = true;
            table.Columns["Priority"].DefaultValue = 0;
        }

        /// <summary>
        /// Params Parent (Guid), Items (the Guids of the entries to move). Each entry becomes a
        /// child of Parent, with its subtree; refused when an entry is the root, belongs to another
        /// language's tree, or when Parent lies in the subtree of a moved entry.
        /// </summary>
        private static void ItemsMove(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataTable table = context.Store.Table(cTable);
            DataRow parent = FindEntry(table, request["Parent"]);
            foreach (object item in ToList(request.GetNullable("Items")))
            {
                DataRow row = FindEntry(table, item);
                if (row["ParentId"] is DBNull)
                    throw new ServerException(ApplicationService.RetInternalError, "The root of the site map can't be moved.");
                if (!string.Equals(Convert.ToString(row["Lang"]), Convert.ToString(parent["Lang"]), StringComparison.OrdinalIgnoreCase))
                    throw new ServerException(ApplicationService.RetInternalError, "'" + row["Title"] + "' belongs to the site map of another language.");
                for (DataRow ancestor = parent; ancestor != null; ancestor = ParentOf(table, ancestor))
                {
                    if (Equals(ancestor["Id"], row["Id"]))
                        throw new ServerException(ApplicationService.RetInternalError, "'" + row["Title"] + "' can't be moved under itself.");
                }
                row["ParentId"] = parent["Id"];
            }
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params Id, Enabled (Bool): shows or hides the entry in the site map.</summary>
        private static void SetActiveFlag(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow row = FindEntry(context.Store.Table(cTable), request["Id"]);
            row["Enabled"] = Convert.ToBoolean(request["Enabled"]);
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params Id: removes the entry; refused while it has sub-entries.</summary>
        private static void Delete(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataTable table = context.Store.Table(cTable);
            DataRow row = FindEntry(table, request["Id"]);
            if (table.Rows.Cast<DataRow>().Any(child => child.RowState != DataRowState.Deleted && Equals(child["ParentId"], row["Id"])))
                throw new ServerException(ApplicationService.RetInternalError, "'" + row["Title"] + "' has sub-entries; delete or move them first.");
            row.Delete();
            context.WriteBlock(new BlockParamsObjects());
        }

        private static DataRow FindEntry(DataTable table, object id)
        {
            DataRow row = id == null || id is DBNull ? null : table.Rows.Find(TableUtils.ToColumnValue(table.Columns["Id"], id));
            if (row == null)
                throw ServerException.NotFound("No site map entry " + id + ".");
            return row;
        }

        private static DataRow ParentOf(DataTable table, DataRow row)
        {
            return row["ParentId"] is DBNull ? null : table.Rows.Find(row["ParentId"]);
        }

        /// <summary>A list of Guids as the client sends it (a Guid[] object), or a single value.</summary>
        private static IEnumerable<object> ToList(object value)
        {
            if (value == null || value is DBNull)
                return Enumerable.Empty<object>();
            if (value is IEnumerable list && !(value is string))
                return list.Cast<object>();
            return new[] { value };
        }
    }
}
