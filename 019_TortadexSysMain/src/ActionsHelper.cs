/*
 * Builds and caches two lists of action shortcuts, which EnumActions then yields: local ones
 * first, then server-defined ones. RefreshActionsStatus clears both caches and sorts application
 * actions into visible and offline groups. When the Centaur connection is up, it also reads a
 * server XML list of client shortcuts and checks permission templates in one batch call. Each
 * permission result is written back to the application's action registry. Until
 * RefreshActionsStatus has run, EnumActions yields nothing because both lists start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Centaur.Client;
using Zenrilin;
using Zenrilin.Xml;
using Tortadex.CentaurClient;
using Tortadex.Application;

namespace Tortadex.SysMain
{
    public static class ActionsHelper
    {
        /// <summary>
        /// Обновление текущей статистики действий (кэширование)
        /// </summary>
        public static void RefreshActionsStatus()
        {
            _ServerActions.Clear();
            _LocalActions.Clear();

            var visibleActions = new List<IPluginAction>();
            var offlineActions = new List<IPluginAction>();
            // The connection state is read once, so the server list and the permission checks
            // below act on the same answer even if the connection changes during the refresh.
            bool centaurConnected = CentaurProvider.Instance.Connected;

            XElement serverResult = null;
            if (centaurConnected)
            {
                var responseParams = CentaurProvider.Instance.CentaurMod_icarus.ExecuteParams("get_actions_list");
                if (responseParams.Params.ContainsAndNotNullOrEmpty("xml"))
                    serverResult = XElement.Parse(Convert.ToString((object)responseParams.Params["xml"]));
            }

            foreach (var action in Tortadex.Application.TortadexApplication.Actions.OfType<IPluginAction>())
            {
                // PluginActionItem instances are sorted by their own flags without calling
                // CanExecute. Their server actions are skipped here and can only appear through
                // the XML list. Any other action is kept only if CanExecute(null) returns true.
                var action2 = action as PluginActionItem;
                if (action2 != null)
                {
                    // это наш класс, не запрашивающий права для выполнения
                    if (action2.IsServerAction)
                        // обрабатывается в следующем цикле
                        continue;
                    if (action2.OfflineEnabled)
                        offlineActions.Add(action);
                    else
                        visibleActions.Add(action);
                }
                else if (action.CanExecute(null)) // другой
                    // добавляем в список видимых действий
                    visibleActions.Add(action);
            }

            if (serverResult != null)
            {
                foreach (var el in serverResult.Elements())
                {
                    // Only elements whose action_type attribute, lowercased, equals "client"
                    // become shortcuts; every other element is skipped.
                    if (el.GetAttribute("action_type").ToLower() != "client")
                        continue; // обработаем только клиентские ссылки

                    var actionIdentifier = el.GetAttribute("action");
                    var actionItem = TortadexApplication.Actions.FindAction(actionIdentifier);
                    if (actionItem != null)
                    {
                        var scutInfo = new ActionShortcutLinkInfo();

                        scutInfo.MenuTreePath = el.GetAttribute("menu_tree_path");
                        scutInfo.Action = actionItem;

                        // Each context_param child with a non-empty name becomes a NamedParams
                        // entry, and a repeated name overwrites the earlier value. If no entry
                        // survives, ContextParams stays null, so Execute and GetIcon16 pass null
                        // to the action.
                        var pars = el.Elements("context_param").ToArray();
                        if (pars.Length > 0)
                        {
                            var cps = new NamedParams();
                            foreach (var par in pars)
                            {
                                string name = par.GetAttribute("name");
                                if (!string.IsNullOrEmpty(name))
                                    cps[name] = par.GetAttribute("value");
                            }
                            if (cps.Count > 0)
                                scutInfo.ContextParams = cps;
                        }

                        // Server shortcuts are not added to the permission batch below; they are
                        // cached as found.
                        _ServerActions.Add(scutInfo);
                    }
                    else
                        Logger.Write(LogLevel.Warning, string.Format("Can't find action! Action: '{0}'", actionIdentifier));
                }
            }

            HashSet<IPluginAction> deniedActions = new HashSet<IPluginAction>();

            // Only visible, non-offline actions with a non-empty PermsTemplate are checked.
            // Results come back by position, so the template at index 2 has its answer in
            // permResults[2].
            var actionsWithPerms = visibleActions.Where(o => !string.IsNullOrEmpty(o.PermsTemplate)).ToList();
            if (actionsWithPerms.Count > 0)
            {
                var permChecks = actionsWithPerms.Select(o => o.PermsTemplate).ToArray();
                bool[] permResults = null;
                if (centaurConnected) // для действий, работающих при выключенном клиенте, мы уже перешли только на локальные проверки
                    permResults = CentaurProvider.Instance.CheckPermTemplateArray(permChecks);
                for (int i = 0; i < actionsWithPerms.Count; i++)
                {
                    var actionItem = actionsWithPerms[i];
                    // When disconnected, permResults stays null, so every templated visible action
                    // is recorded as lacking permission and is left out of the local list.
                    var hasPerms = permResults != null && permResults[i];
                    Tortadex.Application.TortadexApplication.Actions.SetActionPermStatus(actionItem.ActionIdentifier, hasPerms);
                    if (!hasPerms)
                        deniedActions.Add(actionItem);
                }
            }

            foreach (var action in visibleActions.Where(o => o.UserVisible))
            {
                if (deniedActions.Contains(action))
                    continue;
                _LocalActions.Add(new ActionShortcutLinkInfo() { Action = action, MenuTreePath = action.MenuTreePath });
            }
            // Offline actions never enter the permission check, so only UserVisible decides
            // whether they are listed.
            foreach (var action in offlineActions.Where(o => o.UserVisible))
            {
                _LocalActions.Add(new ActionShortcutLinkInfo() { Action = action, MenuTreePath = action.MenuTreePath });
            }
        }

        public static IEnumerable<ActionShortcutLinkInfo> EnumActions()
        {
            foreach (var action in _LocalActions)
            {
                yield return action;
            }
            foreach (var shortcut in _ServerActions)
            {
                yield return shortcut;
            }
        }

        /// <summary>
        /// These static lists are shared by all callers and are cleared and refilled on every
        /// refresh.
        /// </summary>
        private static readonly List<ActionShortcutLinkInfo> _ServerActions = new List<ActionShortcutLinkInfo>();
        private static readonly List<ActionShortcutLinkInfo> _LocalActions = new List<ActionShortcutLinkInfo>();
    }
}
