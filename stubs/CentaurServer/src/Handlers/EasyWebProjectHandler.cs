// Stand-in for the Centaur application server: the project calls of the EasyWeb module "ew_system"
// (the item tree, the item versions and the project's data files that 005_EasyWebClient's Project
// reads and writes).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;
using EasyWeb.Interfaces;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Tables: EwSysItem (Id, ParentId, Name, ItemType, Created, Modified, EwSysSectionId, Lang),
    /// EwSysItemVersion (Id, EwSysItemId, Lang, Version, TsCreated, TsModified, IsActive, Note, CloneFrom: the version a clone was made from),
    /// EwSysSection (Id, SectionIdentifier, Description), ew_object_types (the item types the server knows, with their InterfaceTypes "a;b") and ew_project_files
    /// (DataName, Mime, Data: the project's data files; "properties" is the project's main XML).
    /// </summary>
    public class EasyWebProjectHandler
    {
        private const string cModule = "ew_system:";

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            // An item version that qx_system's record insert adds naming CloneFrom (the version
            // list's Clone) gets the content of that version.
            Action<RequestContext> recordInsert = actions["qx_system:qx_datarecord_insert"];
            actions["qx_system:qx_datarecord_insert"] = context =>
            {
                recordInsert(context);
                foreach (DataRow version in context.Store.Table("EwSysItemVersion").Select("CloneFrom IS NOT NULL", null, DataViewRowState.Added))
                    CloneContent(context, version);
            };
            actions[cModule + "project_get_info"] = GetInfo;
            actions[cModule + "project_list_items"] = ListItems;
            actions[cModule + "project_list_items_to_link"] = ListItemsToLink;
            actions[cModule + "get_ew_link_user_info_array"] = LinkUserInfoArray;
            // The item pickers' query is answered here (ItemSelect); the other queries go on to qx_system.
            RequestContext.Intercept(actions, "qx_system:qx_query_select", ItemSelect);
            actions[cModule + "project_item_path"] = ItemPath;
            actions[cModule + "project_item_path_array"] = ItemPathArray;
            actions[cModule + "project_item_create"] = ItemCreate;
            actions[cModule + "project_item_clone"] = ItemClone;
            actions[cModule + "project_item_delete"] = ItemDelete;
            actions[cModule + "project_item_rename"] = ItemRename;
            actions[cModule + "project_item_change_guid"] = ItemChangeGuid;
            actions[cModule + "project_item_can_use_name"] = ItemCanUseName;
            actions[cModule + "project_item_set_folder_properties"] = ItemSetFolderProperties;
            actions[cModule + "project_item_info"] = ItemInfo;
            actions[cModule + "project_item_get_version_list"] = VersionList;
            actions[cModule + "project_item_version_get_info"] = VersionInfo;
            actions[cModule + "project_item_version_delete"] = VersionDelete;
            actions[cModule + "project_item_version_set_active_flag"] = VersionSetActiveFlag;
            actions[cModule + "project_info_download"] = InfoDownload;
            actions[cModule + "project_info_upload"] = InfoUpload;
            actions[cModule + "ew_components_load_types"] = ComponentTypes;
            actions[cModule + "url_maps_set_item_url"] = UrlMapsSetItemUrl;
        }

        /// <summary>
        /// Params ObjectIdentifier, Lang, UrlPath: the address of the object in the language (an
        /// empty path removes it). Answer: ExistsAlready when another object has the path; then
        /// nothing is changed.
        /// </summary>
        private static void UrlMapsSetItemUrl(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            string objectIdentifier = Convert.ToString(request["ObjectIdentifier"]);
            string lang = Convert.ToString(request.GetNullable("Lang"));
            string urlPath = Convert.ToString(request.GetNullable("UrlPath")).Trim();
            DataTable maps = context.Store.Table("EwSysUrlMap");
            bool existsAlready = urlPath.Length > 0 && maps.Select().Any(row => string.Equals((string)row["UrlPath"], urlPath, StringComparison.OrdinalIgnoreCase)
                && !string.Equals((string)row["ObjectIdentifier"], objectIdentifier, StringComparison.OrdinalIgnoreCase));
            if (!existsAlready)
            {
                DataRow row = maps.Select().FirstOrDefault(r => string.Equals((string)r["ObjectIdentifier"], objectIdentifier, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(Convert.ToString(r["Lang"]), lang, StringComparison.OrdinalIgnoreCase));
                if (urlPath.Length == 0)
                    row?.Delete();
                else if (row == null)
                    maps.Rows.Add(Guid.NewGuid(), objectIdentifier, lang, urlPath);
                else
                    row["UrlPath"] = urlPath;
            }
            var response = new BlockParamsObjects();
            response.Params.Add("ExistsAlready", DataType.Bool, existsAlready);
            context.WriteBlock(response);
        }

        /// <summary>
        /// Answer: ComponentTypes, the page component types (ComponentType, EditorClass — the client
        /// class that edits them, "Type, Assembly" —, Name, BaseName, Description, Category).
        /// </summary>
        private static void ComponentTypes(RequestContext context)
        {
            context.ReadBlock();
            DataTable types = context.Store.Table("ew_component_types").Copy();
            types.TableName = "ComponentTypes";
            var response = new BlockParamsObjects();
            response.Params.Add("ComponentTypes", DataType.Object, types);
            context.WriteBlock(response);
        }

        /// <summary>Answer: data (DataSet with "object_types") and properties (the main XML) when stored.</summary>
        private static void GetInfo(RequestContext context)
        {
            context.ReadBlock();
            DataTable types = context.Store.Table("ew_object_types").Copy();
            types.TableName = "object_types";
            var data = new DataSet("data");
            data.Tables.Add(types);
            var response = new BlockParamsObjects();
            response.Params["data"] = data;
            DataRow properties = FindFile(context, "properties");
            if (properties != null)
                response.Params.Add("properties", DataType.Blob, properties["Data"]);
            context.WriteBlock(response);
        }

        /// <summary>Params Parent (null = top level). Answer: data, a DataSet with the table "items" of its children by name.</summary>
        private static void ListItems(RequestContext context)
        {
            Guid? parent = context.ReadBlock().Params.GetNullable<Guid>("Parent");
            var data = new DataSet("data");
            data.Tables.Add(ItemsTable(context, Children(context, parent).OrderBy(r => (string)r["Name"], StringComparer.CurrentCultureIgnoreCase)));
            var response = new BlockParamsObjects();
            response.Params["data"] = data;
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params InterfaceType. Answer: Data, a DataSet with the table "items" of the project's items
        /// whose item type has that interface type, by name.
        /// </summary>
        private static void ListItemsToLink(RequestContext context)
        {
            string interfaceType = Convert.ToString(context.ReadBlock().Params["InterfaceType"]);
            var data = new DataSet("data");
            data.Tables.Add(ItemsTable(context, Below(context, null)
                .Where(row => InterfaceTypes(context, (string)row["ItemType"]).Contains(interfaceType, StringComparer.OrdinalIgnoreCase))
                .OrderBy(r => (string)r["Name"], StringComparer.CurrentCultureIgnoreCase)));
            var response = new BlockParamsObjects();
            response.Params["Data"] = data;
            context.WriteBlock(response);
        }

        /// <summary>
        /// The query ew_system:EwSysItemSelect of the item pickers, read as qx_system reads a query
        /// (the block, then the optional conditions). Params Root (null = the whole project): the
        /// items below it, each with its ParentId and the InterfaceTypes of its item type. ItemType
        /// names the types the picker enables, which the client matches against ItemType and
        /// InterfaceTypes itself (the other items show greyed), so it leaves out no item. Any
        /// other query goes to the handler before.
        /// </summary>
        private static bool ItemSelect(RequestContext context, BlockParamsObjects request, Action<RequestContext> previous)
        {
            if (request.Lines.Count == 0 || !string.Equals(request.Lines[0], cModule + "EwSysItemSelect", StringComparison.OrdinalIgnoreCase))
                return false;
            QueryConditions conditions = context.ReadConditions();
            DataTable items = ItemsTable(context, Below(context, request.Params.GetNullable<Guid>("Root")));
            DataTransportUtils.WriteDataTable(context.Writer, QueryEvaluator.Select(items, items.Rows.Cast<DataRow>(), conditions, "Name"));
            return true;
        }

        /// <summary>
        /// Params EwLinkArray (the links of a menu). Answer: Data, for each link the EwLinkUserInfo of
        /// the item an ew link names (its type and path as the description); null for any other link
        /// and for an item that does not exist, which the client shows as the link itself.
        /// </summary>
        private static void LinkUserInfoArray(RequestContext context)
        {
            var links = (string[])context.ReadBlock().Params["EwLinkArray"];
            var response = new BlockParamsObjects();
            response.Params.Add("Data", DataType.Object, links.Select(link => LinkUserInfo(context, link)).ToArray());
            context.WriteBlock(response);
        }

        private static EwLinkUserInfo LinkUserInfo(RequestContext context, string link)
        {
            EwUrlIdentifier identifier = EwUrlUtils.GetEwIdentifier(link);
            DataRow item = identifier != null && identifier.Type == EwUrlIdentifierType.Item ? context.Store.Table("EwSysItem").Rows.Find(identifier.Guid) : null;
            if (item == null)
                return null;
            DataRow type = context.Store.Table("ew_object_types").Rows.Find(item["ItemType"]);
            return new EwLinkUserInfo { EwLink = link, EwLinkDesc = (type != null ? type["Description"] : item["ItemType"]) + ": " + PathInfo(context, identifier.Guid).Path };
        }

        private static void ItemPath(RequestContext context)
        {
            Guid item = (Guid)context.ReadBlock().Params["GuidItem"];
            var response = new BlockParamsObjects();
            response.Params.Add("PathInfo", DataType.Object, PathInfo(context, item));
            context.WriteBlock(response);
        }

        private static void ItemPathArray(RequestContext context)
        {
            var items = (Guid[])context.ReadBlock().Params["GuidItemArray"];
            var response = new BlockParamsObjects();
            response.Params.Add("Data", DataType.Object, items.Select(item => PathInfo(context, item)).ToArray());
            context.WriteBlock(response);
        }

        /// <summary>Params Parent, Name, ItemType. Answer: GuidItem of the new item.</summary>
        private static void ItemCreate(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            Guid? parent = request.GetNullable<Guid>("Parent");
            string name = Convert.ToString(request["Name"]);
            string itemType = Convert.ToString(request["ItemType"]);
            if (context.Store.Table("ew_object_types").Rows.Find(itemType) == null)
                throw new ServerException(ApplicationService.RetInternalError, "Unknown item type '" + itemType + "'.");
            CheckName(context, parent, name, null);
            Guid id = Guid.NewGuid();
            AddItem(context, id, parent, name, itemType, null);
            var response = new BlockParamsObjects();
            response.Params.Add("GuidItem", DataType.Guid, id);
            context.WriteBlock(response);
        }

        /// <summary>Params GuidParent, GuidItem, NewName. The item is copied with its versions and their content (not its sub-items). Answer: NewItemGuid.</summary>
        private static void ItemClone(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            Guid parent = (Guid)request["GuidParent"];
            DataRow source = FindItem(context, (Guid)request["GuidItem"]);
            string name = Convert.ToString(request["NewName"]);
            Guid? newParent = parent == Guid.Empty ? (Guid?)null : parent;
            CheckName(context, newParent, name, null);
            Guid id = Guid.NewGuid();
            AddItem(context, id, newParent, name, (string)source["ItemType"], source);
            DataTable versions = context.Store.Table("EwSysItemVersion");
            foreach (DataRow version in versions.Select().Where(v => v["EwSysItemId"].Equals(source["Id"])))
            {
                DataRow copy = versions.NewRow();
                copy.ItemArray = version.ItemArray;
                copy["Id"] = Guid.NewGuid();
                copy["EwSysItemId"] = id;
                copy["CloneFrom"] = version["Id"];
                versions.Rows.Add(copy);
                CloneContent(context, copy);
            }
            var response = new BlockParamsObjects();
            response.Params.Add("NewItemGuid", DataType.Guid, id);
            context.WriteBlock(response);
        }

        /// <summary>Params GuidItem. The item goes with its sub-items and their versions.</summary>
        private static void ItemDelete(RequestContext context)
        {
            DataRow item = FindItem(context, (Guid)context.ReadBlock().Params["GuidItem"]);
            DeleteItem(context, item);
            context.WriteBlock(new BlockParamsObjects());
        }

        private static void ItemRename(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow item = FindItem(context, (Guid)request["GuidItem"]);
            string name = Convert.ToString(request["Name"]);
            CheckName(context, item["ParentId"] as Guid?, name, (Guid)item["Id"]);
            item["Name"] = name;
            item["Modified"] = DateTime.Now;
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params GuidItem, GuidItemNew: the item, its children and its versions take the new Guid.</summary>
        private static void ItemChangeGuid(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow item = FindItem(context, (Guid)request["GuidItem"]);
            Guid newId = (Guid)request["GuidItemNew"];
            if (context.Store.Table("EwSysItem").Rows.Find(newId) != null)
                throw new ServerException(ApplicationService.RetInternalError, "An item with the Guid " + newId + " exists already.");
            Guid oldId = (Guid)item["Id"];
            item["Id"] = newId;
            foreach (DataRow child in Children(context, oldId).ToArray())
                child["ParentId"] = newId;
            foreach (DataRow version in context.Store.Table("EwSysItemVersion").Select().Where(v => v["EwSysItemId"].Equals(oldId)))
                version["EwSysItemId"] = newId;
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params GuidItemParent (Guid.Empty = top level), GuidItemCurrent, Name. Answer: result, whether create and rename take the name.</summary>
        private static void ItemCanUseName(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            Guid parent = (Guid)request["GuidItemParent"];
            bool result = NameRefusal(context, parent == Guid.Empty ? (Guid?)null : parent, Convert.ToString(request["Name"]), request.GetNullable<Guid>("GuidItemCurrent")) == null;
            var response = new BlockParamsObjects();
            response.Params.Add("result", DataType.Bool, result);
            context.WriteBlock(response);
        }

        private static void ItemSetFolderProperties(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow item = FindItem(context, (Guid)request["GuidItem"]);
            Guid? section = request.GetNullable<Guid>("GuidSection");
            item["EwSysSectionId"] = section.HasValue ? (object)section.Value : DBNull.Value;
            item["Lang"] = Convert.ToString(request.GetNullable("Lang"));
            item["Modified"] = DateTime.Now;
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params GuidItem. Answer: Result, and for an item that exists its fields.</summary>
        private static void ItemInfo(RequestContext context)
        {
            DataRow item = context.Store.Table("EwSysItem").Rows.Find((Guid)context.ReadBlock().Params["GuidItem"]);
            var response = new BlockParamsObjects();
            response.Params.Add("Result", DataType.Bool, item != null);
            if (item != null)
            {
                response.Params.Add("GuidItem", DataType.Guid, item["Id"]);
                response.Params.Add("Name", DataType.String, item["Name"]);
                response.Params.Add("ItemType", DataType.String, item["ItemType"]);
                response.Params.Add("GuidParent", DataType.Guid, item["ParentId"] is Guid parent ? (object)parent : null);
            }
            context.WriteBlock(response);
        }

        private static void VersionList(RequestContext context)
        {
            Guid item = (Guid)context.ReadBlock().Params["GuidItem"];
            Guid[] versions = context.Store.Table("EwSysItemVersion").Select().Where(v => v["EwSysItemId"].Equals(item))
                .OrderBy(v => (DateTime)v["TsCreated"]).Select(v => (Guid)v["Id"]).ToArray();
            var response = new BlockParamsObjects();
            response.Params.Add("Result", DataType.Object, versions);
            context.WriteBlock(response);
        }

        private static void VersionInfo(RequestContext context)
        {
            DataRow version = FindVersion(context, (Guid)context.ReadBlock().Params["GuidVersion"]);
            var response = new BlockParamsObjects();
            response.Params.Add("GuidItem", DataType.Guid, version["EwSysItemId"]);
            response.Params.Add("Lang", DataType.String, version["Lang"]);
            response.Params.Add("Version", DataType.String, version["Version"]);
            response.Params.Add("Created", DataType.DateTime, version["TsCreated"]);
            response.Params.Add("Modified", DataType.DateTime, version["TsModified"] is DateTime modified ? (object)modified : null);
            response.Params.Add("IsActive", DataType.Bool, version["IsActive"]);
            response.Params.Add("Note", DataType.String, version["Note"]);
            context.WriteBlock(response);
        }

        private static void VersionDelete(RequestContext context)
        {
            FindVersion(context, (Guid)context.ReadBlock().Params["GuidVersion"]).Delete();
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params GuidVersion, ActiveFlag. One version per item and language is active.</summary>
        private static void VersionSetActiveFlag(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow version = FindVersion(context, (Guid)request["GuidVersion"]);
            bool active = (bool)request["ActiveFlag"];
            if (active)
            {
                foreach (DataRow other in context.Store.Table("EwSysItemVersion").Select()
                    .Where(v => v["EwSysItemId"].Equals(version["EwSysItemId"]) && Equals(v["Lang"], version["Lang"])))
                    other["IsActive"] = false;
            }
            version["IsActive"] = active;
            version["TsModified"] = DateTime.Now;
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params DataNames. Answer: DataFiles, the stored files of those names.</summary>
        private static void InfoDownload(RequestContext context)
        {
            var names = (string[])context.ReadBlock().Params["DataNames"];
            NamedDataFile[] files = names.Select(name => FindFile(context, name)).Where(row => row != null)
                .Select(row => new NamedDataFile((string)row["DataName"], (byte[])row["Data"], Convert.ToString(row["Mime"]))).ToArray();
            var response = new BlockParamsObjects();
            response.Params.Add("DataFiles", DataType.Object, files);
            context.WriteBlock(response);
        }

        /// <summary>Params DataFiles: each file replaces the stored file of its name.</summary>
        private static void InfoUpload(RequestContext context)
        {
            var files = (NamedDataFile[])context.ReadBlock().Params["DataFiles"];
            DataTable table = context.Store.Table("ew_project_files");
            foreach (NamedDataFile file in files)
            {
                DataRow row = table.Rows.Find(file.DataName) ?? table.Rows.Add(file.DataName);
                row["Mime"] = file.Mime;
                row["Data"] = file.RawData;
            }
            context.WriteBlock(new BlockParamsObjects());
        }

        private static IEnumerable<DataRow> Children(RequestContext context, Guid? parent)
        {
            return context.Store.Table("EwSysItem").Select()
                .Where(row => parent.HasValue ? row["ParentId"].Equals(parent.Value) : row["ParentId"] == DBNull.Value);
        }

        /// <summary>The items below the parent (the whole project when null), each after its parent.</summary>
        private static IEnumerable<DataRow> Below(RequestContext context, Guid? parent)
        {
            foreach (DataRow child in Children(context, parent).ToArray())
            {
                yield return child;
                foreach (DataRow row in Below(context, (Guid)child["Id"]))
                    yield return row;
            }
        }

        /// <summary>
        /// The table "items" of the rows: Id, ParentId, ItemType, Name, Created, Modified,
        /// SubItemsCount, EwSysSectionId, SectionIdentifier, Lang, InterfaceTypes (string[]).
        /// </summary>
        private static DataTable ItemsTable(RequestContext context, IEnumerable<DataRow> rows)
        {
            var items = new DataTable("items");
            items.Columns.Add("Id", typeof(Guid));
            items.Columns.Add("ParentId", typeof(Guid));
            items.Columns.Add("ItemType", typeof(string));
            items.Columns.Add("Name", typeof(string));
            items.Columns.Add("Created", typeof(DateTime));
            items.Columns.Add("Modified", typeof(DateTime));
            items.Columns.Add("SubItemsCount", typeof(int));
            items.Columns.Add("EwSysSectionId", typeof(Guid));
            items.Columns.Add("SectionIdentifier", typeof(string));
            items.Columns.Add("Lang", typeof(string));
            items.Columns.Add("InterfaceTypes", typeof(string[]));
            foreach (DataRow row in rows)
            {
                DataRow section = row["EwSysSectionId"] is Guid sectionId ? context.Store.Table("EwSysSection").Rows.Find(sectionId) : null;
                items.Rows.Add(row["Id"], row["ParentId"], row["ItemType"], row["Name"], row["Created"], row["Modified"],
                    Children(context, (Guid)row["Id"]).Count(), row["EwSysSectionId"],
                    section == null ? null : section["SectionIdentifier"], row["Lang"], InterfaceTypes(context, (string)row["ItemType"]));
            }
            return items;
        }

        /// <summary>The interface types of the item type (ew_object_types, "a;b"); none for an unknown type.</summary>
        private static string[] InterfaceTypes(RequestContext context, string itemType)
        {
            DataRow type = context.Store.Table("ew_object_types").Rows.Find(itemType);
            return Convert.ToString(type != null && type.Table.Columns.Contains("InterfaceTypes") ? type["InterfaceTypes"] : null)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static bool NameFree(RequestContext context, Guid? parent, string name, Guid? current)
        {
            return !Children(context, parent).Any(row => string.Equals((string)row["Name"], name, StringComparison.CurrentCultureIgnoreCase)
                && !row["Id"].Equals(current));
        }

        /// <summary>Why an item under parent can't have the name (null when it can): the rule of create, clone, rename and the name check.</summary>
        private static string NameRefusal(RequestContext context, Guid? parent, string name, Guid? current)
        {
            if (string.IsNullOrWhiteSpace(name))
                return "The item name is empty.";
            return NameFree(context, parent, name, current) ? null : "The name '" + name + "' is used already.";
        }

        private static void CheckName(RequestContext context, Guid? parent, string name, Guid? current)
        {
            string refusal = NameRefusal(context, parent, name, current);
            if (refusal != null)
                throw new ServerException(ApplicationService.RetInternalError, refusal);
        }

        /// <summary>The version made as a clone gets the content (data files) of the version its CloneFrom names.</summary>
        private static void CloneContent(RequestContext context, DataRow version)
        {
            EasyWebObjectsHandler.CopyData(context.Store, EwObjectIdentifier.GetEwVersionObjectIdentifier((Guid)version["CloneFrom"]),
                EwObjectIdentifier.GetEwVersionObjectIdentifier((Guid)version["Id"]));
        }

        private static void AddItem(RequestContext context, Guid id, Guid? parent, string name, string itemType, DataRow source)
        {
            DataTable table = context.Store.Table("EwSysItem");
            DataRow row = table.NewRow();
            if (source != null)
                row.ItemArray = source.ItemArray;
            row["Id"] = id;
            row["ParentId"] = parent.HasValue ? (object)parent.Value : DBNull.Value;
            row["Name"] = name;
            row["ItemType"] = itemType;
            row["Created"] = DateTime.Now;
            row["Modified"] = DBNull.Value;
            table.Rows.Add(row);
        }

        private static void DeleteItem(RequestContext context, DataRow item)
        {
            Guid id = (Guid)item["Id"];
            foreach (DataRow child in Children(context, id).ToArray())
                DeleteItem(context, child);
            foreach (DataRow version in context.Store.Table("EwSysItemVersion").Select().Where(v => v["EwSysItemId"].Equals(id)))
                version.Delete();
            item.Delete();
        }

        private static EwItemPathInfo PathInfo(RequestContext context, Guid item)
        {
            var rows = new List<DataRow>();
            for (DataRow row = FindItem(context, item); row != null; row = row["ParentId"] is Guid parent ? FindItem(context, parent) : null)
                rows.Insert(0, row);
            return new EwItemPathInfo
            {
                Path = "/" + string.Join("/", rows.Select(r => (string)r["Name"])),
                NamePath = rows.Select(r => (string)r["Name"]).ToArray(),
                GuidPath = rows.Select(r => (Guid)r["Id"]).ToArray(),
                SectionPath = rows.Select(r => r["EwSysSectionId"] as Guid?).ToArray()
            };
        }

        private static DataRow FindItem(RequestContext context, Guid id)
        {
            DataRow row = context.Store.Table("EwSysItem").Rows.Find(id);
            if (row == null)
                throw ServerException.NotFound("No project item " + id + ".");
            return row;
        }

        private static DataRow FindVersion(RequestContext context, Guid id)
        {
            DataRow row = context.Store.Table("EwSysItemVersion").Rows.Find(id);
            if (row == null)
                throw ServerException.NotFound("No item version " + id + ".");
            return row;
        }

        private static DataRow FindFile(RequestContext context, string name)
        {
            return context.Store.Table("ew_project_files").Rows.Find(name);
        }
    }
}
