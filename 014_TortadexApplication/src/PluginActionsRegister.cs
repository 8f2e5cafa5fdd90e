/*
 * Keeps the registered plugin actions in three dictionaries that share ActionInfo entries: by
 * case-insensitive identifier, by GUID and by class. RegisterModule turns each exported type
 * carrying a PluginActionAttribute into a PluginActionItem, while RegisterActions adds ready-made
 * actions without a class entry. Lookups return null when nothing matches, and a permission flag
 * stored on each entry decides whether actions with a permission template are allowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;

namespace Tortadex.Application
{
    public class PluginActionsRegister : IEnumerable<IPluginActionBase>
    {
        internal PluginActionsRegister()
        {
           
        }

        public void RegisterModule(PluginModule aPluginModule)
        {
            Assembly moduleAssembly = aPluginModule.Assembly;
            Type[] types = aPluginModule.GetExportedTypes();            
             foreach(Type aType in types)
             {
                 PluginActionAttribute pluginAction = Zenrilin.Utils.CustomAttributeProviderExtensions.GetCustomAttribute<PluginActionAttribute>(aType);
                 if (pluginAction != null)
                 {
                     PluginActionItem actionItem = new PluginActionItem(aPluginModule, aType, pluginAction);
                     this.RegisterActionInternal(actionItem, aType);
                 }
             }
        }
        private void RegisterActionInternal(IPluginActionBase aAction, Type aClassType = null)
        {
            if (aAction == null)
                throw new ArgumentNullException();
            // Actions without an identifier are silently skipped, and an action whose identifier
            // is already present, compared case-insensitively, is ignored, so the first
            // registration wins.
            if (string.IsNullOrEmpty(aAction.ActionIdentifier))
                return;
            if (_Actions.ContainsKey(aAction.ActionIdentifier))            
                return;

            ActionInfo actionInfo = new ActionInfo(aAction);
            this._Actions.Add(aAction.ActionIdentifier, actionInfo );

            PluginActionItem pluginActionItem = aAction as PluginActionItem;
            // Only PluginActionItem instances with a non-empty GUID are indexed by GUID; the
            // identifier entry is added before this duplicate check, so after the exception the
            // action remains findable by identifier.
            if (pluginActionItem != null && pluginActionItem.ActionGuid != Guid.Empty )
            {
                if (this._ActionsListByActionGuid.ContainsKey(pluginActionItem.ActionGuid))
                    throw new TortadexException(string.Format("Can't register IcarusAction with guid '{0}' because of identifier duplicity!", pluginActionItem.ActionGuid));
                this._ActionsListByActionGuid.Add(pluginActionItem.ActionGuid, actionInfo);
            }
            // A later registration for the same class replaces the earlier class entry.
            if (aClassType != null)
                this._ActionsListByClass[aClassType] = actionInfo;
           
        }

        public IPluginActionBase[] GetActionsOfModule(PluginModule aPluginModule)
        {
            return this.GetActionsOfModule(aPluginModule.Name);
        }
        public IPluginActionBase[] GetActionsOfModule(string aPluginModuleName)
        {
            // Linear scan of all entries, comparing module names exactly.
            return 
                this._Actions.Values
                .Where(actionInfo => actionInfo.Action.ModuleName == aPluginModuleName)
                .Select(actionInfo => actionInfo.Action).ToArray();
        }

        public IPluginActionBase FindAction(string aActionIdentifierOrGuid)
        {
            try
            {
                // A string that parses as a GUID is looked up only by GUID, returning null if
                // unknown; any parse failure falls through to the identifier lookup.
                Guid guid = new Guid(aActionIdentifierOrGuid);
                return FindActionByGuid(guid);
            }
            catch { }
            return FindActionByIdentifier(aActionIdentifierOrGuid);
        }

        public IPluginActionBase FindActionByGuid(Guid aGuid)
        {
            ActionInfo actionInfo = null;
            // TryGetValue leaves actionInfo null on a miss.
            this._ActionsListByActionGuid.TryGetValue(aGuid, out actionInfo);
            return  actionInfo == null? null : actionInfo.Action;
        }
        public IPluginActionBase FindActionByClass(Type aClassType)
        {
            ActionInfo actionInfo;
            this._ActionsListByClass.TryGetValue(aClassType, out actionInfo);
            return actionInfo == null ? null : actionInfo.Action;
        }

        public  IPluginActionBase FindActionByIdentifier(string aActionIdentifier)
        {
            ActionInfo actionInfo;
            this._Actions.TryGetValue(aActionIdentifier, out actionInfo);
            if (actionInfo == null)
                return null;
            return actionInfo.Action;
        }

        #region IEnumerable<IPluginActionBase> Members

        public IEnumerator<IPluginActionBase> GetEnumerator()
        {
            // Enumerates through the identifier dictionary, so each registered action appears
            // once.
            return this._Actions.Values.Select(o=>o.Action).GetEnumerator();            
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();            
        }

        public void RegisterActions(IPluginActionBase[] aActions)
        {
            // These actions get no class entry, so FindActionByClass cannot find them.
            foreach (IPluginActionBase aAction in aActions)
                RegisterActionInternal(aAction);
            
        }

        #endregion

        /// <summary>
        /// Case-insensitive: "Open.File" and "open.file" name the same action.
        /// </summary>
        private readonly Dictionary<string, ActionInfo> _Actions = new Dictionary<string, ActionInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Guid, ActionInfo> _ActionsListByActionGuid = new Dictionary<Guid, ActionInfo>();
        private readonly Dictionary<Type, ActionInfo> _ActionsListByClass = new Dictionary<Type, ActionInfo>();

        public void SetActionPermStatus(string aActionIdentifier, bool aPermited)
        {
            ActionInfo actionInfo;
            // Unknown identifiers are ignored.
            if (this._Actions.TryGetValue(aActionIdentifier, out actionInfo))
            {
                actionInfo.Permited = aPermited;
            }
        }
        public bool IsActionPermited(string aActionIdentifier)
        {
            ActionInfo actionInfo;
            // Unknown identifiers report false; known ones defer to ActionInfo.Permited.
            return this._Actions.TryGetValue(aActionIdentifier, out actionInfo) && actionInfo.Permited;            
        }

        private class ActionInfo
        {
            public ActionInfo(IPluginActionBase aAction)
            {
                Action = aAction;
            }

            public IPluginActionBase Action { get; private set; }
            public bool Permited
            {
                get
                {
                    IPluginAction pluginAction = Action as IPluginAction;
                    // An action with a permission template is allowed only after its flag was set
                    // true, since the flag starts false; actions without a template are always
                    // allowed.
                    if ((pluginAction != null) && !string.IsNullOrEmpty(pluginAction.PermsTemplate))
                    {
                        if (!_Permited)
                       {
                           return false;
                       }
                    }
                    return true;
                }
                set { _Permited = value; }
            }
            private bool _Permited;

        }
    }
}
