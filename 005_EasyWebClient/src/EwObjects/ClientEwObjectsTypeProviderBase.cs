/*
 * Client-side registry and service layer for EasyWeb objects, which are addressed by identifier
 * strings that carry a type prefix. Type providers register under their prefix and expose optional
 * capabilities through GetInterface, and ExecuteDetailEditor uses this after it parses an
 * identifier's prefix. Most other static methods build one CentaurParamsService request for an
 * ew_objects action on the EasyWeb module, send it and read the response params. Custom user
 * actions are loaded once from server XML into a shared static list. They are then filtered by
 * type prefix, publish root and publish place, turned into popup, Hyper menu or toolbar items, and
 * run against the current selection when clicked.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Centaur.Client;
using EasyWeb.Client.Dialogs;
using EasyWeb.Client.Properties;
using EasyWeb.Client.Tools;
using EasyWeb.Interfaces;
using Hyperion;
using Hyperion.Schema;
using Tortadex.Application;
using Tortadex.SharedItems.TextReports;
using Zenrilin.Windows.Forms;
using Centaur.Client.Qx;
using Centaur.Data;
using EasyWeb.Client.Hyper;
using Newtonsoft.Json;
using System.Collections.Generic;
using EasyWeb.Client.Interfaces.Shop.EwObjects;
using Tortadex.SharedItems;
using System.IO;
using Zenrilin;
using Zenrilin.Xml;
using System.Xml.Linq;

namespace EasyWeb.Client.EwObjects
{
    /// <summary>
    /// Base for type providers; subclasses supply the prefix used as the registry key and add
    /// capabilities by implementing extra interfaces on themselves.
    /// </summary>
    public abstract class ClientEwObjectsTypeProviderBase : IClientEwObjectsTypeProviderBase
    {
        public abstract string Prefix { get; }
        public abstract string EwObjectTypeName { get; }

        /// <summary>
        /// Capability lookup: returns this provider cast to T when it implements T, otherwise null,
        /// so callers must null-check. A subclass may override it to hand out a separate object
        /// instead.
        /// </summary>
        public virtual T GetInterface<T>() where T : class
        {
            return this as T;
        }
    }

    public static class EwObjectsManager
    {
        /// <summary>
        /// Registry of providers keyed by prefix; the key comparison ignores case, so "AB" and "ab"
        /// name the same provider.
        /// </summary>
        private static readonly Dictionary<string, IClientEwObjectsTypeProviderBase> _EwObjectTypeProviders = new Dictionary<string, IClientEwObjectsTypeProviderBase>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Shared cache of custom user actions, filled by InitializeCustomUserActionsList and read
        /// by every lookup, filter and execute method below.
        /// </summary>
        private static readonly List<EwObjectCustomUserActionInfo> _CustomUserActions = new List<EwObjectCustomUserActionInfo>();
        /// <summary>
        /// Set only after every Action element has been added, so later initialisation calls return
        /// at once.
        /// </summary>
        private static bool _CustomUserActionsLoaded = false;

        /// <summary>
        /// A later registration with the same prefix, in any letter case, replaces the earlier
        /// provider instead of adding a second one.
        /// </summary>
        public static void RegisterEwObjectType(IClientEwObjectsTypeProviderBase ewObjectTypeProvider)
        {
            _EwObjectTypeProviders[ewObjectTypeProvider.Prefix] = ewObjectTypeProvider;
        }

        /// <summary>
        /// Returns null for an unregistered prefix instead of throwing; a null prefix makes the
        /// dictionary throw ArgumentNullException.
        /// </summary>
        public static IClientEwObjectsTypeProviderBase GetEwObjectTypeProvider(string prefix)
        {
            IClientEwObjectsTypeProviderBase p;
            _EwObjectTypeProviders.TryGetValue(prefix, out p);
            return p;
        }

        /// <summary>
        /// Parses the identifier to find its prefix, then asks that provider for the detail editor
        /// capability. It returns false when no provider is registered or the provider lacks the
        /// interface; otherwise it returns the editor's own result, called with a null second
        /// argument.
        /// </summary>
        public static bool ExecuteDetailEditor(string objectIdentifier)
        {
            var id = new EwObjectIdentifier(objectIdentifier);
            var eot = GetEwObjectTypeProvider(id.Prefix);
            if (eot != null)
            {
                var editor = eot.GetInterface<IEwObjectExecuteDetailEditor>();
                if (editor != null)
                {
                    return editor.ExecuteDetailEditor(id, null);
                }
            }
            return false;
        }

        /// <summary>
        /// Retrieve all ShopEwObjectTypeToSell interface implementations. Optionally, only with something which could be sold.
        /// </summary>
        /// <param name="hasSomethingToSellOnly"></param>
        /// <returns></returns>
        public static IShopEwObjectTypeToSell[] GetEwObjectTypesToSell(bool hasSomethingToSellOnly = false)
        {
            // Collects every plugin implementing the interface; with the flag set, each type's
            // GetSourceInfo is called once to keep only those reporting something to sell.
            var types = TortadexApplication.GetPluginsInterfaceImpl<IShopEwObjectTypeToSell>();
            if (hasSomethingToSellOnly)
            {
                types = types.Where(o => o.GetSourceInfo().HasSomethingToSell).ToArray();
            }
            return types;
        }

        /// <summary>
        /// Asks the server whether the object exists and returns the Exist flag from the response.
        /// </summary>
        public static bool ObjectExists(string ewObjectIdentifier)
        {
            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:check_existence";
            req.Params["ObjectIdentifier"] = ewObjectIdentifier;
            req.ExecuteRequest();
            return req.Response.Params.GetBoolean("Exist");
        }

        /// <summary>
        /// Returns the URL the server reports for the object, possibly relative to the project
        /// root; GetUrlComplete makes relative ones absolute.
        /// </summary>
        public static string GetUrl(string ewObjectIdentifier, string lang = null)
        {
            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:get_url";
            req.Params["ObjectIdentifier"] = ewObjectIdentifier;
            // The Lang parameter is sent only for a non-empty language, so null and "" both leave
            // the choice to the server.
            if (!string.IsNullOrEmpty(lang))
            {
                req.Params.Set("Lang", DataType.Text, lang);
            }
            req.ExecuteRequest();
            return req.Response.Params.GetString("EwObjectUrl", false);
        }

        /// <summary>
        /// Vrati URL z EW objektu; pokud je relativni, doplni jej o absolutni cestu projektu v tomto Centaur serveru.
        /// </summary>
        /// <param name="ewObjectIdentifier"></param>
        /// <returns></returns>
        public static string GetUrlComplete(string ewObjectIdentifier, string lang = null)
        {
            // Only URLs starting with '/' and longer than one character are rewritten. For example
            // "/shop/item" becomes ProjectHttpRootPath + "shop/item", with the leading slash
            // dropped because the root path is prepended directly. A bare "/", an empty result or
            // an absolute URL is returned unchanged.
            string url = GetUrl(ewObjectIdentifier, lang);
            if (!string.IsNullOrEmpty(url) && url.Length > 1 && url[0] == '/'  ) 
            {
                url = Project.Instance.ProjectHttpRootPath + url.Substring(1);
            }
            return url;
        }
        /// <summary>
        /// Checks existence first so a missing object and a missing URL get distinct messages, then
        /// opens the complete URL through the shell. This takes two server round trips before the
        /// browser starts.
        /// </summary>
        public static void OpenDefaultPreviewInWebBrowser(string ewObjId, string lang = null)
        {
            if (ObjectExists(ewObjId))
            {
                string url = GetUrlComplete(ewObjId, lang);
                if (string.IsNullOrEmpty(url))
                {
                    MessageBox.Show(string.Format(Resources.EwObjectsManager_OpenDefaultPreviewInWebBrowser_UrlNotFound, ewObjId),
                                        Resources.EwObjectsManager_OpenDefaultPreviewInWebBrowser_Error);
                }
                else
                {
                    try
                    {
                        // Process.Start with a URL hands it to the shell's default handler; any
                        // exception from it is caught and shown as an error message containing the
                        // URL.
                        Process.Start(url);
                    }
                    catch
                    {
                        ErrorHandlingManager.ShowMessageBox(string.Format(Resources.Error_EwObjectsManager_OpenDefaultPreviewInWebBrowser, url));
                    }
                }
            }
            else
            {
                MessageBox.Show(string.Format(Resources.EwObjectsManager_OpenDefaultPreviewInWebBrowser_EwObjectNotFound, ewObjId),
                                    Resources.EwObjectsManager_OpenDefaultPreviewInWebBrowser_Error);
            }
        }

        /// <summary>
        /// Generic server-side function call on one object: the caller's Params are nested under
        /// "Params", and the whole response Params object is returned unchanged for the caller to
        /// read.
        /// </summary>
        public static Params ObjectExecuteFunction(string ewObjectIdentifier, string function, Params parameters)
        {
            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:function";
            req.Params["ObjectIdentifier"] = ewObjectIdentifier;
            req.Params["Params"] = parameters;
            req.Params["Function"] = function;
            req.ExecuteRequest();
            return req.Response.Params;
        }

        /// <summary>
        /// Decides per file whether data travels inline with the upload request or is sent ahead as
        /// a preupload. The array returned holds MemberwiseClone results rather than the caller's
        /// entries, and it keeps the same order and length.
        /// </summary>
        private static NamedDataFile[] ObjectPreUploadData(string ewObjectIdentifier, NamedDataFile[] dataFiles)
        {
            NamedDataFile[] dataFilesPointerClone = new NamedDataFile[dataFiles.Length];
            int i = 0;
            foreach (var df in dataFiles)
            {
                dataFilesPointerClone[i++] = df.MemberwiseClone();
            }
            foreach (var df in dataFilesPointerClone)
            {
                // Size rules with the 16384-byte threshold, traced: a 10000-byte file not yet
                // loaded is read into memory and sent inline; a 20000-byte file, loaded or not, is
                // preuploaded. A loaded 20000-byte file also has RawData cleared. A loaded file of
                // exactly 16384 bytes stays inline, while an unloaded one of that size is
                // preuploaded.
                if (!df.IsDataLoaded)
                {
                    // pouze pokud ma data velikost, kterou rozumne nacist do pameti.
                    if (df.DataSize < 16384L)
                    {
                        df.DataFileLoad();
                    }
                    else
                    {
                        UploadContentTool.PreuploadEwObjectData(ewObjectIdentifier, df);
                    }
                }
                else
                {
                    if (df.DataSize > 16384L)
                    {
                        UploadContentTool.PreuploadEwObjectData(ewObjectIdentifier, df);
                        // Clearing RawData on the copy keeps the upload request from carrying the
                        // same bytes the preupload already sent.
                        df.RawData = null; // aby se data neposilala dvakrat
                    }
                }
            }
            return dataFilesPointerClone;
        }

        /// <summary>
        /// Upload sequence whose order matters: first the server drops preuploaded fragments left
        /// for this object, then large files are preuploaded. Next a permissions check request is
        /// sent, and finally the upload request carries the prepared file list. Clearing must come
        /// first so it cannot remove the fragments sent by this call.
        /// </summary>
        public static void ObjectUploadData(string ewObjectIdentifier, NamedDataFile[] dataFiles)
        {
            // FTP dopocet - smazani fragmentu, ktere patri k danemu editovanemu objektu.
            var reqClear = new Params();
            reqClear["ObjectIdentifier"] = ewObjectIdentifier;
            ModuleIndex.GetModuleEasyWeb().ExecuteParams("ew_objects:preupload_fragment_clear", reqClear);

            // Preuploads happen here, before the permissions check request is sent.
            var dataFilesPointerClone = ObjectPreUploadData(ewObjectIdentifier, dataFiles);

            var req2 = new CentaurParamsService();
            req2.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req2.Action = "ew_objects:upload_perms_check";
            req2.Params["ObjectIdentifier"] = ewObjectIdentifier;
            req2.ExecuteRequest();

            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:upload";
            req.Params["ObjectIdentifier"] = ewObjectIdentifier;
            req.Params["DataFiles"] = dataFilesPointerClone;
            req.ExecuteRequest();
        }
        /// <summary>
        /// Sends files to the upload_test action along with the names of files to return, and casts
        /// the response DataFiles straight to an array.
        /// </summary>
        public static NamedDataFile[] ObjectUploadDataTest(string ewObjectIdentifier, NamedDataFile[] aDataFiles, string[] aReturnFiles)
        {
            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:upload_test";
            req.Params["ObjectIdentifier"] = ewObjectIdentifier;
            req.Params["DataFiles"] = aDataFiles;
            req.Params["ReturnFiles"] = aReturnFiles;
            req.ExecuteRequest();
            return (NamedDataFile[])req.Response.Params["DataFiles"];
        }

        /// <summary>
        /// Single-name convenience over the array overload; returns null when the server returns no
        /// files.
        /// </summary>
        public static NamedDataFile ObjectDownloadData(string ewObjectIdentifier, string dataName)
        {
            NamedDataFile[] data = ObjectDownloadData(ewObjectIdentifier, new[] { dataName });
            return (data.Length > 0) ? data[0] : null;
        }
        /// <summary>
        /// Returns the response DataFiles cast to an array, in whatever order and count the server
        /// sends.
        /// </summary>
        public static NamedDataFile[] ObjectDownloadData(string ewObjectIdentifier, string[] dataNames)
        {
            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:download";
            req.Params["ObjectIdentifier"] = ewObjectIdentifier;
            req.Params["DataNames"] = dataNames;
            req.ExecuteRequest();
            return (NamedDataFile[])req.Response.Params["DataFiles"];
        }

        /// <summary>
        /// Single-name wrapper that returns the first entry's flag, or false when the server
        /// returns no entries.
        /// </summary>
        public static bool ObjectDataExists(string ewObjectIdentifier, string dataName)
        {
            var dataNameExistsArr = ObjectDataExists(ewObjectIdentifier, new[] { dataName });
            return dataNameExistsArr.Count > 0 ? dataNameExistsArr[0].Value : false;
        }
        /// <summary>
        /// Returns the server's list of name/existence pairs; the cast assumes the response holds
        /// that type under DataNamesExists.
        /// </summary>
        public static IList<KeyValuePair<string, bool>> ObjectDataExists(string ewObjectIdentifier, string[] dataNames)
        {
            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:data_exists";
            req.Params["ObjectIdentifier"] = ewObjectIdentifier;
            req.Params["DataNames"] = dataNames;
            req.ExecuteRequest();
            return (IList<KeyValuePair<string, bool>>)req.Response.Params["DataNamesExists"];
        }

        /// <summary>
        /// Always asks for "properties" alongside the requested names, adding it only when it is
        /// not already listed (case-sensitive), so ["image"] becomes ["image", "properties"]. The
        /// downloaded files are then wrapped in ItemComplexData.
        /// </summary>
        public static ItemComplexData ObjectDownloadComplexData(string ewObjectIdentifier, string[] dataNames)
        {
            List<string> dataNamesAndProperties = new List<string>();
            dataNamesAndProperties.AddRange(dataNames);
            if (!dataNamesAndProperties.Contains("properties"))
            {
                dataNamesAndProperties.Add("properties");
            }
            return new ItemComplexData(ObjectDownloadData(ewObjectIdentifier, dataNamesAndProperties.ToArray()));
        }

        /// <summary>
        /// Asks the server to copy the data files of the source object onto the target object;
        /// nothing is returned to the caller.
        /// </summary>
        public static void ObjectCloneData(string ewObjectIdentifierSource, string ewObjectIdentifierTarget)
        {
            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:clone_data_files";
            req.Params["ObjectIdentifierSource"] = ewObjectIdentifierSource;
            req.Params["ObjectIdentifierTarget"] = ewObjectIdentifierTarget;
            req.ExecuteRequest();
        }

        /// <summary>
        /// Asks the server to delete the named data files of one object.
        /// </summary>
        public static void ObjectDeleteData(string ewObjectIdentifier, string[] dataNames)
        {
            var req = new CentaurParamsService();
            req.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            req.Action = "ew_objects:delete_data_files";
            req.Params["ObjectIdentifier"] = ewObjectIdentifier;
            req.Params["DataNames"] = dataNames;
            req.ExecuteRequest();
        }

        /// <summary>
        /// Lazy one-time load: the server returns an XML string under "xml", and each Action child
        /// element becomes one action info in the shared list. Every public action method calls
        /// this first, so callers need no explicit initialisation.
        /// </summary>
        public static void InitializeCustomUserActionsList()
        {
            if (_CustomUserActionsLoaded) return;
            var res = ModuleIndex.GetModuleEasyWeb().ExecuteParams("ew_objects_custom_user_actions:load_actions");
            string xmlActions = Convert.ToString(res.Params["xml"]);
            var xelActions = XElement.Parse(xmlActions);
            foreach (var xelAction in xelActions.Elements("Action"))
            {
                var info = new EwObjectCustomUserActionInfo(xelAction);
                _CustomUserActions.Add(info);
            }
            _CustomUserActionsLoaded = true;
        }

        /// <summary>
        /// Filters the cached actions for one object type and publish context. The result is a lazy
        /// Where query, so the filter runs each time it is enumerated. Root and place arguments are
        /// trimmed, and null is treated as empty before the closure captures them.
        /// </summary>
        public static IEnumerable<EwObjectCustomUserActionInfo> GetCustomUserActions(string ewObjectTypePrefix, string publishRootId, string publishPlace)
        {
            InitializeCustomUserActionsList();
            publishRootId = publishRootId?.Trim() ?? "";
            publishPlace = publishPlace?.Trim() ?? "";
            return _CustomUserActions.Where(o =>
            {
                // An action without a type prefix applies to every type; otherwise its prefix must
                // equal the given one exactly, case included.
                bool isRelevant = string.IsNullOrWhiteSpace(o.EwObjectTypePrefix) || o.EwObjectTypePrefix == ewObjectTypePrefix;
                if (isRelevant)
                {
                    string ewObjPubRootIds = o.PublishRootIds?.Trim() ?? "";
                    string ewObjPubPlaces = o.PublishPlaces?.Trim() ?? "";
                    // When neither root nor place can be compared, because the caller's value or
                    // the action's list is empty on each side, the action passes with no further
                    // checks.
                    if (((publishRootId.Length == 0) || (ewObjPubRootIds.Length == 0))
                        && ((publishPlace.Length == 0) || (ewObjPubPlaces.Length == 0)))
                    {
                        // definovany prazdny sznam v actions, nasledne se vse propousti
                        return isRelevant;
                    }
                    if ((publishRootId.Length > 0) && (ewObjPubRootIds.Length > 0))
                    {
                        // Root lists are split on spaces and commas and matched
                        // case-insensitively; for example PublishRootIds "main, Shop" with
                        // publishRootId "shop" matches, while "blog" does not.
                        isRelevant &= ewObjPubRootIds
                            .Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(s => s.Trim())
                            .Where(s => s.Length > 0)
                            .Any(s => StringComparer.InvariantCultureIgnoreCase.Equals(s, publishRootId));
                    }
                    // Place filtering runs only if the root check passed and both place values are
                    // non-empty.
                    if (isRelevant && (publishPlace.Length > 0) && (ewObjPubPlaces.Length > 0))
                    {
                        // Support for negative placeable
                        bool negativePlace = ewObjPubPlaces.StartsWith("!");

                        if (negativePlace)
                        {
                            ewObjPubPlaces = ewObjPubPlaces.Substring(1).Trim();
                            // A list of only "!" excludes the action outright; isRelevant is true
                            // at this point, so this returns false.
                            if (ewObjPubPlaces.Length == 0)
                            {
                                return !isRelevant;
                            }
                        }
                        
                        // The XOR flips the match result for negative lists. With PublishPlaces
                        // "!a, b" and publishPlace "B", a match is found and true XOR true gives
                        // false, so the action is hidden. With publishPlace "c", false XOR true
                        // gives true, so it stays.
                        isRelevant &= negativePlace ^ ewObjPubPlaces.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(s => s.Trim())
                            .Where(s => s.Length > 0)
                            .Any(s => StringComparer.InvariantCultureIgnoreCase.Equals(s, publishPlace));
                    }
                }
                return isRelevant;
            });
        }

        /// <summary>
        /// Looks up the action by identifier using an ordinal comparison, taking the first match;
        /// an unknown identifier silently does nothing. It then optionally asks for confirmation
        /// and dispatches on RunType.
        /// </summary>
        public static void ExecuteCustomUserAction(string actionIdentifier, string[] ewObjIdArray)
        {
            InitializeCustomUserActionsList();
            var actionInfo = _CustomUserActions.FirstOrDefault(o => o.Identifier == actionIdentifier);
            if (actionInfo != null)
            {
                bool execute = true;
                // HtmlDialog actions skip the confirmation box because the dialog itself is the
                // user's chance to cancel.
                if (actionInfo.RequireConfirm && (actionInfo.RunType != EwObjectCustomUserActionRunType.HtmlDialog))
                {
                    // Of Yes, No and Cancel, only Yes runs the action; the message receives the
                    // action name, description and number of selected objects.
                    execute = MessageBox.Show(string.Format(Resources.EwObjectsManager_ExecuteCustomUserAction_Message, actionInfo.DisplayName, actionInfo.Description, ewObjIdArray.Length),
                        Resources.EwObjectsManager_ExecuteCustomUserAction_Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                }

                if (execute)
                {
                    if (actionInfo.RunType == EwObjectCustomUserActionRunType.ScriptWithReport)
                    {
                        // Runs the server script exclusively and shows its output in a report view
                        // titled with the action's display name.
                        var req = new QxScript(ModuleIndex.GetQxModule(), "CustomUserAction", isExclusive: true);
                        req.Params["ActionIdentifier"] = actionInfo.Identifier;
                        req.Params["EwObjIdArray"] = ewObjIdArray;
                        TextReportsManager.ExecuteQxScriptWithReportView(req, string.Format(Resources.EwObjectsManager_ExecuteCustomUserAction_UserAction, actionInfo.DisplayName));
                    }
                    else if (actionInfo.RunType == EwObjectCustomUserActionRunType.WebScript)
                    {
                        // Runs the web script on the server with no client-side output; the
                        // response is not read.
                        var req = new Params();
                        req["ActionIdentifier"] = actionInfo.Identifier;
                        req["EwObjIdArray"] = ewObjIdArray;
                        ModuleIndex.GetModuleEasyWeb().ExecuteParams("ew_objects_custom_user_actions:run_web_script_over_objects", req);
                    }
                    else if (actionInfo.RunType == EwObjectCustomUserActionRunType.HtmlDialog)
                    {
                        // Otevreni dialogu, v nem je na strane prohlizece HTML kod pro nastaveni uzivatelskych voleb akce.
                        // Po ulozeni dialogu bude na serveru spustena specialni akce ktera provede svou akci s pouzitim konfigurace z dialogu.
                        DialogCustomActionHtml.Execute(actionInfo, ewObjIdArray);
                    }
                }
            }
        }

        /// <summary>
        /// Called after the HTML dialog is saved. It repeats the script or web-script dispatch with
        /// the dialog's JSON added as text under JsonData. It branches on the passed run type, not
        /// actionInfo.RunType, and any other run type does nothing.
        /// </summary>
        public static void ExecuteCustomUserActionFromHtmlDialog(EwObjectCustomUserActionRunType actionRunType, EwObjectCustomUserActionInfo actionInfo, string[] ewObjIdArray, string jsonData)
        {
            InitializeCustomUserActionsList();
            if (actionRunType == EwObjectCustomUserActionRunType.ScriptWithReport)
            {
                var req = new QxScript(ModuleIndex.GetQxModule(), "CustomUserAction", isExclusive: true);
                req.Params["ActionIdentifier"] = actionInfo.Identifier;
                req.Params["EwObjIdArray"] = ewObjIdArray;
                req.Params.Add("JsonData", DataType.Text, jsonData);
                TextReportsManager.ExecuteQxScriptWithReportView(req, string.Format(Resources.EwObjectsManager_ExecuteCustomUserAction_UserAction, actionInfo.DisplayName));
            }
            else if (actionRunType == EwObjectCustomUserActionRunType.WebScript)
            {
                var req = new Params();
                req["ActionIdentifier"] = actionInfo.Identifier;
                req["EwObjIdArray"] = ewObjIdArray;
                req.Add("JsonData", DataType.Text, jsonData);
                ModuleIndex.GetModuleEasyWeb().ExecuteParams("ew_objects_custom_user_actions:run_web_script_over_objects", req);
            }
        }

        /// <summary>
        /// Adds one popup item per action matching the context. Each item is tagged with its action
        /// info, and the click handler reads the identifier back from that tag. Path places the
        /// item in the menu tree, and items are sorted by priority once all are added.
        /// </summary>
        public static void BuildPopupMenuCustomUserActions(PopupMenuProvider popupMenu, string ewObjectTypePrefix, string publishRootName, string publishPlaceName, Func<string[]> getSelectionFunc)
        {
            foreach (var actionInfo in GetCustomUserActions(ewObjectTypePrefix, publishRootName, publishPlaceName))
            {
                Image icon = null;
                if (actionInfo.IconIdentifier != null)
                {
                    // Icons come from Hyper resources named "action_icon_" plus the enum value's
                    // name, requested at size 16.
                    icon = HyperionGate.GetHyperResourceImage("action_icon_" + actionInfo.IconIdentifier.Value.ToString(), 16);
                }
                popupMenu.CreateItemByTreeBuilder(actionInfo.DisplayName, delegate(IPopupMenuItem popupMenuItem)
                {
                    // The selection is fetched when the item is clicked, not when the menu is
                    // built, and a null or empty selection makes the click do nothing.
                    var selArr = getSelectionFunc();
                    if ((selArr != null) && (selArr.Length > 0))
                    {
                        ExecuteCustomUserAction(((EwObjectCustomUserActionInfo)popupMenuItem.Tag).Identifier, selArr);
                    }
                }, actionInfo, icon, actionInfo.Path);
            }

            popupMenu.SortByPriority(true);
        }

        /// <summary>
        /// Specific handling pro Navigator, kde uzivatelske akce musi podle aktualniho vyberu nastavovat Enabled prislusnych polozek v menu.
        /// Do Tag u BarSubitem/BarItem se uklada pouze label. Nutno proto toto nastaveni provadet na zaklade jmena polozky v menu.
        /// </summary>
        /// <param name="links"></param>
        /// <param name="selectCount"></param>
        public static void UpdatePopupMenuSelectionContextEnabled(DevExpress.XtraBars.BarItemLinkCollection links, int selectCount)
        {
            // Walks every link and recurses into sub-menus, so actions nested under a Path are
            // also updated. Items whose tag chain does not lead to an action info keep their
            // current Enabled state.
            for (int i = 0; i < links.Count; i++)
            {
                var item = links[i].Item;
                var popupMenuItem = item.Tag as Zenrilin.Windows.Forms.IPopupMenuItem;
                if (popupMenuItem != null)
                {
                    var actionInfo = popupMenuItem.Tag as EwObjectCustomUserActionInfo;
                    if (actionInfo != null)
                    {
                        // One selected object always enables the action; several enable it only if
                        // AllowMultiselectRun is set. Zero selected disables it, so 1 gives true,
                        // 3 gives AllowMultiselectRun, and 0 gives false.
                        bool enabled = selectCount == 1 ? true : (actionInfo.AllowMultiselectRun && selectCount > 1);
                        item.Enabled = enabled;
                    }
                }
                if (item is DevExpress.XtraBars.BarSubItem)
                {
                    UpdatePopupMenuSelectionContextEnabled(((DevExpress.XtraBars.BarSubItem)item).ItemLinks, selectCount);
                }
            }
        }

        /// <summary>
        /// Fills a Hyper sub-menu and hides it when no action matched, so no empty sub-menu is
        /// shown.
        /// </summary>
        public static void BuildHyperMenuCustomUserActions(MenuSubItems parentMenuItem, string ewObjectTypePrefix, string publishRootName, string publishPlaceName, Func<string[]> getSelectionFunc)
        {
            // MenuItem satisfies the ToolBarButton constraint, and each created item is cast to
            // IContextMenuItem before being added to the menu.
            BuildHyperCustomUserActions<Hyperion.Schema.MenuItem>(ewObjectTypePrefix, publishRootName, publishPlaceName, it => parentMenuItem.Items.Add((IContextMenuItem)it), getSelectionFunc);
            parentMenuItem.Visible = parentMenuItem.Items.Count > 0;
        }

        /// <summary>
        /// Same as the menu variant, but adds plain toolbar buttons and hides the toolbar group
        /// when it ends up empty.
        /// </summary>
        public static void BuildHyperToolBarCustomUserActions(ToolBarSubItems parentToolBarItem, string ewObjectTypePrefix, string publishRootName, string publishPlaceName, Func<string[]> getSelectionFunc)
        {
            BuildHyperCustomUserActions<Hyperion.Schema.ToolBarButton>(ewObjectTypePrefix, publishRootName, publishPlaceName, it => parentToolBarItem.Items.Add(it), getSelectionFunc);
            parentToolBarItem.Visible = parentToolBarItem.Items.Count > 0;
        }

        /// <summary>
        /// Shared builder for menu and toolbar items. It creates a T per matching action and stores
        /// the action info in the item's Params under "ActionInfo", where the click handler later
        /// reads it back through sender. The callback decides where each item is attached.
        /// </summary>
        private static void BuildHyperCustomUserActions<T>(string ewObjectTypePrefix, string publishRootName, string publishPlaceName, Action<IToolBarItem> hadleCreatedItem, Func<string[]> getSelectionFunc) where T : Hyperion.Schema.ToolBarButton, new()
        {
            foreach (var actionInfo in GetCustomUserActions(ewObjectTypePrefix, publishRootName, publishPlaceName))
            {
                var mi = new T();
                mi.Caption = actionInfo.DisplayName;
                mi.Params["ActionInfo"] = actionInfo;
                // Icon
                if (actionInfo.IconIdentifier != null)
                {
                    // Hyper items look up the icon globally under the ew_system namespace, unlike
                    // the popup variant, which requests an image at size 16.
                    mi.Image = HyperionApplication.FindResourceGlobal<IImageResource>("ew_system:action_icon_" + actionInfo.IconIdentifier.Value.ToString());
                }
                // Nabude enabled, ktere je uplne dole v PopupMenu/BarItemsEnabled.
                mi.Enabled = false;
                // Event
                mi.OnExecute += delegate(object sender, CommandExecuteEventArgs args)
                {
                    // As in the popup variant, the selection is read at click time, and a null or
                    // empty selection does nothing.
                    var selArr = getSelectionFunc();
                    if ((selArr != null) && (selArr.Length > 0))
                    {
                        ExecuteCustomUserAction(((EwObjectCustomUserActionInfo)((T)sender).Params["ActionInfo"]).Identifier, selArr);
                    }
                };

                hadleCreatedItem(mi);
            }
        }
    }

    /// <summary>
    /// Vlastni definice akci - načítány z XML s konfigurací projektu.
    /// </summary>
    public class EwObjectCustomUserActionInfo
    {
        /// <summary>
        /// Konstruktor, xml node nactene z repozitare.
        /// </summary>
        /// <param name="xelAction"></param>
        public EwObjectCustomUserActionInfo(XElement xelAction)
        {
            // Each property is read from one attribute of the Action element; the XElement helper
            // methods decide what an absent attribute yields.
            Identifier = xelAction.GetAttribute("Identifier");
            EwObjectTypePrefix = xelAction.GetAttribute("EwObjectTypePrefix");
            AllowMultiselectRun = xelAction.GetAttributeBoolean("AllowMultiselectRun");
            RunType = xelAction.GetAttributeEnum<EwObjectCustomUserActionRunType>("RunType");
            RequireConfirm = xelAction.GetAttributeBoolean("RequireConfirm");
            // A nullable enum, so an action may have no icon; the menu builders then leave the
            // image unset.
            IconIdentifier = xelAction.GetAttributeEnumNullable<EwObjectCustomUserActionIconIdentifier>("IconIdentifier");
            Path = xelAction.GetAttribute("Path");
            DisplayName = xelAction.GetAttribute("DisplayName");
            Description = xelAction.GetAttribute("Description");
            // Space- or comma-separated list compared case-insensitively in GetCustomUserActions;
            // empty or whitespace-only means no root restriction.
            PublishRootIds = xelAction.GetAttribute("PublishRootIds");
            // Same list format as PublishRootIds, except that a leading "!" turns it into a list
            // of places where the action is hidden.
            PublishPlaces = xelAction.GetAttribute("PublishPlaces");
            WebScriptName = xelAction.GetAttribute("WebScriptName");
            HtmlDialogWebTemplateName = xelAction.GetAttribute("HtmlDialogWebTemplateName");
            // Dialog size and resizability are read for every action, but only HtmlDialog actions
            // have a use for them.
            HtmlDialogWindowHeight = xelAction.GetAttributeInt32Nullable("HtmlDialogWindowHeight");
            HtmlDialogWindowWidth = xelAction.GetAttributeInt32Nullable("HtmlDialogWindowWidth");
            HtmlDialogWindowResizable = xelAction.GetAttributeBoolean("HtmlDialogWindowResizable");
        }

        /// <summary>
        /// Unikalni identifikator akce, slouzi jako klic vracen na server pri jejim vykonani.
        /// </summary>
        public string Identifier { get; private set; }
        /// <summary>
        /// Prefix typu objektu, ve kterem se akce objevi v popup menu.
        /// </summary>
        public string EwObjectTypePrefix { get; private set; }
        /// <summary>
        /// Pokud je true, potom je mozne akci spustit i nad vice oznacenymi objekty.
        /// </summary>
        public bool AllowMultiselectRun { get; private set; }
        /// <summary>
        /// Urcuje typ provedeni akce, tj. jaky service se musi provest na serveru nebo ve Windows klientovi.
        /// </summary>
        public EwObjectCustomUserActionRunType RunType { get; private set; }
        /// <summary>
        /// Pokud je true, pred spustenim akce je vyzadovano potvrzeni uzivatelem.
        /// </summary>
        public bool RequireConfirm { get; private set; }
        /// <summary>
        /// Optional, ikona urcena jako predem prirazena sada symbolu zde uvedenych.
        /// </summary>
        public EwObjectCustomUserActionIconIdentifier? IconIdentifier { get; private set; }
        /// <summary>
        /// Tak jako ostatni menu aktualne (Admin Tools) lze uhner aktiony do stromu dle Path.
        /// </summary>
        public string Path { get; private set; }
        /// <summary>
        /// Displayname akce.
        /// </summary>
        public string DisplayName { get; private set; }
        /// <summary>
        /// Detailni popis akce.
        /// </summary>
        public string Description { get; private set; }
        /// <summary>
        /// Viditelne pouze pro typy objektu, ktere jsou napublikovany v uvedenych publishRootIds
        /// </summary>
        public string PublishRootIds { get; private set; }
        /// <summary>
        /// Pokus je definovano, ze vlastni akce se udela pouze v EW objektech ktere jsou publikovane v danych umistenich EW object places  
        /// </summary>
        public string PublishPlaces { get; private set; }
        /// <summary>
        /// Pokud je RunType=WebScript, potom obsahuje nazev akce v EW objektu typu WebScript; Jinak je nevyuzambem
        /// </summary>
        public string WebScriptName { get; private set; }
        /// <summary>
        /// Nazev HTML dialog web templaty v ramci projektu, pouzivan v pripade RunType==HtmlDialog.
        /// </summary>
        public string HtmlDialogWebTemplateName { get; set; }
        /// <summary>
        /// Volitelne, vyska dialoku v ramci RunType==HtmlDialog
        /// </summary>
        public int? HtmlDialogWindowHeight { get; set; }
        /// <summary>
        /// Volitelne, sirka dialoku v ramvi RunType==HtmlDialog
        /// </summary>
        public int? HtmlDialogWindowWidth { get; set; }
        /// <summary>
        /// Volitelne, zda lze v dialogu resizobat, pouze v ramci RunType==HtmlDialog
        /// </summary>
        public bool HtmlDialogWindowResizable { get; set; }
    }
}
