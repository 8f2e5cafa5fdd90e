// Stand-in for the Centaur application server: the news module "ew_news" of 008_EasyWebClientNews
// (the news list, its news items and categories, their detail pages in the EasyWeb project), done
// on the tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Centaur;
using Centaur.Data;
using Centaur.TransportProtocol;
using Zenrilin.Data.Transport;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Tables (data/seed.ew_news.xml): EwNwsCategory and EwNwsNewsItem; the detail pages live in
    /// the project's EwSysItem and EwSysItemVersion. Besides its own actions, the module answers its
    /// part of the generic qx_system calls: the news list's query ew_news:EwNwsNewsItemBrowse (the
    /// news items with their category and user names and whether the caller owns them), and the
    /// saving of the record ew_news:EwNwsNewsItem (a title is required; owner, year and published
    /// flag follow from the data). It must therefore be registered after QxSystemHandler.
    /// </summary>
    public class NewsHandler
    {
        private const string cModule = "ew_news:";
        private const string cBrowseQuery = cModule + "EwNwsNewsItemBrowse";
        private const string cNewsRecord = cModule + "EwNwsNewsItem";
        private const string cNews = "EwNwsNewsItem";
        private const string cCategories = "EwNwsCategory";

        /// <summary>A request refused for its content; the client shows the message.</summary>
        private const int cRetRefused = 400;

        private static readonly string[] _Statuses = { "new", "to_publish", "published", "inactive" };

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "news_item_enable_detail"] = EnableDetail;
            actions[cModule + "news_item_set_status"] = SetStatus;
            RequestContext.Intercept(actions, "qx_system:qx_query_select", BrowseSelect);
            RequestContext.Intercept(actions, "qx_system:qx_query_refresh_row", BrowseRefreshRow);
            RequestContext.Intercept(actions, "qx_system:qx_datarecord_insert", (context, request, previous) => NewsRecordSave(context, request, previous, true));
            RequestContext.Intercept(actions, "qx_system:qx_datarecord_update", (context, request, previous) => NewsRecordSave(context, request, previous, false));
            RequestContext.Intercept(actions, "qx_system:qx_datarecord_delete", NewsRecordDelete);
        }

        #region Actions

        /// <summary>
        /// Params Id: gives the news item its detail page, a news.page project item with the news
        /// item's Id and a first version in its language, under the news.category item of its
        /// category (created with the category's Id and name when missing) in the news partition.
        /// Nothing happens when the page exists already.
        /// </summary>
        private static void EnableDetail(RequestContext context)
        {
            DataRow news = FindNews(context, context.ReadBlock().Params);
            Guid id = (Guid)news["Id"];
            DataTable items = context.Store.Table("EwSysItem");
            if (items.Rows.Find(id) == null)
            {
                if (!(news["EwNwsCategoryId"] is Guid categoryId))
                    throw new ServerException(cRetRefused, "The news item has no category.");
                DataRow category = context.Store.Table(cCategories).Rows.Find(categoryId);
                if (category == null)
                    throw ServerException.NotFound("No news category " + categoryId + ".");

                DataRow partition = items.Select().FirstOrDefault(row => row["ParentId"] is DBNull && Equals(row["ItemType"], "news.partition"))
                    ?? AddItem(items, Guid.NewGuid(), null, "News", "news.partition");
                if (items.Rows.Find(categoryId) == null)
                    AddItem(items, categoryId, (Guid)partition["Id"], UniqueName(items, (Guid)partition["Id"], (string)category["Name"]), "news.category");
                AddItem(items, id, categoryId, UniqueName(items, categoryId, Convert.ToString(news["Title"])), "news.page");

                DataTable versions = context.Store.Table("EwSysItemVersion");
                DataRow version = versions.NewRow();
                version["Id"] = Guid.NewGuid();
                version["EwSysItemId"] = id;
                version["Lang"] = news["Lang"] is string lang && lang.Length > 0 ? lang : "cs";
                version["Version"] = "1.0";
                version["TsCreated"] = DateTime.Now;
                version["IsActive"] = true;
                versions.Rows.Add(version);
            }
            news["ItemId"] = id;
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Params Id, Status (new, to_publish, published, inactive). Publishing needs the category's
        /// publish right, any other change its edit right; a published item records its publisher.
        /// </summary>
        private static void SetStatus(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow news = FindNews(context, request);
            string status = Convert.ToString(request.GetNullable("Status")).Trim().ToLowerInvariant();
            if (!_Statuses.Contains(status))
                throw new ServerException(cRetRefused, "Unknown news status '" + status + "'.");
            string categoryContext = Convert.ToString(news["EwNwsCategoryId"]);
            string perm = status == "published" ? "ew_news:category_publish" : "ew_news:category_edit";
            if (!context.Perms.HasPermInContext(perm, categoryContext))
                throw new ServerException(cRetRefused, "You may not set the status '" + status + "' in this category.");

            news["Status"] = status;
            news["IsPublished"] = status == "published";
            news["SysUserPublish"] = status == "published" ? (object)UserNumber(context.Session.Uid) : DBNull.Value;
            context.WriteBlock(new BlockParamsObjects());
        }

        #endregion

        #region The news list's query

        /// <summary>
        /// qx_query_select of the browse query: its params only_own (the caller's items only) and
        /// Year, then the query conditions as QxSystemHandler reads them.
        /// </summary>
        private static bool BrowseSelect(RequestContext context, BlockParamsObjects request, Action<RequestContext> previous)
        {
            if (!IsObject(request, cBrowseQuery))
                return false;
            QueryConditions conditions = context.ReadConditions();

            DataTable browse = BrowseTable(context);
            IEnumerable<DataRow> rows = browse.Rows.Cast<DataRow>();
            if (request.Params.GetNullable("only_own") is bool onlyOwn && onlyOwn)
                rows = rows.Where(row => (bool)row["IsMy"]);
            object year = request.Params.GetNullable("Year");
            if (year != null && !(year is DBNull))
                rows = rows.Where(row => TableUtils.ValuesEqual(row["Year"], year));
            DataTransportUtils.WriteDataTable(context.Writer, QueryEvaluator.Select(browse, rows.ToList(), conditions, "ItemDate desc;Title"));
            return true;
        }

        /// <summary>qx_query_refresh_row of the browse query (key Id): its row as the query gives it.</summary>
        private static bool BrowseRefreshRow(RequestContext context, BlockParamsObjects request, Action<RequestContext> previous)
        {
            if (!IsObject(request, cBrowseQuery))
                return false;
            DataTable browse = BrowseTable(context);
            DataRow row = TableUtils.FindRows(browse, new[] { "Id" }, request.Params).FirstOrDefault();
            var response = new BlockParamsObjects();
            response.Lines.Add(row != null ? "true" : "false");
            if (row != null)
                response.Params.AssignFrom(TableUtils.RowToParams(row));
            context.WriteBlock(response);
            return true;
        }

        /// <summary>
        /// The news items as the list shows them: the record's fields (SysUserOwner, SysUserPublish
        /// and Tags under the names SysUserOwnerId, SysUserPublishId and KeyWords), the category's
        /// name, the owner's and publisher's names, and IsMy for the caller's own items.
        /// </summary>
        private static DataTable BrowseTable(RequestContext context)
        {
            var table = new DataTable(cNews);
            table.Columns.Add("Id", typeof(Guid));
            table.Columns.Add("ItemId", typeof(Guid));
            table.Columns.Add("EwNwsCategoryId", typeof(Guid));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("SysUserOwnerId", typeof(int));
            table.Columns.Add("TsActiveFrom", typeof(DateTime));
            table.Columns.Add("TsActiveTo", typeof(DateTime));
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("ItemDate", typeof(DateTime));
            table.Columns.Add("Year", typeof(int));
            table.Columns.Add("Lang", typeof(string));
            table.Columns.Add("Priority", typeof(int));
            table.Columns.Add("KeyWords", typeof(string));
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Sufix", typeof(string));
            table.Columns.Add("IsPublished", typeof(bool));
            table.Columns.Add("SysUserPublishId", typeof(int));
            table.Columns.Add("UserData1", typeof(string));
            table.Columns.Add("UserData2", typeof(string));
            table.Columns.Add("ShowLinkToDetail", typeof(bool));
            table.Columns.Add("CategoryName", typeof(string));
            table.Columns.Add("IsMy", typeof(bool));
            table.Columns.Add("UserOwner", typeof(string));
            table.Columns.Add("UserPublish", typeof(string));
            table.PrimaryKey = new[] { table.Columns["Id"] };

            int me = UserNumber(context.Session.Uid);
            Dictionary<int, string> userNames = context.Store.Table("accounts").Rows.Cast<DataRow>()
                .Where(row => string.Equals((string)row["USER_TYPE"], "u", StringComparison.OrdinalIgnoreCase))
                .ToDictionary(row => UserNumber((string)row["UID"]), row => Convert.ToString(row["USER_NAME"]));
            DataTable categories = context.Store.Table(cCategories);
            foreach (DataRow news in context.Store.Table(cNews).Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted))
            {
                DataRow category = news["EwNwsCategoryId"] is Guid categoryId ? categories.Rows.Find(categoryId) : null;
                table.Rows.Add(news["Id"], news["ItemId"], news["EwNwsCategoryId"], news["Title"], news["SysUserOwner"],
                    news["TsActiveFrom"], news["TsActiveTo"], news["Status"], news["ItemDate"], news["Year"], news["Lang"],
                    news["Priority"], news["Tags"], news["Text"], news["Sufix"], news["IsPublished"], news["SysUserPublish"],
                    news["UserData1"], news["UserData2"], news["ShowLinkToDetail"],
                    category == null ? null : category["Name"],
                    news["SysUserOwner"] is int owner && owner == me,
                    UserName(userNames, news["SysUserOwner"]), UserName(userNames, news["SysUserPublish"]));
            }
            return table;
        }

        #endregion

        #region The news record

        /// <summary>
        /// qx_datarecord_insert/update of ew_news:EwNwsNewsItem (its title is required by the record
        /// rules, data/seed.qx_records.xml): a new item belongs to the caller and starts as "new";
        /// the year follows the item's date and the published flag its status. The record is then
        /// saved as every record is.
        /// </summary>
        private static bool NewsRecordSave(RequestContext context, BlockParamsObjects request, Action<RequestContext> previous, bool insert)
        {
            Params envelope = request.Params;
            if (!string.Equals(Convert.ToString(envelope.GetNullable("RecordIdentifier")), cNewsRecord, StringComparison.OrdinalIgnoreCase))
                return false;
            Params data = envelope.GetNullable("Data") as Params ?? new Params();
            if (insert)
            {
                if (data.GetNullable("SysUserOwner") == null || data.GetNullable("SysUserOwner") is DBNull)
                    data["SysUserOwner"] = UserNumber(context.Session.Uid);
                if (string.IsNullOrEmpty(Convert.ToString(data.GetNullable("Status"))))
                    data["Status"] = "new";
            }
            data["Year"] = data.GetNullable("ItemDate") is DateTime date ? (object)date.Year : DBNull.Value;
            data["IsPublished"] = string.Equals(Convert.ToString(data.GetNullable("Status")), "published", StringComparison.OrdinalIgnoreCase);
            envelope["Data"] = data;
            RunWith(context, request, previous);
            return true;
        }

        /// <summary>qx_datarecord_delete of ew_news:EwNwsNewsItem: the item's detail page goes with it.</summary>
        private static bool NewsRecordDelete(RequestContext context, BlockParamsObjects request, Action<RequestContext> previous)
        {
            if (!string.Equals(Convert.ToString(request.Params.GetNullable("RecordIdentifier")), cNewsRecord, StringComparison.OrdinalIgnoreCase))
                return false;
            Params data = request.Params.GetNullable("Data") as Params ?? new Params();
            DataRow[] news = TableUtils.FindRows(context.Store.Table(cNews), new[] { "Id" }, data);
            RunWith(context, request, previous);
            foreach (Guid id in news.Select(row => (Guid)row["Id", DataRowVersion.Original]))
            {
                DataRow page = context.Store.Table("EwSysItem").Rows.Find(id);
                if (page != null)
                    DeleteItem(context, page);
            }
            return true;
        }

        #endregion

        #region Helpers

        /// <summary>Runs the handler before on the (changed) request block; its answer is this request's.</summary>
        private static void RunWith(RequestContext context, BlockParamsObjects request, Action<RequestContext> previous)
        {
            var stream = new MemoryStream();
            var writer = new TransportWriter(stream, Encoding.UTF8);
            request.Serialize(writer);
            writer.Flush();
            var inner = new RequestContext(context.Session, context.Store, stream.ToArray());
            previous(inner);
            context.Writer.Write(inner.GetOutput());
        }

        private static bool IsObject(BlockParamsObjects request, string identifier)
        {
            return request.Lines.Count > 0 && string.Equals(request.Lines[0], identifier, StringComparison.OrdinalIgnoreCase);
        }

        private static DataRow FindNews(RequestContext context, Params request)
        {
            object id = request.GetNullable("Id");
            DataRow news = id is Guid guid ? context.Store.Table(cNews).Rows.Find(guid) : null;
            if (news == null)
                throw ServerException.NotFound("No news item " + id + ".");
            return news;
        }

        /// <summary>The user's number, the 1 of "u:1:main".</summary>
        private static int UserNumber(string uid)
        {
            return new UID_Identifier(uid).IntUserId;
        }

        private static string UserName(Dictionary<int, string> userNames, object userNumber)
        {
            string name;
            return userNumber is int number && userNames.TryGetValue(number, out name) ? name : null;
        }

        private static DataRow AddItem(DataTable items, Guid id, Guid? parent, string name, string itemType)
        {
            DataRow row = items.NewRow();
            row["Id"] = id;
            row["ParentId"] = parent.HasValue ? (object)parent.Value : DBNull.Value;
            row["Name"] = name;
            row["ItemType"] = itemType;
            row["Created"] = DateTime.Now;
            items.Rows.Add(row);
            return row;
        }

        /// <summary>The name, or with " (2)", " (3)"… when a sibling has it already.</summary>
        private static string UniqueName(DataTable items, Guid parent, string name)
        {
            name = string.IsNullOrWhiteSpace(name) ? "News" : name.Trim();
            string[] used = items.Select().Where(row => row["ParentId"].Equals(parent)).Select(row => (string)row["Name"]).ToArray();
            string result = name;
            for (int i = 2; used.Contains(result, StringComparer.CurrentCultureIgnoreCase); i++)
                result = name + " (" + i + ")";
            return result;
        }

        private static void DeleteItem(RequestContext context, DataRow item)
        {
            Guid id = (Guid)item["Id"];
            foreach (DataRow child in context.Store.Table("EwSysItem").Select().Where(row => row["ParentId"].Equals(id)).ToArray())
                DeleteItem(context, child);
            foreach (DataRow version in context.Store.Table("EwSysItemVersion").Select().Where(v => v["EwSysItemId"].Equals(id)))
                version.Delete();
            item.Delete();
        }

        #endregion
    }
}
