// Stand-in for the Centaur application server: the EasyWeb object calls of 005_EasyWebClient's
// EwObjectsManager (ew_objects:*: existence, web address, object functions, the named data files of
// an object with the fragments sent ahead of an upload, test uploads), its custom user actions
// (ew_objects_custom_user_actions:*, the script "ew_system:CustomUserAction") and the object
// relations of EwObjectsRelationHelper (sys_object_relation_*), all of the module "ew_system".
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;
using EasyWeb.Interfaces;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// An object is named by its EwObjectIdentifier text "prefix:id": "ewi:&lt;guid&gt;" an item of
    /// the project (EwSysItem), "ewv:&lt;guid&gt;" an item version (EwSysItemVersion), "img:&lt;guid&gt;"
    /// an image (EwSysImage, see Services/ImagesService); an object of another prefix belongs to
    /// another module, which keeps it: it is taken to exist, and check_existence finds it by its
    /// data files.
    /// Tables: EwSysObjectData (ObjectIdentifier, DataName, Mime, Data, Modified: the named data
    /// files of each object); ew_custom_user_actions (one row per action, with the attributes that
    /// load_actions lists); ew_custom_user_action_runs (Id, ActionIdentifier, ObjectIdentifiers,
    /// JsonData, UserUid, Ts: the runs of the actions); EwSysObjectRelation (Id, ParentObjectId,
    /// ItemObjectId, RelationTypeIdentifier, Tags, Note, Position).
    /// The fragments sent ahead of an upload are files under "ew_objects/fragments/&lt;session&gt;" of
    /// the files folder until the upload takes them; the changes made are logged to
    /// "web/log/easyweb.log" there (the log FilesService lists).
    /// </summary>
    public class EasyWebObjectsHandler
    {
        private const string cModule = "ew_system:";
        private const string cItemPrefix = "ewi";
        private const string cVersionPrefix = "ewv";
        private const string cImagePrefix = "img";

        /// <summary>The tags a style class without a tag of its own (".note") offers itself for.</summary>
        private static readonly string[] _StyleDefaultTags = { "p", "div", "span", "a", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "li", "table", "tr", "td", "th", "img" };

        private readonly string _FragmentsPath;
        private readonly string _LogFile;
        private Action<RequestContext> _NextScriptExecute;

        public EasyWebObjectsHandler(string filesPath)
        {
            _FragmentsPath = Path.Combine(Path.GetFullPath(filesPath), "ew_objects", "fragments");
            _LogFile = Path.Combine(Path.GetFullPath(filesPath), "web", "log", "easyweb.log");
        }

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "ew_objects:check_existence"] = CheckExistence;
            actions[cModule + "ew_objects:get_url"] = GetUrl;
            actions[cModule + "ew_objects:function"] = ExecuteFunction;
            actions[cModule + "ew_objects:upload_perms_check"] = UploadPermsCheck;
            actions[cModule + "ew_objects:upload"] = Upload;
            actions[cModule + "ew_objects:upload_test"] = UploadTest;
            actions[cModule + "ew_objects:download"] = Download;
            actions[cModule + "ew_objects:data_exists"] = DataExists;
            actions[cModule + "ew_objects:clone_data_files"] = CloneDataFiles;
            actions[cModule + "ew_objects:delete_data_files"] = DeleteDataFiles;
            actions[cModule + "ew_objects:preupload_fragment"] = PreuploadFragment;
            actions[cModule + "ew_objects:preupload_fragment_clear"] = PreuploadFragmentClear;
            actions[cModule + "ew_objects_custom_user_actions:load_actions"] = LoadCustomUserActions;
            actions[cModule + "ew_objects_custom_user_actions:run_web_script_over_objects"] = RunWebScriptOverObjects;
            actions[cModule + "sys_object_relation_add"] = RelationAdd;
            actions[cModule + "sys_object_relation_delete"] = RelationDelete;
            actions[cModule + "sys_object_relation_batch_command"] = RelationBatchCommand;
            // The script "ew_system:CustomUserAction" joins the scripts qx_script_execute runs; any
            // other script goes on to the handler registered for it before this one.
            actions.TryGetValue("qx_system:qx_script_execute", out _NextScriptExecute);
            actions["qx_system:qx_script_execute"] = ExecuteScript;
        }

        #region Objects (used by the image and file services as well)

        /// <summary>The object identifier text, checked: "prefix:id" with neither part empty.</summary>
        public static EwObjectIdentifier ParseIdentifier(object value)
        {
            EwObjectIdentifier identifier;
            if (!EwObjectIdentifier.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out identifier)
                || identifier.Prefix.Length == 0 || identifier.ObjectId.Length == 0)
                throw new ServerException(ApplicationService.RetInternalError, "'" + value + "' is no EasyWeb object identifier.");
            return identifier;
        }

        /// <summary>The identifier as it is stored: prefix in lower case, a GUID id in its "D" form.</summary>
        public static string Canonical(EwObjectIdentifier identifier)
        {
            Guid id;
            string objectId = Guid.TryParse(identifier.ObjectId, out id) ? id.ToString("D") : identifier.ObjectId;
            return identifier.Prefix.ToLowerInvariant() + ":" + objectId;
        }

        /// <summary>
        /// Whether the object exists: the row of an item, version or image, or, for the objects of
        /// other modules, stored data files.
        /// </summary>
        public static bool ObjectExists(DataStore store, EwObjectIdentifier identifier)
        {
            DataRow row;
            if (TryFindOwnRow(store, identifier, out row))
                return row != null;
            string canonical = Canonical(identifier);
            return store.Table("EwSysObjectData").Select().Any(r => string.Equals((string)r["ObjectIdentifier"], canonical, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Whether the object is one of this module's (item, version, image) and has no row. An object
        /// of another module is taken to exist: that module keeps it.
        /// </summary>
        public static bool IsKnownMissing(DataStore store, EwObjectIdentifier identifier)
        {
            DataRow row;
            return TryFindOwnRow(store, identifier, out row) && row == null;
        }

        /// <summary>
        /// Whether the user may change the object: with "ew_system:admin" or "ew_system:admin_content",
        /// or with "ew_system:section_edit" in the context of the section the object lies in (the
        /// section of the nearest item up the tree that has one).
        /// </summary>
        public static bool CanEdit(RequestContext context, EwObjectIdentifier identifier)
        {
            PermsChecker perms = context.Perms;
            if (perms.HasPerm(cModule + "admin") || perms.HasPerm(cModule + "admin_content"))
                return true;
            Guid? section = SectionOf(context.Store, identifier);
            return section.HasValue && perms.HasPermInContext(cModule + "section_edit", section.Value.ToString());
        }

        public static void CheckCanEdit(RequestContext context, EwObjectIdentifier identifier)
        {
            if (!CanEdit(context, identifier))
                throw new ServerException(ApplicationService.RetInternalError, "You may not change the object " + identifier.Identifier + ".");
        }

        /// <summary>
        /// For the prefixes this module keeps rows of (item, version, image): true, with the row or
        /// null; for others false.
        /// </summary>
        private static bool TryFindOwnRow(DataStore store, EwObjectIdentifier identifier, out DataRow row)
        {
            row = null;
            string table;
            switch (identifier.Prefix.ToLowerInvariant())
            {
                case cItemPrefix: table = "EwSysItem"; break;
                case cVersionPrefix: table = "EwSysItemVersion"; break;
                case cImagePrefix: table = "EwSysImage"; break;
                default: return false;
            }
            Guid id;
            if (Guid.TryParse(identifier.ObjectId, out id))
                row = store.Table(table).Rows.Find(id);
            return true;
        }

        /// <summary>The project item the object belongs to (an image: the item of its parent object).</summary>
        private static DataRow ItemOf(DataStore store, EwObjectIdentifier identifier)
        {
            DataRow row;
            if (!TryFindOwnRow(store, identifier, out row) || row == null)
                return null;
            switch (identifier.Prefix.ToLowerInvariant())
            {
                case cVersionPrefix:
                    return store.Table("EwSysItem").Rows.Find(row["EwSysItemId"]);
                case cImagePrefix:
                    EwObjectIdentifier parent;
                    return EwObjectIdentifier.TryParse(Convert.ToString(row["ParentObject"]), out parent) && parent.Prefix != cImagePrefix ? ItemOf(store, parent) : null;
                default:
                    return row;
            }
        }

        private static Guid? SectionOf(DataStore store, EwObjectIdentifier identifier)
        {
            DataTable items = store.Table("EwSysItem");
            for (DataRow item = ItemOf(store, identifier); item != null; item = item["ParentId"] is Guid parent ? items.Rows.Find(parent) : null)
            {
                if (item["EwSysSectionId"] is Guid section)
                    return section;
            }
            return null;
        }

        #endregion

        #region ew_objects

        /// <summary>Params ObjectIdentifier. Answer: Exist.</summary>
        private static void CheckExistence(RequestContext context)
        {
            EwObjectIdentifier identifier = ParseIdentifier(context.ReadBlock().Params.GetNullable("ObjectIdentifier"));
            var response = new BlockParamsObjects();
            response.Params.Add("Exist", DataType.Bool, ObjectExists(context.Store, identifier));
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params ObjectIdentifier [, Lang]. Answer: EwObjectUrl, the address of the page of an item
        /// or version relative to the project's web root: "/" + the names of the item's path (its
        /// version's item), each escaped, after "/&lt;lang&gt;" when a language is asked for or the
        /// version has one; empty for an object the web shows on no page of its own.
        /// </summary>
        private static void GetUrl(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            EwObjectIdentifier identifier = ParseIdentifier(request.GetNullable("ObjectIdentifier"));
            if (IsKnownMissing(context.Store, identifier))
                throw ServerException.NotFound("No object " + identifier.Identifier + ".");
            string lang = Convert.ToString(request.GetNullable("Lang"));
            string url = string.Empty;
            string prefix = identifier.Prefix.ToLowerInvariant();
            if (prefix == cItemPrefix || prefix == cVersionPrefix)
            {
                if (prefix == cVersionPrefix && string.IsNullOrEmpty(lang))
                {
                    DataRow version;
                    TryFindOwnRow(context.Store, identifier, out version);
                    lang = Convert.ToString(version["Lang"]);
                }
                DataTable items = context.Store.Table("EwSysItem");
                var names = new List<string>();
                for (DataRow item = ItemOf(context.Store, identifier); item != null; item = item["ParentId"] is Guid parent ? items.Rows.Find(parent) : null)
                    names.Insert(0, Uri.EscapeDataString((string)item["Name"]));
                url = (string.IsNullOrEmpty(lang) ? string.Empty : "/" + Uri.EscapeDataString(lang.LangCorrection())) + "/" + string.Join("/", names);
            }
            var response = new BlockParamsObjects();
            response.Params.Add("EwObjectUrl", DataType.String, url);
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params ObjectIdentifier, Function, Params (the function's own). Answer: the function's
        /// result params. Functions: get_styles_xml, resolve_relations.
        /// </summary>
        private static void ExecuteFunction(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            EwObjectIdentifier identifier = ParseIdentifier(request.GetNullable("ObjectIdentifier"));
            if (IsKnownMissing(context.Store, identifier))
                throw ServerException.NotFound("No object " + identifier.Identifier + ".");
            string function = Convert.ToString(request.GetNullable("Function"));
            Params parameters = request.GetNullable("Params") as Params ?? new Params();
            var response = new BlockParamsObjects();
            switch (function)
            {
                case "get_styles_xml":
                    response.Params.Add("xml", DataType.Text, StylesXml(context.Store, identifier));
                    break;
                case "resolve_relations":
                    ResolveRelations(context.Store, identifier, parameters, response.Params);
                    break;
                default:
                    throw ServerException.NotFound("The object " + identifier.Identifier + " has no function '" + function + "'.");
            }
            context.WriteBlock(response);
        }

        /// <summary>
        /// &lt;styles&gt;&lt;item name tags/&gt;…&lt;/styles&gt;: the classes of the style sheet (the content
        /// "" of a style version, of an item its active version) with the tags their selectors name.
        /// </summary>
        private static string StylesXml(DataStore store, EwObjectIdentifier identifier)
        {
            string prefix = identifier.Prefix.ToLowerInvariant();
            DataRow version = null;
            if (prefix == cVersionPrefix)
                TryFindOwnRow(store, identifier, out version);
            else if (prefix == cItemPrefix)
                version = ActiveVersion(store, identifier.ObjectIdAsGuid, null);
            var classes = new SortedDictionary<string, SortedSet<string>>(StringComparer.Ordinal);
            DataRow css = version == null ? null : FindData(store, cVersionPrefix + ":" + version["Id"], string.Empty);
            if (css != null)
            {
                string text = Regex.Replace(DataText((byte[])css["Data"]), @"/\*.*?\*/", " ", RegexOptions.Singleline);
                foreach (Match rule in Regex.Matches(text, @"([^{}]+)\{[^}]*\}"))
                {
                    foreach (string selector in rule.Groups[1].Value.Split(','))
                    {
                        foreach (Match simple in Regex.Matches(selector, @"(?<tag>[A-Za-z][A-Za-z0-9]*)?\.(?<class>-?[A-Za-z_][\w-]*)"))
                        {
                            SortedSet<string> tags;
                            if (!classes.TryGetValue(simple.Groups["class"].Value, out tags))
                                classes.Add(simple.Groups["class"].Value, tags = new SortedSet<string>(StringComparer.Ordinal));
                            if (simple.Groups["tag"].Success)
                                tags.Add(simple.Groups["tag"].Value.ToLowerInvariant());
                            else
                                tags.UnionWith(_StyleDefaultTags);
                        }
                    }
                }
            }
            var xml = new XElement("styles", classes.Select(c => new XElement("item", new XAttribute("name", c.Key), new XAttribute("tags", string.Join(",", c.Value)))));
            return xml.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Params lang and one param per relation (style, menu, template, newspagestyle…) with the
        /// item the editor has picked, empty when none. Each relation resolves to the item picked, else
        /// to the one the object's own properties name (relations/&lt;name&gt;/@guid of the page's version
        /// in that language), else to the one the properties of the page's template name. Answer:
        /// per relation its item Guid as text (empty when none) and &lt;name&gt;_version, the active
        /// version of that item in the language (else any active one), when it has one.
        /// </summary>
        private static void ResolveRelations(DataStore store, EwObjectIdentifier identifier, Params parameters, Params result)
        {
            string lang = Convert.ToString(parameters.GetNullable("lang"));
            XmlProperties own = PropertiesOf(store, PageVersion(store, identifier, lang));
            var relations = parameters.Cast<Param>().Where(p => !string.Equals(p.ParamName, "lang", StringComparison.OrdinalIgnoreCase))
                .ToDictionary(p => p.ParamName, p => Convert.ToString(p.Value is DBNull ? null : p.Value), StringComparer.OrdinalIgnoreCase);

            Guid? template = ExistingItem(store, relations.TryGetValue("template", out string picked) ? picked : null)
                ?? ExistingItem(store, own == null ? null : own["relations/template/@guid"]);
            XmlProperties templateProperties = template.HasValue ? PropertiesOf(store, ActiveVersion(store, template.Value, lang)) : null;

            foreach (KeyValuePair<string, string> relation in relations)
            {
                string path = "relations/" + relation.Key + "/@guid";
                Guid? item = ExistingItem(store, relation.Value)
                    ?? ExistingItem(store, own == null ? null : own[path])
                    ?? ExistingItem(store, templateProperties == null ? null : templateProperties[path]);
                result.Add(relation.Key, DataType.String, item.HasValue ? item.Value.ToString() : string.Empty);
                DataRow version = item.HasValue ? ActiveVersion(store, item.Value, lang) : null;
                if (version != null)
                    result.Add(relation.Key + "_version", DataType.String, ((Guid)version["Id"]).ToString());
            }
        }

        /// <summary>The version of a page object: the version itself, or the item's active version in the language.</summary>
        private static DataRow PageVersion(DataStore store, EwObjectIdentifier identifier, string lang)
        {
            DataRow row;
            if (!TryFindOwnRow(store, identifier, out row) || row == null)
                return null;
            switch (identifier.Prefix.ToLowerInvariant())
            {
                case cVersionPrefix: return row;
                case cItemPrefix: return ActiveVersion(store, (Guid)row["Id"], lang);
                default: return null;
            }
        }

        /// <summary>The active version of the item in the language, else its first active version, else null.</summary>
        private static DataRow ActiveVersion(DataStore store, Guid item, string lang)
        {
            DataRow[] active = store.Table("EwSysItemVersion").Select()
                .Where(v => v["EwSysItemId"].Equals(item) && v["IsActive"] is bool isActive && isActive)
                .OrderBy(v => v["TsCreated"] is DateTime created ? created : DateTime.MinValue).ToArray();
            string wanted = string.IsNullOrEmpty(lang) ? null : lang.LangCorrection();
            return active.FirstOrDefault(v => wanted != null && string.Equals(Convert.ToString(v["Lang"]), wanted, StringComparison.OrdinalIgnoreCase))
                ?? active.FirstOrDefault();
        }

        private static XmlProperties PropertiesOf(DataStore store, DataRow version)
        {
            DataRow file = version == null ? null : FindData(store, cVersionPrefix + ":" + version["Id"], "properties");
            return file == null ? null : new XmlProperties((byte[])file["Data"]);
        }

        private static Guid? ExistingItem(DataStore store, string value)
        {
            Guid id;
            return Guid.TryParse((value ?? string.Empty).Trim(), out id) && store.Table("EwSysItem").Rows.Find(id) != null ? id : (Guid?)null;
        }

        /// <summary>Params ObjectIdentifier: refused when the user may not change the object.</summary>
        private static void UploadPermsCheck(RequestContext context)
        {
            EwObjectIdentifier identifier = ParseIdentifier(context.ReadBlock().Params.GetNullable("ObjectIdentifier"));
            CheckCanEdit(context, identifier);
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Params ObjectIdentifier, DataFiles (NamedDataFile[]). Each file replaces the stored file of
        /// its name; a file sent without data takes the fragments sent ahead for its name. An item or
        /// version uploaded to is marked modified.
        /// </summary>
        private void Upload(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            EwObjectIdentifier identifier = ParseIdentifier(request.GetNullable("ObjectIdentifier"));
            CheckCanEdit(context, identifier);
            DataRow own;
            if (TryFindOwnRow(context.Store, identifier, out own) && own == null)
                throw ServerException.NotFound("No object " + identifier.Identifier + ".");
            var files = request.GetNullable("DataFiles") as NamedDataFile[] ?? new NamedDataFile[0];
            string objectIdentifier = Canonical(identifier);
            foreach (NamedDataFile file in files)
                StoreData(context.Store, objectIdentifier, file.DataName ?? string.Empty, file.Mime, file.RawData ?? TakeFragments(context, objectIdentifier, file.DataName ?? string.Empty));
            MarkModified(context.Store, identifier, own);
            ClearFragments(context, objectIdentifier);
            Log(context, "upload " + objectIdentifier + ": " + string.Join(", ", files.Select(f => "'" + f.DataName + "'")));
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Params ObjectIdentifier, DataFiles, ReturnFiles. Nothing is stored: the data files the
        /// object would have after the upload are formed, and the files named in ReturnFiles are
        /// answered from them (DataFiles). "info" (object_info XML: the files, and the thumbnail made
        /// or why none was) and "thumbnail" (PNG) are made when the object has no file of that name:
        /// the thumbnail of the content "" when it is an image, or of a test picture passed through
        /// the canvas of an image filter (ImageFilter XML).
        /// </summary>
        private void UploadTest(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            EwObjectIdentifier identifier = ParseIdentifier(request.GetNullable("ObjectIdentifier"));
            if (IsKnownMissing(context.Store, identifier))
                throw ServerException.NotFound("No object " + identifier.Identifier + ".");
            string objectIdentifier = Canonical(identifier);
            var merged = new NamedDataFiles();
            foreach (DataRow row in DataRows(context.Store, objectIdentifier))
                merged.SetFile((string)row["DataName"], (byte[])row["Data"], Convert.ToString(row["Mime"]));
            foreach (NamedDataFile file in request.GetNullable("DataFiles") as NamedDataFile[] ?? new NamedDataFile[0])
                merged.SetFile(file.DataName ?? string.Empty, file.RawData ?? TakeFragments(context, objectIdentifier, file.DataName ?? string.Empty), file.Mime);
            var returnFiles = request.GetNullable("ReturnFiles") as string[] ?? new string[0];

            byte[] thumbnail = null;
            XElement info = null;
            if (returnFiles.Any(n => (n == "info" && !merged.Contains("info")) || (n == "thumbnail" && !merged.Contains("thumbnail"))))
                info = TestInfo(merged, out thumbnail);
            var result = new List<NamedDataFile>();
            foreach (string name in returnFiles)
            {
                if (merged.Contains(name))
                    result.Add(merged[name]);
                else if (name == "info")
                    result.Add(new NamedDataFile("info", Encoding.UTF8.GetBytes(info.ToString()), "text/xml"));
                else if (name == "thumbnail" && thumbnail != null)
                    result.Add(new NamedDataFile("thumbnail", thumbnail, "image/png"));
            }
            var response = new BlockParamsObjects();
            response.Params.Add("DataFiles", DataType.Object, result.ToArray());
            context.WriteBlock(response);
        }

        private static XElement TestInfo(NamedDataFiles files, out byte[] thumbnail)
        {
            thumbnail = null;
            var info = new XElement("object_info",
                new XElement("files", files.Files.Select(f => new XElement("file", new XAttribute("name", f.DataName), new XAttribute("mime", f.Mime ?? string.Empty), new XAttribute("size", f.DataSize)))));
            var thumbnailInfo = new XElement("thumbnail");
            info.Add(thumbnailInfo);
            NamedDataFile content = files[string.Empty];
            byte[] data = content == null ? null : content.DataAsByteArray;
            if (data == null || data.Length == 0)
            {
                thumbnailInfo.Add(new XElement("error", "The object has no content."));
                return info;
            }
            Image picture = TryLoadImage(data);
            var report = new List<string>();
            if (picture == null)
            {
                XElement filter = null;
                try { filter = XElement.Parse(content.DataAsString); }
                catch (System.Xml.XmlException) { }
                if (filter == null || filter.Name.LocalName != "ImageFilter")
                {
                    string error = string.Equals(content.Mime, "text/plain", StringComparison.OrdinalIgnoreCase)
                        ? "Filter scripts are not compiled by the server stand-in." : "The content is neither an image nor an image filter.";
                    if (string.Equals(content.Mime, "text/plain", StringComparison.OrdinalIgnoreCase))
                        info.Add(new XElement("script", new XElement("error_compile", error)));
                    thumbnailInfo.Add(new XElement("error", error));
                    return info;
                }
                picture = ApplyImageFilter(filter, report);
            }
            using (picture)
            {
                thumbnailInfo.Add(new XAttribute("originalWidth", picture.Width), new XAttribute("originalHeight", picture.Height));
                using (Bitmap small = Thumbnail(picture, 160))
                using (var stream = new MemoryStream())
                {
                    small.Save(stream, ImageFormat.Png);
                    thumbnail = stream.ToArray();
                    thumbnailInfo.Add(new XAttribute("width", small.Width), new XAttribute("height", small.Height));
                }
            }
            if (report.Count > 0)
                thumbnailInfo.Add(new XElement("report_xml", string.Join(Environment.NewLine, report)));
            return info;
        }

        /// <summary>
        /// A test picture (320×240) passed through the filter's canvas (PartProcessor
        /// CanvasDefinitionBasic: Size Width/Height, the picture fitted in with its ratio kept,
        /// Margins Top/Right/Bottom/Left); the other parts are named in the report as not applied.
        /// </summary>
        private static Image ApplyImageFilter(XElement filter, List<string> report)
        {
            var source = new Bitmap(320, 240);
            using (Graphics g = Graphics.FromImage(source))
            using (var brush = new LinearGradientBrush(new Rectangle(0, 0, 320, 240), Color.SteelBlue, Color.Orange, 30f))
            {
                g.FillRectangle(brush, 0, 0, 320, 240);
                g.DrawEllipse(Pens.White, 100, 60, 120, 120);
            }
            XElement canvas = filter.Elements("PartProcessor").FirstOrDefault(p => (string)p.Attribute("Type") == "CanvasDefinitionBasic");
            foreach (XElement part in filter.Elements("PartProcessor").Where(p => p != canvas && (string)p.Attribute("Skip") != "true"))
                report.Add("Part '" + (string)part.Attribute("Type") + "' is not applied by the server stand-in.");
            if (canvas == null)
                return source;
            XElement size = canvas.Element("Size");
            XElement margins = canvas.Element("Margins");
            int width = IntAttribute(size, "Width", 0), height = IntAttribute(size, "Height", 0);
            int top = IntAttribute(margins, "Top", 0), right = IntAttribute(margins, "Right", 0), bottom = IntAttribute(margins, "Bottom", 0), left = IntAttribute(margins, "Left", 0);
            if (width <= 0 && height <= 0)
                width = source.Width;
            if (width <= 0)
                width = (int)Math.Round((double)height * source.Width / source.Height);
            if (height <= 0)
                height = (int)Math.Round((double)width * source.Height / source.Width);
            int innerWidth = Math.Max(1, width - left - right), innerHeight = Math.Max(1, height - top - bottom);
            double scale = Math.Min((double)innerWidth / source.Width, (double)innerHeight / source.Height);
            var result = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                int drawWidth = (int)Math.Round(source.Width * scale), drawHeight = (int)Math.Round(source.Height * scale);
                g.DrawImage(source, left + (innerWidth - drawWidth) / 2, top + (innerHeight - drawHeight) / 2, drawWidth, drawHeight);
            }
            source.Dispose();
            return result;
        }

        private static int IntAttribute(XElement element, string name, int defaultValue)
        {
            int value;
            return element != null && int.TryParse((string)element.Attribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>The image, or null when the data is none.</summary>
        public static Image TryLoadImage(byte[] data)
        {
            try
            {
                using (var stream = new MemoryStream(data))
                using (Image image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (OutOfMemoryException)
            {
                // GDI+ reports data it can't read as an image so.
                return null;
            }
        }

        /// <summary>A copy at most maxSize wide and high, with the ratio kept.</summary>
        public static Bitmap Thumbnail(Image image, int maxSize)
        {
            double scale = Math.Min(1.0, Math.Min((double)maxSize / image.Width, (double)maxSize / image.Height));
            var result = new Bitmap(Math.Max(1, (int)Math.Round(image.Width * scale)), Math.Max(1, (int)Math.Round(image.Height * scale)));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }

        /// <summary>Params ObjectIdentifier, DataNames. Answer: DataFiles, the stored files of those names, in their order.</summary>
        private static void Download(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            EwObjectIdentifier identifier = ParseIdentifier(request.GetNullable("ObjectIdentifier"));
            if (IsKnownMissing(context.Store, identifier))
                throw ServerException.NotFound("No object " + identifier.Identifier + ".");
            string objectIdentifier = Canonical(identifier);
            var names = request.GetNullable("DataNames") as string[] ?? new string[0];
            NamedDataFile[] files = names.Select(name => FindData(context.Store, objectIdentifier, name ?? string.Empty)).Where(row => row != null)
                .Select(row => new NamedDataFile((string)row["DataName"], (byte[])row["Data"], Convert.ToString(row["Mime"]))).ToArray();
            var response = new BlockParamsObjects();
            response.Params.Add("DataFiles", DataType.Object, files);
            context.WriteBlock(response);
        }

        /// <summary>Params ObjectIdentifier, DataNames. Answer: DataNamesExists, a list of (name, stored) in their order.</summary>
        private static void DataExists(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            string objectIdentifier = Canonical(ParseIdentifier(request.GetNullable("ObjectIdentifier")));
            var names = request.GetNullable("DataNames") as string[] ?? new string[0];
            List<KeyValuePair<string, bool>> result = names
                .Select(name => new KeyValuePair<string, bool>(name, FindData(context.Store, objectIdentifier, name ?? string.Empty) != null)).ToList();
            var response = new BlockParamsObjects();
            response.Params.Add("DataNamesExists", DataType.Object, result);
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params ObjectIdentifierSource, ObjectIdentifierTarget: the target's data files become
        /// copies of the source's.
        /// </summary>
        private void CloneDataFiles(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            EwObjectIdentifier source = ParseIdentifier(request.GetNullable("ObjectIdentifierSource"));
            EwObjectIdentifier target = ParseIdentifier(request.GetNullable("ObjectIdentifierTarget"));
            if (IsKnownMissing(context.Store, source))
                throw ServerException.NotFound("No object " + source.Identifier + ".");
            CheckCanEdit(context, target);
            string sourceIdentifier = Canonical(source), targetIdentifier = Canonical(target);
            if (string.Equals(sourceIdentifier, targetIdentifier, StringComparison.OrdinalIgnoreCase))
                throw new ServerException(ApplicationService.RetInternalError, "An object's data can't be cloned onto itself.");
            int count = CopyData(context.Store, sourceIdentifier, targetIdentifier);
            Log(context, "clone " + sourceIdentifier + " -> " + targetIdentifier + ": " + count + " files");
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// The target's data files become copies of the source's (identifiers in their stored form,
        /// see Canonical); returns how many were copied.
        /// </summary>
        public static int CopyData(DataStore store, string sourceIdentifier, string targetIdentifier)
        {
            foreach (DataRow row in DataRows(store, targetIdentifier))
                row.Delete();
            DataRow[] sourceRows = DataRows(store, sourceIdentifier);
            foreach (DataRow row in sourceRows)
                StoreData(store, targetIdentifier, (string)row["DataName"], Convert.ToString(row["Mime"]), (byte[])row["Data"]);
            return sourceRows.Length;
        }

        /// <summary>Params ObjectIdentifier, DataNames (null: all the object's files).</summary>
        private void DeleteDataFiles(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            EwObjectIdentifier identifier = ParseIdentifier(request.GetNullable("ObjectIdentifier"));
            CheckCanEdit(context, identifier);
            string objectIdentifier = Canonical(identifier);
            var names = request.GetNullable("DataNames") as string[];
            DataRow[] rows = names == null ? DataRows(context.Store, objectIdentifier)
                : names.Select(name => FindData(context.Store, objectIdentifier, name ?? string.Empty)).Where(row => row != null).ToArray();
            foreach (DataRow row in rows)
                row.Delete();
            Log(context, "delete " + objectIdentifier + ": " + rows.Length + " files");
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Params ObjectIdentifier, DataName, FragmentIndex, FragmentOffset, FragmentData, IsLast:
        /// one fragment of a data file sent ahead of the upload, in order from 0 (which starts the
        /// file over).
        /// </summary>
        private void PreuploadFragment(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            EwObjectIdentifier identifier = ParseIdentifier(request.GetNullable("ObjectIdentifier"));
            CheckCanEdit(context, identifier);
            string objectIdentifier = Canonical(identifier);
            string dataName = Convert.ToString(request.GetNullable("DataName"));
            int index = Convert.ToInt32(request.GetNullable("FragmentIndex"), CultureInfo.InvariantCulture);
            long offset = Convert.ToInt64(request.GetNullable("FragmentOffset"), CultureInfo.InvariantCulture);
            byte[] data = request.GetNullable("FragmentData") as byte[] ?? new byte[0];
            bool isLast = request.GetNullable("IsLast") is bool last && last;

            string folder = SessionFragmentsFolder(context);
            string baseName = FragmentBaseName(objectIdentifier, dataName);
            Directory.CreateDirectory(folder);
            if (index == 0)
            {
                foreach (string old in Directory.GetFiles(folder, baseName + ".*"))
                    File.Delete(old);
            }
            string[] parts = Directory.GetFiles(folder, baseName + ".part*");
            long received = parts.Sum(p => new FileInfo(p).Length);
            if (parts.Length != index || received != offset || File.Exists(Path.Combine(folder, baseName + ".complete")))
                throw new ServerException(ApplicationService.RetInternalError, "Fragment " + index + " at " + offset + " of '" + dataName + "' does not follow the " + parts.Length + " fragments (" + received + " bytes) received.");
            File.WriteAllBytes(Path.Combine(folder, baseName + ".part" + index.ToString("D6", CultureInfo.InvariantCulture)), data);
            if (isLast)
                File.WriteAllText(Path.Combine(folder, baseName + ".complete"), (offset + data.Length).ToString(CultureInfo.InvariantCulture));
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params ObjectIdentifier: drops the fragments the session sent ahead for the object.</summary>
        private void PreuploadFragmentClear(RequestContext context)
        {
            EwObjectIdentifier identifier = ParseIdentifier(context.ReadBlock().Params.GetNullable("ObjectIdentifier"));
            ClearFragments(context, Canonical(identifier));
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>The data of a file sent ahead in fragments, which must be complete.</summary>
        private byte[] TakeFragments(RequestContext context, string objectIdentifier, string dataName)
        {
            string folder = SessionFragmentsFolder(context);
            string baseName = FragmentBaseName(objectIdentifier, dataName);
            string complete = Path.Combine(folder, baseName + ".complete");
            if (!File.Exists(complete))
                throw new ServerException(ApplicationService.RetInternalError, "The data file '" + dataName + "' came without data and was not sent ahead completely.");
            var data = new MemoryStream();
            foreach (string part in Directory.GetFiles(folder, baseName + ".part*").OrderBy(p => p, StringComparer.Ordinal))
            {
                byte[] bytes = File.ReadAllBytes(part);
                data.Write(bytes, 0, bytes.Length);
            }
            if (data.Length != long.Parse(File.ReadAllText(complete), CultureInfo.InvariantCulture))
                throw new ServerException(ApplicationService.RetInternalError, "The fragments of the data file '" + dataName + "' are incomplete.");
            return data.ToArray();
        }

        private void ClearFragments(RequestContext context, string objectIdentifier)
        {
            string folder = SessionFragmentsFolder(context);
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, Hash(objectIdentifier.ToLowerInvariant()) + "_*"))
                File.Delete(file);
            if (Directory.GetFileSystemEntries(folder).Length == 0)
                Directory.Delete(folder);
        }

        private string SessionFragmentsFolder(RequestContext context)
        {
            return Path.Combine(_FragmentsPath, context.Session.SessionId);
        }

        private static string FragmentBaseName(string objectIdentifier, string dataName)
        {
            return Hash(objectIdentifier.ToLowerInvariant()) + "_" + Hash(dataName);
        }

        private static string Hash(string text)
        {
            using (var sha = SHA1.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        private static DataRow[] DataRows(DataStore store, string objectIdentifier)
        {
            return store.Table("EwSysObjectData").Select()
                .Where(r => string.Equals((string)r["ObjectIdentifier"], objectIdentifier, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        private static DataRow FindData(DataStore store, string objectIdentifier, string dataName)
        {
            return store.Table("EwSysObjectData").Select().FirstOrDefault(r =>
                string.Equals((string)r["ObjectIdentifier"], objectIdentifier, StringComparison.OrdinalIgnoreCase)
                && string.Equals((string)r["DataName"], dataName, StringComparison.OrdinalIgnoreCase));
        }

        private static void StoreData(DataStore store, string objectIdentifier, string dataName, string mime, byte[] data)
        {
            DataTable table = store.Table("EwSysObjectData");
            DataRow row = FindData(store, objectIdentifier, dataName);
            if (row == null)
            {
                row = table.NewRow();
                row["ObjectIdentifier"] = objectIdentifier;
                row["DataName"] = dataName;
                table.Rows.Add(row);
            }
            row["Mime"] = mime ?? string.Empty;
            row["Data"] = data ?? new byte[0];
            row["Modified"] = DateTime.Now;
        }

        /// <summary>The text of a data file, without a UTF-8 byte order mark.</summary>
        private static string DataText(byte[] data)
        {
            return new NamedDataFile(string.Empty, data).DataAsString ?? string.Empty;
        }

        private static void MarkModified(DataStore store, EwObjectIdentifier identifier, DataRow own)
        {
            if (own == null)
                return;
            switch (identifier.Prefix.ToLowerInvariant())
            {
                case cVersionPrefix:
                    own["TsModified"] = DateTime.Now;
                    DataRow item = store.Table("EwSysItem").Rows.Find(own["EwSysItemId"]);
                    if (item != null)
                        item["Modified"] = DateTime.Now;
                    break;
                case cItemPrefix:
                    own["Modified"] = DateTime.Now;
                    break;
            }
        }

        #endregion

        #region Custom user actions

        /// <summary>
        /// Answer: xml, &lt;Actions&gt;&lt;Action Identifier EwObjectTypePrefix AllowMultiselectRun RunType
        /// RequireConfirm [IconIdentifier] Path DisplayName Description PublishRootIds PublishPlaces
        /// WebScriptName HtmlDialogWebTemplateName [HtmlDialogWindowHeight] [HtmlDialogWindowWidth]
        /// HtmlDialogWindowResizable/&gt;…&lt;/Actions&gt;, the actions of ew_custom_user_actions whose
        /// permission (PERM_FULL_IDENTIFIER, empty: everyone) the user has.
        /// </summary>
        private static void LoadCustomUserActions(RequestContext context)
        {
            context.ReadBlock();
            PermsChecker perms = context.Perms;
            var xml = new XElement("Actions");
            foreach (DataRow row in context.Store.Table("ew_custom_user_actions").Select("", "Priority, Identifier"))
            {
                string perm = Convert.ToString(row["PERM_FULL_IDENTIFIER"]);
                if (perm.Length > 0 && !perms.HasPerm(perm))
                    continue;
                var action = new XElement("Action");
                foreach (string name in new[] { "Identifier", "EwObjectTypePrefix", "AllowMultiselectRun", "RunType", "RequireConfirm", "IconIdentifier", "Path", "DisplayName",
                    "Description", "PublishRootIds", "PublishPlaces", "WebScriptName", "HtmlDialogWebTemplateName", "HtmlDialogWindowHeight", "HtmlDialogWindowWidth", "HtmlDialogWindowResizable" })
                {
                    object value = row[name];
                    if (value is DBNull && (name == "IconIdentifier" || name == "HtmlDialogWindowHeight" || name == "HtmlDialogWindowWidth"))
                        continue;
                    action.Add(new XAttribute(name, value is bool flag ? (flag ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
                xml.Add(action);
            }
            var response = new BlockParamsObjects();
            response.Params.Add("xml", DataType.Text, xml.ToString(SaveOptions.DisableFormatting));
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params ActionIdentifier, EwObjIdArray [, JsonData]: runs the web script of an action of
        /// the run type WebScript (or of an HTML dialog, which comes with its JsonData) over the
        /// objects; the run is recorded in ew_custom_user_action_runs.
        /// </summary>
        private void RunWebScriptOverObjects(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow action = CheckActionRun(context, request, "WebScript", "ScriptSimple", "HtmlDialog");
            if (string.IsNullOrWhiteSpace(Convert.ToString(action["WebScriptName"])))
                throw new ServerException(ApplicationService.RetInternalError, "The action '" + action["Identifier"] + "' names no web script.");
            int run = RecordRun(context, action, request);
            Log(context, "custom action " + action["Identifier"] + " (web script " + action["WebScriptName"] + ", run " + run + ")");
            var response = new BlockParamsObjects();
            response.Params.Add("RunId", DataType.Int, run);
            context.WriteBlock(response);
        }

        /// <summary>
        /// Block (Lines = [full script identifier], Params). "ew_system:CustomUserAction" (Params
        /// ActionIdentifier, EwObjIdArray [, JsonData]) runs an action of the run type
        /// ScriptWithReport over the objects: its report lists each object with what it is, and the
        /// run is recorded. Other scripts go to the handler registered before.
        /// </summary>
        private void ExecuteScript(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string script = request.Lines.Count > 0 ? request.Lines[0] : string.Empty;
            if (!string.Equals(script, cModule + "CustomUserAction", StringComparison.OrdinalIgnoreCase))
            {
                if (_NextScriptExecute == null)
                    throw ServerException.NotFound("Unknown script '" + script + "'.");
                context.Reader.BaseStream.Position = 0;
                _NextScriptExecute(context);
                return;
            }
            DataRow action = CheckActionRun(context, request.Params, "ScriptWithReport");
            var objects = (string[])request.Params.GetNullable("EwObjIdArray");
            int run = RecordRun(context, action, request.Params);

            var report = new Zenrilin.TextReport.TextReportOutput(true);
            report.SetTitle(Convert.ToString(action["DisplayName"]));
            report.WriteLine("Action '{0}' run {1} over {2} objects.", action["Identifier"], run, objects.Length);
            foreach (string objectId in objects)
                report.WriteLine("{0}: {1}", objectId, Describe(context.Store, ParseIdentifier(objectId)));
            string json = Convert.ToString(request.Params.GetNullable("JsonData"));
            if (json.Length > 0)
                report.WriteLine("Dialog data: {0}", json);
            report.ReportDone();
            Log(context, "custom action " + action["Identifier"] + " (report, run " + run + ")");

            var response = new BlockParamsObjects();
            response.Params.Add("text_report", DataType.Text, report.SaveToXml().ToString());
            context.WriteBlock(response);
        }

        /// <summary>
        /// The action named by ActionIdentifier, checked: it exists, the user has its permission, it
        /// runs as one of runTypes, the objects (EwObjIdArray) exist, suit its object type and are
        /// one unless it allows several, and the user may change them.
        /// </summary>
        private static DataRow CheckActionRun(RequestContext context, Params request, params string[] runTypes)
        {
            string identifier = Convert.ToString(request.GetNullable("ActionIdentifier"));
            DataRow action = context.Store.Table("ew_custom_user_actions").Rows.Find(identifier);
            string perm = action == null ? string.Empty : Convert.ToString(action["PERM_FULL_IDENTIFIER"]);
            if (action == null || (perm.Length > 0 && !context.Perms.HasPerm(perm)))
                throw ServerException.NotFound("No custom user action '" + identifier + "'.");
            if (!runTypes.Contains(Convert.ToString(action["RunType"]), StringComparer.OrdinalIgnoreCase))
                throw new ServerException(ApplicationService.RetInternalError, "The action '" + identifier + "' does not run so (" + action["RunType"] + ").");
            var objects = request.GetNullable("EwObjIdArray") as string[] ?? new string[0];
            if (objects.Length == 0)
                throw new ServerException(ApplicationService.RetInternalError, "No objects were given to the action '" + identifier + "'.");
            if (objects.Length > 1 && !(action["AllowMultiselectRun"] is bool multi && multi))
                throw new ServerException(ApplicationService.RetInternalError, "The action '" + identifier + "' runs over one object at a time.");
            string typePrefix = Convert.ToString(action["EwObjectTypePrefix"]).Trim();
            foreach (string objectId in objects)
            {
                EwObjectIdentifier parsed = ParseIdentifier(objectId);
                if (typePrefix.Length > 0 && !string.Equals(parsed.Prefix, typePrefix, StringComparison.Ordinal))
                    throw new ServerException(ApplicationService.RetInternalError, "The action '" + identifier + "' is not for the object " + objectId + ".");
                if (IsKnownMissing(context.Store, parsed))
                    throw ServerException.NotFound("No object " + objectId + ".");
                CheckCanEdit(context, parsed);
            }
            return action;
        }

        private static int RecordRun(RequestContext context, DataRow action, Params request)
        {
            DataTable runs = context.Store.Table("ew_custom_user_action_runs");
            DataRow run = runs.NewRow();
            run["Id"] = TableUtils.NewKeyValue(runs.Columns["Id"]);
            run["ActionIdentifier"] = action["Identifier"];
            run["ObjectIdentifiers"] = string.Join(";", (string[])request.GetNullable("EwObjIdArray"));
            run["JsonData"] = request.GetNullable("JsonData") ?? (object)DBNull.Value;
            run["UserUid"] = context.Session.Uid;
            run["Ts"] = DateTime.Now;
            runs.Rows.Add(run);
            return Convert.ToInt32(run["Id"], CultureInfo.InvariantCulture);
        }

        private static string Describe(DataStore store, EwObjectIdentifier identifier)
        {
            DataRow row;
            if (TryFindOwnRow(store, identifier, out row))
            {
                switch (identifier.Prefix.ToLowerInvariant())
                {
                    case cItemPrefix: return "item '" + row["Name"] + "' (" + row["ItemType"] + ")";
                    case cVersionPrefix:
                        DataRow item = ItemOf(store, identifier);
                        return "version " + row["Version"] + " (" + row["Lang"] + ") of '" + (item == null ? "?" : item["Name"]) + "'";
                    default: return "image '" + row["FileName"] + "' of " + row["ParentObject"];
                }
            }
            return DataRows(store, Canonical(identifier)).Length + " data files";
        }

        #endregion

        #region Object relations

        /// <summary>
        /// Params ParentObjectIds, ItemObjectIds, RelationTypeIdentifier: relates each parent to each
        /// item, once. Answer: IdsOfRecordsInserted (int[]), ParentObjectIdentifiersNotExists and
        /// AddSelfAttemptIdentifiers (a parent that was to relate to itself).
        /// </summary>
        private void RelationAdd(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            var parents = request.GetNullable("ParentObjectIds") as string[] ?? new string[0];
            var items = (request.GetNullable("ItemObjectIds") as string[] ?? new string[0]).Select(i => Canonical(ParseIdentifier(i))).ToArray();
            string type = Convert.ToString(request.GetNullable("RelationTypeIdentifier"));
            DataTable table = context.Store.Table("EwSysObjectRelation");
            var inserted = new List<int>();
            var notExisting = new List<string>();
            var self = new List<string>();
            foreach (string parentText in parents)
            {
                EwObjectIdentifier parent = ParseIdentifier(parentText);
                string parentId = Canonical(parent);
                if (IsKnownMissing(context.Store, parent))
                {
                    notExisting.Add(parentText);
                    continue;
                }
                CheckCanEdit(context, parent);
                DataRow[] existing = RelationsOf(table, parentId).ToArray();
                int position = existing.Select(r => r["Position"] is int p ? p : 0).DefaultIfEmpty(0).Max();
                foreach (string item in items)
                {
                    if (string.Equals(item, parentId, StringComparison.OrdinalIgnoreCase))
                    {
                        if (!self.Contains(parentText))
                            self.Add(parentText);
                        continue;
                    }
                    if (existing.Any(r => string.Equals((string)r["ItemObjectId"], item, StringComparison.OrdinalIgnoreCase) && string.Equals(Convert.ToString(r["RelationTypeIdentifier"]), type, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    DataRow row = table.NewRow();
                    row["Id"] = TableUtils.NewKeyValue(table.Columns["Id"]);
                    row["ParentObjectId"] = parentId;
                    row["ItemObjectId"] = item;
                    row["RelationTypeIdentifier"] = type;
                    row["Position"] = ++position;
                    table.Rows.Add(row);
                    inserted.Add(Convert.ToInt32(row["Id"], CultureInfo.InvariantCulture));
                }
            }
            Log(context, "relations added (" + type + "): " + inserted.Count);
            var response = new BlockParamsObjects();
            response.Params.Add("IdsOfRecordsInserted", DataType.Object, inserted.ToArray());
            response.Params.Add("ParentObjectIdentifiersNotExists", DataType.Object, notExisting.ToArray());
            response.Params.Add("AddSelfAttemptIdentifiers", DataType.Object, self.ToArray());
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params EwObjectRelationIds (int[]): those relations go. Or Params ParentObjectIds,
        /// ItemObjectIds (null: all the parents' relations of the type), RelationTypeIdentifier
        /// (empty: any type): the relations between them go; a relation between them of another type
        /// goes as well and is named in Message. Answer: Result, whether any relation went, and
        /// DeletedCount.
        /// </summary>
        private void RelationDelete(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataTable table = context.Store.Table("EwSysObjectRelation");
            var deleted = new List<DataRow>();
            var otherType = new List<string>();
            var ids = request.GetNullable("EwObjectRelationIds") as int[];
            if (ids != null)
            {
                foreach (int id in ids)
                {
                    DataRow row = table.Select().FirstOrDefault(r => Convert.ToInt32(r["Id"], CultureInfo.InvariantCulture) == id);
                    if (row != null)
                        deleted.Add(row);
                }
            }
            else
            {
                var parents = request.GetNullable("ParentObjectIds") as string[] ?? new string[0];
                var items = request.GetNullable("ItemObjectIds") as string[];
                string type = Convert.ToString(request.GetNullable("RelationTypeIdentifier"));
                var itemIds = items == null ? null : new HashSet<string>(items.Select(i => Canonical(ParseIdentifier(i))), StringComparer.OrdinalIgnoreCase);
                foreach (string parentText in parents)
                {
                    string parentId = Canonical(ParseIdentifier(parentText));
                    foreach (DataRow row in RelationsOf(table, parentId))
                    {
                        bool typeMatches = type.Length == 0 || string.Equals(Convert.ToString(row["RelationTypeIdentifier"]), type, StringComparison.OrdinalIgnoreCase);
                        if (itemIds == null ? typeMatches : itemIds.Contains((string)row["ItemObjectId"]))
                        {
                            deleted.Add(row);
                            if (!typeMatches)
                                otherType.Add(parentId + " -> " + row["ItemObjectId"] + " (" + row["RelationTypeIdentifier"] + ")");
                        }
                    }
                }
            }
            foreach (DataRow row in deleted)
            {
                EwObjectIdentifier parent;
                if (EwObjectIdentifier.TryParse((string)row["ParentObjectId"], out parent) && !IsKnownMissing(context.Store, parent))
                    CheckCanEdit(context, parent);
                row.Delete();
            }
            Log(context, "relations deleted: " + deleted.Count);
            var response = new BlockParamsObjects();
            response.Params.Add("Result", DataType.Bool, deleted.Count > 0);
            response.Params.Add("DeletedCount", DataType.Int, deleted.Count);
            response.Params.Add("Message", DataType.Text, otherType.Count == 0 ? string.Empty
                : "Relations of another type were deleted as well:" + Environment.NewLine + string.Join(Environment.NewLine, otherType));
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params Command, EwObjectRelationIds (int[]) and per command: SetNote (Note), SetPosition
        /// (Position), TagChange (Tag, Add: the tag added to or removed from the relations' Tags).
        /// Answer: ChangedCount.
        /// </summary>
        private void RelationBatchCommand(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            string command = Convert.ToString(request.GetNullable("Command"));
            var ids = new HashSet<int>(request.GetNullable("EwObjectRelationIds") as int[] ?? new int[0]);
            DataRow[] rows = context.Store.Table("EwSysObjectRelation").Select().Where(r => ids.Contains(Convert.ToInt32(r["Id"], CultureInfo.InvariantCulture))).ToArray();
            foreach (DataRow row in rows)
            {
                EwObjectIdentifier parent;
                if (EwObjectIdentifier.TryParse((string)row["ParentObjectId"], out parent) && !IsKnownMissing(context.Store, parent))
                    CheckCanEdit(context, parent);
                switch (command)
                {
                    case "SetNote":
                        row["Note"] = Convert.ToString(request.GetNullable("Note"));
                        break;
                    case "SetPosition":
                        row["Position"] = Convert.ToInt32(request.GetNullable("Position"), CultureInfo.InvariantCulture);
                        break;
                    case "TagChange":
                        string tag = Convert.ToString(request.GetNullable("Tag")).Trim();
                        if (tag.Length == 0)
                            throw new ServerException(ApplicationService.RetInternalError, "No tag was given.");
                        List<string> tags = TagsHelper.GetTagsArray(Convert.ToString(row["Tags"])).Where(t => !string.Equals(t, tag, StringComparison.OrdinalIgnoreCase)).ToList();
                        if (request.GetNullable("Add") is bool add && add)
                            tags.Add(tag);
                        row["Tags"] = TagsHelper.ConvertTagsToDbValue(tags);
                        break;
                    default:
                        throw ServerException.NotFound("Unknown relation command '" + command + "'.");
                }
            }
            Log(context, "relations " + command + ": " + rows.Length);
            var response = new BlockParamsObjects();
            response.Params.Add("ChangedCount", DataType.Int, rows.Length);
            context.WriteBlock(response);
        }

        private static IEnumerable<DataRow> RelationsOf(DataTable table, string parentId)
        {
            return table.Select().Where(r => string.Equals(Convert.ToString(r["ParentObjectId"]), parentId, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        /// <summary>Appends a line to the EasyWeb log of the files folder ("web/log/easyweb.log").</summary>
        private void Log(RequestContext context, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_LogFile));
            File.AppendAllText(_LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + context.Session.LoginName + " " + text + Environment.NewLine);
        }
    }
}
