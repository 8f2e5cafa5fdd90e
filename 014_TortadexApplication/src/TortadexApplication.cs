/*
 * Holds one application object per process and a set of static registries around it: it reads an
 * XML application configuration, expands path aliases, sets up logging, keeps a persistent
 * application identifier, and hosts plugin assemblies together with their actions, forms, detail
 * editors and a MEF composition container. Initialize must run once before anything that reads
 * Instance; Configure runs inside it and fills paths, logging, config handlers and the per-user
 * configuration in a fixed order. Plugin loading brackets its work with
 * BeginCompositionCatalogueRecompose and EndCompositionCatalogueRecompose, so assemblies are
 * queued and the container is built or extended only when the outermost bracket closes.
 * ComposeParts and CompositionContainer throw until that first build has happened.
 */
namespace Tortadex.Application
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;

    using Tortadex.Application.AppTracker;
    using Tortadex.Application.DetailEditors;
    using Tortadex.Application.Profiles;

    using Zenrilin;
    using Zenrilin.Composition;
    using Zenrilin.IO;
    using Zenrilin.Sys;
    using Zenrilin.Xml;

    #endregion // using

    /// <summary>
    /// Only the profiles, configuration objects, name, identifier and active profile live on the
    /// instance; plugin modules, paths, actions, forms, detail editors and MEF state are static and
    /// exist before and apart from Initialize.
    /// </summary>
    public class TortadexApplication
    {
        #region	fields

        /// <summary>
        /// Created with the instance and read through the static Profiles property and both
        /// SetActiveProfile overloads.
        /// </summary>
        private readonly ProfilesIndex _Profiles = new ProfilesIndex();
        private string _ApplicationName = "Tortadex System - Main Framework";
        /// <summary>
        /// Filled in Configure from the application_identifier file, or with a new GUID when that
        /// file is missing, empty or badly formatted.
        /// </summary>
        private string _ApplicationIdentifier = string.Empty;

        /// <summary>
        /// Set inside Configure and reset to null when Initialize fails, so a failed start leaves
        /// Instance null.
        /// </summary>
        private static TortadexApplication _Instance = null;
        private XDocument _Configuration;
        /// <summary>
        /// Alias table used by TranslatePath, created lazily by InitPaths; keys compare
        /// case-insensitively, so "App_Data" and "app_data" are the same alias.
        /// </summary>
        private static Dictionary<string, string> _Paths;
        /// <summary>
        /// Default data folder is the application base path plus "data" and a trailing separator;
        /// the DataPath setter can replace it only before Initialize.
        /// </summary>
        private static string _DataPath = SystemSettings.ApplicationBasePath + "data" + Path.DirectorySeparatorChar;
        private GlobalConfiguration _GlobalConfiguration;
        private WinUserConfiguration _WinUserConfiguration;

        private UserProfile _ActiveProfile;

        /// <summary>
        /// Keyed by the plugin assembly's simple name without case, which is what stops one
        /// assembly name from being registered twice.
        /// </summary>
        private static readonly Dictionary<string, PluginModule> _PluginModules = new Dictionary<string, PluginModule>(StringComparer.OrdinalIgnoreCase);

        #endregion // fields

        #region	initialization

        public TortadexApplication()
        {
        }

        static TortadexApplication()
        {
        }

        #endregion	// initialization

        #region	interface mngm

        public static TortadexApplication Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Three steps run in order: create the instance, Configure it, then build the global
        /// configuration. When the global configuration constructor reports a configuration error
        /// caused by XML parsing of its states file, the file is reset to empty and the constructor
        /// is called a second time. Any exception that escapes, including one from that second
        /// call, clears _Instance and is rethrown.
        /// </summary>
        public static void Initialize(XDocument aConfiguration)
        {
            if (_Instance == null)
            {
                try
                {
                    _Instance = new TortadexApplication();
                    _Instance.Configure(aConfiguration);
                    try
                    {
                        _Instance._GlobalConfiguration = new GlobalConfiguration();
                    }
                    catch (TortadexConfigurationException e)
                    {
                        // The warning includes the raw text of the states file between >>>>> and
                        // <<<<< markers so the broken content is visible in the log.
                        Logger.Write(LogLevel.Warn, e.Message + "\r\nFile content:\r\n>>>>>\r\n" + File.ReadAllText(GlobalConfiguration.ConfigurationStatesFile) + "\r\n<<<<<\r\n", e);
                        XmlException xmlEx = e.InnerException as XmlException;
                        // SourceUri is compared by suffix against the slash-normalized states file
                        // path, so only a parse error in that exact file triggers the reset; other
                        // errors still get the second constructor call without a reset.
                        if (xmlEx != null && xmlEx.SourceUri.EndsWith(PathUtils.UrlNormalizeSlash(GlobalConfiguration.ConfigurationStatesFile), StringComparison.InvariantCultureIgnoreCase))
                        {
                            GlobalConfiguration.CreateEmpty();
                        }

                        _Instance._GlobalConfiguration = new GlobalConfiguration();
                    }
                }
                catch
                {
                    _Instance = null;
                    throw;
                }
            }
            else
            {
                // A second Initialize call is rejected, so the configuration can be applied only
                // once per process unless the first attempt failed.
                throw new TortadexException("Tortadex application instance already initialized!");
            }
        }

        public static bool DesignMode 
        { 
            get { return SystemSettings.DesignMode; } 
        }

        public static bool RuntimeMode
        {
            get { return !SystemSettings.DesignMode; }
        }

        /// <summary>
        /// Order matters here: _Instance is set first so config handlers can already use the static
        /// members, the assembly resolver is hooked before any handler type is loaded, and path
        /// aliases are filled before logging so later steps can use them.
        /// </summary>
        private void Configure(XDocument aConfiguration)
        {
            _Instance = this;

            this.InitAssemblyResolving();
            _Configuration = aConfiguration;
            InitPaths();

            // Each /application/paths/path entry adds an alias; its value is translated with the
            // aliases known so far, so an entry can refer to built-in aliases or to entries listed
            // above it.
            foreach (XElement elPath in _Configuration
                .Elements("application")
                .Elements("paths")
                .Elements("path"))
            {
                string name = elPath.GetAttribute("name");
                string value = elPath.GetAttribute("value");

                // Entries whose name is blank are skipped; a repeated name makes Dictionary.Add
                // throw, which aborts Configure and therefore Initialize.
                if (name.Trim() != String.Empty)
                {
                    _Paths.Add(name, TranslatePath(value));
                }
            }

            // An inline /application/logger element takes priority; only without it is the file
            // data/log4net.conf.xml used, and then the data/log folder is created first.
            XElement elLogger = _Configuration.XPathSelectElement("/application/logger");

            if (elLogger != null)
            {
                Logger.ConfigureFromXElement(elLogger);
            }
            else
            {
                // log4net config standard handler - /app/data/log4net.conf.xml :
                string log4netConf = DataPath + "log4net.conf.xml";
                if (File.Exists(log4netConf))
                {
                    string logDir = DataPath + "log";
                    Directory.CreateDirectory(logDir);

                    Logger.ConfigureFromConfigHandler(logDir, log4netConf);
                }
            }

            try
            {   
                // The empty catch keeps startup going if the name cannot be evaluated; the value
                // is only used for log output and the ApplicationName property.
                _ApplicationName = (string)_Configuration.XPathEvaluate("string(/application[1]/@name)");
            }
            catch
            {
            }

            // Accepts only lowercase letters, digits, hyphens and dots; a GUID's default string
            // form such as "0f8e2c1a-..." matches, while an uppercase or blank-padded value is
            // treated as invalid.
            Regex appIdRegex = new Regex(@"^[a-z0-9-\.]+$");
            string appIdPath = DataPath + "application_identifier";
            if (File.Exists(appIdPath))
            {
                // Only the first line of the ASCII file is read; ReadLine returns null for an
                // empty file, and the null then falls through to the GUID branch below.
                using (StreamReader sr = new StreamReader(appIdPath, Encoding.ASCII, false, 128))
                {
                    _ApplicationIdentifier = sr.ReadLine();
                }
            }
            // A value that fails the pattern is cleared, so the IsNullOrEmpty check below replaces
            // it with a fresh GUID.
            if (_ApplicationIdentifier != null && !appIdRegex.IsMatch(_ApplicationIdentifier))
            {
                // Invalid format; create new
                _ApplicationIdentifier = String.Empty;
            }
            if (String.IsNullOrEmpty(_ApplicationIdentifier))
            {
                _ApplicationIdentifier = Guid.NewGuid().ToString();
            }
            // Write app identifier
            using (StreamWriter sr = new StreamWriter(appIdPath, false, Encoding.ASCII, 128))
            {
                sr.WriteLine(_ApplicationIdentifier);
                sr.Flush();
            }

            Logger.Write(LogLevel.Info, "Application: " + _ApplicationName + " - start loading configuration ...");
            Logger.Write(LogLevel.Info, "Application identifier: " + _ApplicationIdentifier);

            // Each config_handlers/handler element names a class as "Namespace.Type, Assembly"; it
            // is instantiated with its parameterless constructor and given its own element, and a
            // failure in one handler is logged without stopping the rest.
            foreach (XElement elHandler in _Configuration
                .Elements("application")
                .Elements("config_handlers")
                .Elements("handler"))
            {
                try
                {
                    // GetType returns null when the class attribute has no comma, and such
                    // handlers are skipped without any log entry.
                    Type type = GetType(elHandler.GetAttribute("class"));
                    if (type != null)
                    {
                        IMainConfigHandler handler = (IMainConfigHandler)Activator.CreateInstance(type);
                        handler.Configure(elHandler);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(LogLevel.Error, "Error in IMainConfigHandler: ", ex);
                }
            }

            // Three outcomes: an XML parse error in the user states file yields a freshly created
            // empty configuration; an XML error from another source is rethrown; a configuration
            // error with a non-XML cause is only logged, leaving _WinUserConfiguration null.
            try
            {
                _WinUserConfiguration = new WinUserConfiguration();
            }
            catch (TortadexConfigurationException e)
            {
                Logger.Write(LogLevel.Warn, e.Message, e);
                XmlException xmlEx = e.InnerException as XmlException;
                if (xmlEx != null)
                {
                    if (xmlEx.SourceUri.EndsWith(PathUtils.UrlNormalizeSlash(WinUserConfiguration.ConfigurationStatesFile), StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Gen. new WinUserConfiguration file
                        _WinUserConfiguration = WinUserConfiguration.CreateEmpty();
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Seeds the three built-in aliases once; app_data copies DataPath at the time of this
        /// first call, so a later DataPath change does not update that alias.
        /// </summary>
        private static void InitPaths()
        {
            if (_Paths == null)
            {
                _Paths = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                _Paths.Add("app_bin", SystemSettings.ApplicationBasePath + @"bin/actual");
                _Paths.Add("app_base", SystemSettings.ApplicationBasePath);

                _Paths.Add("app_data", DataPath);
            }
        }

        /// <summary>
        /// Replaces every "{:alias:}" token with the alias value; for example "{:app_data:}log"
        /// becomes the data folder followed by "log". String.Replace is case-sensitive, so only
        /// tokens spelled as the stored key are expanded, even though alias lookup elsewhere
        /// ignores case.
        /// </summary>
        public static string TranslatePath(string aPath)
        {
            // Null or empty input yields an empty string rather than null, which LoadPlugins
            // relies on when it tests for an empty path.
            if (string.IsNullOrEmpty(aPath))
            {
                return string.Empty;
            }

            InitPaths();
            string s = aPath;

            foreach (var kvp in _Paths)
            {
                string from = "{:" + kvp.Key + ":}";
                s = s.Replace(from, kvp.Value);
            }

            return s;
        }

        /// <summary>
        /// Adds a new alias or overwrites an existing one, including the built-in ones.
        /// </summary>
        public static void SetPathAlias(string aAlias, string aValue)
        {
            InitPaths();
            _Paths[aAlias] = aValue;
        }

        public static string ApplicationName
        {
            get { return Instance._ApplicationName; }
        }

        public static string ApplicationIdentifier
        {
            get { return Instance._ApplicationIdentifier; }
        }

        public static Assembly GetAssembly(string aAssemblyName)
        {
            return Assembly.Load(aAssemblyName);
        }

        /// <summary>
        /// Splits at the last comma: "Acme.Tools.Handler, AcmeTools" loads assembly "AcmeTools" and
        /// asks it for type "Acme.Tools.Handler". Without a comma the result is null;
        /// Assembly.GetType also returns null when the type is not found, while a missing assembly
        /// throws from Assembly.Load.
        /// </summary>
        public static Type GetType(string aTypeFullName)
        {
            int cpos = aTypeFullName.LastIndexOf(",", StringComparison.Ordinal);
            if (cpos != -1)
            {
                string type_name = aTypeFullName.Substring(0, cpos).Trim();
                return (GetAssembly(aTypeFullName.Substring(cpos + 1).Trim()).GetType(type_name));
            }

            return (null);
        }

        /// <summary>
        /// The setter stores the full path with a forced trailing slash, so DataPath + "log" always
        /// yields a child path.
        /// </summary>
        public static string DataPath
        {
            get { return _DataPath; }
            set
            {
                // Once Initialize has set the instance, the data folder is fixed and any change
                // throws.
                if (_Instance == null)
                {
                    _DataPath = PathUtils.ForceEndSlash(System.IO.Path.GetFullPath(value));
                }
                else
                {
                    throw new TortadexException("Can't change application data path: Application already initialized!");
                }
            }
        }

        /// <summary>
        /// These instance-backed properties dereference Instance, so reading them before Initialize
        /// throws a NullReferenceException.
        /// </summary>
        public static GlobalConfiguration GlobalConfiguration
        {
            get { return Instance._GlobalConfiguration; }
        }

        public static WinUserConfiguration WinUserConfiguration
        {
            get { return Instance._WinUserConfiguration; }
        }

        public static ProfilesIndex Profiles
        {
            get { return Instance._Profiles; }
        }

        /// <summary>
        /// Opens the profile found by login name without any password check; returns false and
        /// keeps the current active profile when no such login exists.
        /// </summary>
        public static bool SetActiveProfile(string aLoginName)
        {
            UserProfile profile = Instance._Profiles.GetProfileByLoginName(aLoginName);
            if (profile != null)
            {
                profile.OpenProfile(true);

                Instance._ActiveProfile = profile;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same as the overload above, but the profile is opened and made active only when
        /// CheckPassword accepts the password; an unknown login or a wrong password both return
        /// false.
        /// </summary>
        public static bool SetActiveProfile(string aLoginName, string aPassword)
        {
            bool ok = false;
            UserProfile profile = Instance._Profiles.GetProfileByLoginName(aLoginName);
            if (profile != null)
            {
                if (profile.CheckPassword(aPassword))
                {
                    profile.OpenProfile(true);

                    Instance._ActiveProfile = profile;
                    ok = true;
                }
            }

            return ok;
        }

        public static UserProfile ActiveProfile
        {
            get { return Instance._ActiveProfile; }
        }

        #endregion	// interface mngm

        #region	plugin mngm

        /// <summary>
        /// Event called when a plugin assembly is registered, before its plugin module is initialized
        /// </summary>
        public static event PluginLoadHandler PluginLoad = null;

        /// <summary>
        /// Reads every /application/modules_load element with path and match attributes and loads
        /// the matching files. The whole run sits inside one composition bracket, so the MEF
        /// container is built once after all folders are processed. An error in one folder is
        /// logged and rethrown wrapped, stopping the remaining folders, while the finally block
        /// still closes the bracket. Requires Initialize to have run, because it reads the instance
        /// configuration.
        /// </summary>
        public static void LoadPlugins()
        {
            BeginCompositionCatalogueRecompose();
            try
            {
                foreach (XElement elLoad in _Instance._Configuration.Elements("application").Elements("modules_load"))
                {
                    string path = elLoad.GetAttribute("path").Trim();
                    string match = elLoad.GetAttribute("match").Trim();

                    try
                    {
                        path = TranslatePath(path);

                        // Entries with an empty path after translation or an empty match pattern
                        // are skipped silently.
                        if (path != String.Empty && match != String.Empty)
                        {
                            LoadPlugins(path, match);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(LogLevel.Error, string.Format("Error while loading plugins! Path: '{0}', Match: {1}", path, match), ex);
                        throw new TortadexException("Error while loading plugins!", ex);
                    }
                }
            }
            finally
            {
                EndCompositionCatalogueRecompose();
            }
        }

        /// <summary>
        /// Runs DoPluginRun on a snapshot of the registered modules in dictionary order; an
        /// exception from one module stops the rest.
        /// </summary>
        public static void PluginsDoRun()
        {
            foreach (PluginModule plugin in GetModules())
            {
                plugin.DoPluginRun();
            }
        }

        /// <summary>
        /// Trailing backslashes are removed before the search; match is a Directory.GetFiles
        /// pattern such as "*.Plugin.dll". The nested bracket means that when called from
        /// LoadPlugins() only the outer End builds the container.
        /// </summary>
        public static void LoadPlugins(string aPath, string aMatch)
        {
            BeginCompositionCatalogueRecompose();
            try
            {
                aPath = aPath.TrimEnd(new char[] { '\\' });
                string[] files = Directory.GetFiles(aPath, aMatch);

                foreach (string file in files)
                {
                    Logger.Write(LogLevel.Info, "Load module: " + file + " ...");
                    LoadPlugin(file);
                }
            }
            finally
            {
                EndCompositionCatalogueRecompose();
            }
        }

        public static void LoadPlugin(string aAssemblyFile)
        {
            RegisterPluginAssembly(Assembly.LoadFrom(aAssemblyFile));
        }

        public static void LoadPluginFromAssemblyName(string aAssemblyName)
        {
            RegisterPluginAssembly(Assembly.Load(aAssemblyName));
        }

        /// <summary>
        /// Registration order: raise PluginLoad with the name plus ".dll", initialize the module,
        /// store it, register its actions and detail editors, then queue or add the assembly for
        /// MEF. If DoPluginInitialize throws, the module is not stored, so a later call retries it.
        /// An assembly whose simple name is already registered is ignored entirely.
        /// </summary>
        public static void RegisterPluginAssembly(Assembly aAssembly)
        {
            string asmName = aAssembly.GetName().Name;
            if (!_PluginModules.ContainsKey(asmName))
            {
                if (PluginLoad != null)
                {
                    PluginLoad(asmName + ".dll");
                }

                PluginModule plugin = new PluginModule(aAssembly, asmName);
                plugin.DoPluginInitialize();
                _PluginModules[asmName] = plugin;

                _Actions.RegisterModule(plugin);
                _DetailEditors.RegisterModule(plugin);

                RegisterCompositionAssembly(aAssembly);
            }
        }

        /// <summary>
        /// Iterates the array returned by GetModules, so removing entries from the dictionary
        /// during the loop is allowed.
        /// </summary>
        public static void UnloadPlugins()
        {
            foreach (PluginModule plugin in GetModules())
            {
                UnloadPlugin(plugin);
            }
        }

        /// <summary>
        /// Only finalizes the module and drops it from the module table; the actions and detail
        /// editors registers and the MEF catalog are not touched here.
        /// </summary>
        public static void UnloadPlugin(PluginModule pm)
        {
            pm.DoPluginFinalize();

            _PluginModules.Remove(pm.Name);
        }

        /// <summary>
        /// Returns a copy, so callers can enumerate while modules are added or removed.
        /// </summary>
        public static PluginModule[] GetModules()
        {
            return (_PluginModules.Values.ToArray());
        }

        /// <summary>
        /// Returns null when no module has that name; the lookup ignores case.
        /// </summary>
        public static PluginModule GetModuleByName(string aModuleName)
        {
            PluginModule pm;
            _PluginModules.TryGetValue(aModuleName, out pm);
            return pm;
        }

        /// <summary>
        /// Asks every module for an implementation of T and keeps only the non-null results, so
        /// modules without one are left out.
        /// </summary>
        public static T[] GetPluginsInterfaceImpl<T>()
          where T : class
        {
            return (from mod in _PluginModules.Values
                    let o = mod.GetInterfaceImpl<T>()
                    where o != null
                    select o).ToArray();
        }

        public class InterfaceImplInfo<T>
          where T : class
        {
            public PluginModule PluginModule { get; set; }

            public T InterfaceImpl { get; set; }
        }

        /// <summary>
        /// Unlike GetPluginsInterfaceImpl, this returns one entry per module, with InterfaceImpl
        /// null for modules that do not implement T.
        /// </summary>
        public static InterfaceImplInfo<T>[] GetPluginsInterfaceImplDetailed<T>()
          where T : class
        {
            return (from mod in _PluginModules.Values
                    select new InterfaceImplInfo<T>() { PluginModule = mod, InterfaceImpl = mod.GetInterfaceImpl<T>() }).ToArray();
        }

        #endregion // plugin mngm

        #region	workbench mngm

        /// <summary>
        /// Set by the host through SetWorkbench; null until then.
        /// </summary>
        private static IWorkbench _Workbench = null;

        public static void SetWorkbench(IWorkbench workbench)
        {
            _Workbench = workbench;
        }

        public static IWorkbench Workbench
        {
            get
            {
                return _Workbench;
            }
        }

        private static readonly PluginActionsRegister _Actions = new PluginActionsRegister();

        public static PluginActionsRegister Actions
        {
            get { return _Actions; }
        }

        /// <summary>
        /// Reports the action's menu path to the tracker when the action is an IPluginAction;
        /// tracker failures are swallowed so tracking never blocks the action, but exceptions from
        /// Execute itself propagate.
        /// </summary>
        private static bool ExecuteActionInternal(IPluginActionBase action, NamedParams contextParams)
        {
            try
            {
                IPluginAction actionBase = action as IPluginAction;
                if (actionBase != null)
                {
                    AppTrackerNotifications.DoTrackerEvent("Core", "ExecuteAction", "MenuTreePath", actionBase.MenuTreePath);
                }
            }
            catch
            {
                // Nothing
            }

            return action.Execute(contextParams);
        }

        /// <summary>
        /// Returns false when no registered action matches the identifier; otherwise returns the
        /// action's own result.
        /// </summary>
        public static bool ExecuteAction(string actionIdentifier, NamedParams contextParams = null)
        {
            IPluginActionBase foundAction = Actions.FindAction(actionIdentifier);
            return foundAction != null && ExecuteActionInternal(foundAction, contextParams);
        }

        /// <summary>
        /// A registered action for the class is preferred; otherwise a new PluginActionItem
        /// wrapping the class is executed, so unregistered action classes still run.
        /// </summary>
        public static bool ExecuteAction(Type actionClass, NamedParams contextParams = null)
        {
            IPluginActionBase foundAction = Actions.FindActionByClass(actionClass);
            if (foundAction != null)
            {
                return ExecuteActionInternal(foundAction, contextParams);
            }

            // Try to run singleton instance:
            return ExecuteActionInternal(new PluginActionItem(actionClass), contextParams);
        }

        /// <summary>
        /// Fallback for assembly resolution: CurDomAssemblyResolve calls it for every request it
        /// does not handle itself.
        /// </summary>
        public event ResolveEventHandler ResolveAssembly = null;

        private static readonly PluginFormsActive _ActiveForms = new PluginFormsActive();

        public static PluginFormsActive ActiveForms
        {
            get { return _ActiveForms; }
        }

        /// <summary>
        /// The type must implement IExecuteForm or the call throws before anything is tracked. For
        /// classes marked as singletons, each open instance is asked to take focus first and the
        /// first that accepts ends the call with true; otherwise a new instance is created with the
        /// parameterless constructor and executed.
        /// </summary>
        public static bool ExecuteForm(Type formClass, NamedParams namedParams)
        {
            if (!typeof(IExecuteForm).IsAssignableFrom(formClass))
            {
                throw new TortadexException("Can't execute form without IExecuteForm implementation!");
            }

            try
            {
                AppTrackerNotifications.DoTrackerEvent("Core", "ExecuteForm", "FormType", formClass.FullName);
            }
            catch
            {
                // Nothing
            }

            PluginFormAttribute customAttribute = formClass.GetCustomAttribute<PluginFormAttribute>(false);
            if (customAttribute != null)
            {
                if (customAttribute.Singleton)
                {
                    foreach (IPluginForm formInstance in _ActiveForms.GetFormsOfType(formClass))
                    {
                        IExecuteForm formPluginInst = (IExecuteForm)formInstance;
                        if (formPluginInst != null)
                        {
                            if (formPluginInst.ExecuteFocus(namedParams))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            IExecuteForm formInst = (IExecuteForm) Activator.CreateInstance(formClass);
            return formInst.Execute(namedParams);
        }

        public static bool FocusForm(IPluginForm form)
        {
            if (_ActiveForms.Contains(form))
            {
                form.Focus();
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when any open form is both modal and visible; detail editor forms use this to
        /// decide whether they may open non-modally.
        /// </summary>
        public static bool IsModalFormOpened
        {
            get
            {
                foreach (Form frm in System.Windows.Forms.Application.OpenForms)
                {
                    if (frm.Modal && frm.Visible)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Decides how a detail editor form opens. With a visible modal form open, an explicit
        /// MdiForm request throws and any other request, including null, is forced to Dialog.
        /// Without a modal form, any request other than Dialog, null included, first tries to
        /// refocus an open singleton instance. Example: null requested while a modal dialog is open
        /// gives Dialog and skips the singleton search.
        /// </summary>
        internal static bool ExecuteDetailEditorForm(DetailEditorInfo detailEditorInfo, Type formClass, DetailEditorAction action, DetailEditorFormExecuteType? formExecuteType, NamedParams namedParams)
        {
            if (!typeof(IDetailEditorForm).IsAssignableFrom(formClass))
            {
                throw new TortadexException("Can't execute form without IDetailEditorForm implementation!");
            }

            try
            {
                var inpText = string.Format("{0} [{1}]", detailEditorInfo.DataClassName, action);
                AppTrackerNotifications.DoTrackerEvent("Core", "ExecuteDetailEditorForm", "FormType", formClass.FullName, "DataClass", inpText);
            }
            catch
            {
                // Nothing
            }

            DetailEditorFormExecuteType? executeType = formExecuteType;
            if (IsModalFormOpened)
            {
                if (executeType == DetailEditorFormExecuteType.MdiForm)
                {
                    throw new TortadexException("Can't execute detail editor as MdiForm when there is any modal forma already opened!");
                }

                executeType = DetailEditorFormExecuteType.Dialog;
            }
            else
            {
                if (executeType != DetailEditorFormExecuteType.Dialog)
                {
                    PluginFormAttribute customAttribute = formClass.GetCustomAttribute<PluginFormAttribute>(false);
                    if (customAttribute != null)
                    {
                        if (customAttribute.Singleton)
                        {
                            foreach (IPluginForm formInstance in _ActiveForms.GetFormsOfType(formClass))
                            {
                                // The soft cast skips open forms of the type that do not implement
                                // IDetailEditorForm instead of failing.
                                IDetailEditorForm formPluginInst = formInstance as IDetailEditorForm;
                                if (formPluginInst != null)
                                {
                                    if (formPluginInst.ExecuteFocus(action, detailEditorInfo, namedParams))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            IDetailEditorForm formInst = (IDetailEditorForm)Activator.CreateInstance(formClass);
            // FormExecuteType is assigned only when a type was requested or forced; with null the
            // new form keeps its own default.
            if (executeType != null)
            {
                formInst.FormExecuteType = executeType.Value;
            }

            return formInst.Execute(action, detailEditorInfo, namedParams);
        }

        public static string EmailSupport { get; set; }

        public static string EmailSupportSubject { get; set; }

        #endregion // workbench mngm

        #region	ApplicationInfo mngm

        /// <summary>
        /// Set by the host with SetApplicationInfoParams; null until then.
        /// </summary>
        private static NamedParams _ApplicationInfoParams = null;

        /// <summary>
        /// Sets current info params with application name, etc...
        /// Init the method once in core application
        /// </summary>
        /// <param name="namedParams">Info params with application name, etc...</param>
        public static void SetApplicationInfoParams(NamedParams namedParams)
        {
            _ApplicationInfoParams = namedParams;
        }

        /// <summary>
        /// Returns null both when no params were set and when the named param is missing.
        /// </summary>
        public static object GetApplicationInfoParam(string paramName)
        {
            if (_ApplicationInfoParams == null)
            {
                return null;
            }

            return _ApplicationInfoParams.GetValueOrDefault(paramName, null);
        }

        #endregion // ApplicationInfo mngm

        #region	detail edit mngm
        
        /// <summary>
        /// Filled by RegisterPluginAssembly; its indexer is treated as returning null for an
        /// unknown data class name.
        /// </summary>
        private static readonly DetailEditorsRegister _DetailEditors = new DetailEditorsRegister();

        public static DetailEditorsRegister DetailEditors
        {
            get { return _DetailEditors; }
        }

        /// <summary>
        /// Returns false when no editor is registered for the data class; otherwise the editor
        /// decides the result.
        /// </summary>
        public static bool ExecuteDetailEditor(string aDataClassName, DetailEditorAction aAction, DetailEditorFormExecuteType? aExecuteType, NamedParams aParams)
        {
            DetailEditorInfo info = _DetailEditors[aDataClassName];
            return info != null && info.Execute(aAction, aExecuteType, aParams);
        }

        /// <summary>
        /// Passes a null execute type, so the form type is chosen by ExecuteDetailEditorForm and
        /// the form's own default.
        /// </summary>
        public static bool ExecuteDetailEditor(string aDataClassName, DetailEditorAction aAction, NamedParams aParams)
        {
            DetailEditorInfo info = _DetailEditors[aDataClassName];
            return info != null && info.Execute(aAction, null as DetailEditorFormExecuteType?, aParams);
        }

        /// <summary>
        /// Returns false without subscribing when the data class has no registered editor.
        /// </summary>
        public static bool DetailEditorItemUpdateHandlerAdd(string aDataClassName, OnDataClassItemUpdatedHandler aHandler)
        {
            DetailEditorInfo info = DetailEditors[aDataClassName];
            if (info != null)
            {
                info.ItemUpdated += aHandler;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true whenever the editor exists, whether or not the handler was subscribed.
        /// </summary>
        public static bool DetailEditorItemUpdateHandlerRemove(string aDataClassName, OnDataClassItemUpdatedHandler aHandler)
        {
            DetailEditorInfo info = DetailEditors[aDataClassName];
            if (info != null)
            {
                info.ItemUpdated -= aHandler;
                return true;
            }

            return false;
        }

        #endregion // detail edit mngm

        #region	configuration mngm

        /// <summary>
        /// The path is appended to /application/configuration/, so "mail/smtp" selects
        /// /application/configuration/mail/smtp; a missing element throws. Needs Initialize to have
        /// run.
        /// </summary>
        public static XElement GetConfigurationElement(string aPath)
        {
            XElement el = _Instance._Configuration.XPathSelectElement("/application/configuration/" + aPath);
            if (el == null)
            {
                throw new TortadexException(String.Format("Can't find configuration element '{0}'!", aPath));
            }

            return el;
        }

        /// <summary>
        /// Unlike GetConfigurationElement, a missing element or attribute yields an empty string
        /// instead of throwing.
        /// </summary>
        public static string GetConfigurationAttribute(string aPath, string aAttribute)
        {
            string res = String.Empty;
            XElement el = _Instance._Configuration.XPathSelectElement("/application/configuration/" + aPath);
            if (el != null)
            {
                XAttribute attr = el.Attribute(aAttribute);
                if (attr != null)
                {
                    res = attr.Value;
                }
            }
            
            return res;
        }

        #endregion // configuration mngm

        #region	izy

        /// <summary>
        /// The handler is bound to this instance and stays subscribed for the life of the
        /// AppDomain.
        /// </summary>
        private void InitAssemblyResolving()
        {
            System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(this.CurDomAssemblyResolve);
        }

        /// <summary>
        /// On a Windows XP platform, PresentationFramework requests carrying the given public key
        /// token are handled here. Classic, Aero, Luna and resources variants return null; any
        /// other variant is loaded as PresentationFramework.Aero with a version whose major number
        /// comes from the runtime's core library, at least 3. All other requests go to the
        /// ResolveAssembly event, or return null when nobody subscribed.
        /// </summary>
        private Assembly CurDomAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string t_RequestedName = args.Name;
            if (SystemSettings.IsMatchPlatform("windowsxp"))
            {
                if (t_RequestedName != null &&
                    t_RequestedName.StartsWith("PresentationFramework.", StringComparison.OrdinalIgnoreCase) &&
                    t_RequestedName.IndexOf("31bf3856ad364e35", StringComparison.OrdinalIgnoreCase) != -1)
                {
                    Logger.Write(LogLevel.Debug, "TortadexApplication: Assembly resolve \"PresentationFramework.*\" XP Fix: " + t_RequestedName);

                    if (t_RequestedName.IndexOf(".Classic", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        return null;
                    }
                    if (t_RequestedName.IndexOf(".Aero", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        return null;
                    }
                    if (t_RequestedName.IndexOf(".Luna", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        return null;
                    }
                    if (t_RequestedName.IndexOf(".resources", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        return null;
                    }

                    int mj = typeof(int).Assembly.GetName().Version.Major;
                    if (mj < 3)
                    {
                        mj = 3;
                    }

                    string sbstParams = "PresentationFramework.Aero, Version=" + mj.ToString() + ".0.0.0, PublicKeyToken=31bf3856ad364e35";
                    Logger.Write(LogLevel.Debug, "TortadexApplication: Assembly resolve substituted to: " + sbstParams);
                    return System.Reflection.Assembly.Load(sbstParams);
                }
            }

            if (this.ResolveAssembly != null)
            {
                return this.ResolveAssembly(sender, args);
            }
            
            return null;
        }

        #endregion // izy

        #region	MEF - Managed Extensibility Framework settings

        /// <summary>
        /// Nesting depth of open composition brackets; while above zero, assemblies are queued
        /// instead of added to the container.
        /// </summary>
        private static int _CompositionCatalogueUpdateInProgress = 0;
        /// <summary>
        /// Pending assemblies for the next container build or update; null when nothing is queued.
        /// </summary>
        private static HashSet<Assembly> _AssemblyToAddToComposition = null;

        public static void BeginCompositionCatalogueRecompose()
        {
            _CompositionCatalogueUpdateInProgress++;
        }

        /// <summary>
        /// Trace: LoadPlugins() opens depth 1, LoadPlugins(path, match) opens 2, its End drops to 1
        /// without building, and the outer End drops to 0 and builds. An unmatched End is clamped
        /// at zero and still triggers a build, which does nothing when the queue is empty.
        /// </summary>
        public static void EndCompositionCatalogueRecompose()
        {
            _CompositionCatalogueUpdateInProgress--;
            if (_CompositionCatalogueUpdateInProgress <= 0)
            {
                _CompositionCatalogueUpdateInProgress = 0;
            }
            
            if (_CompositionCatalogueUpdateInProgress == 0)
            {
                // Add/update all assemblies at once (minimalize composition container changes)
                BuildOrUpdateCompositionContainer();
            }
        }

        /// <summary>
        /// Throws until the first container build has happened.
        /// </summary>
        public static void ComposeParts(params Object[] aObjects)
        {
            CheckCompositionContainer();

            AttributedModelServices.ComposeParts(_CompositionContainer, aObjects);
        }

        private static CompositionContainer _CompositionContainer = null;
        private static AggregateCatalog _Catalog = null;

        public static CompositionContainer CompositionContainer
        {
            get
            {
                CheckCompositionContainer();
                return _CompositionContainer;
            }
        }

        /// <summary>
        /// Inside a bracket, an assembly already in the catalog is ignored and a new one is queued.
        /// Outside a bracket it is added at once, which throws if no container exists yet, so the
        /// first registration has to happen inside a bracket. Null is ignored.
        /// </summary>
        public static void RegisterCompositionAssembly(Assembly aAssembly)
        {
            if (aAssembly == null)
            {
                return;
            }

            if (_CompositionCatalogueUpdateInProgress > 0)
            {
                bool bAdded = true;
                if (_Catalog != null && _Catalog.Catalogs.OfType<SelectedTypesCatalog>().Any(catalog => aAssembly.Equals(catalog.Assembly)))
                {
                    bAdded = false;     // Skip this assembly (update all not needed)
                }

                if (bAdded)
                {
                    if (_AssemblyToAddToComposition == null)
                    {
                        _AssemblyToAddToComposition = new HashSet<Assembly>();
                    }

                    _AssemblyToAddToComposition.Add(aAssembly);

                    return;
                }
            }
            else
            {
                // ADD (no recomposing in progress):
                AddAssemblyToCompositionCatalogue(aAssembly);
            }
        }

        /// <summary>
        /// The first build creates the aggregate catalog from all queued assemblies plus the
        /// container; later builds add only assemblies not yet in the catalog. The queue is cleared
        /// only after success, so a failed first build leaves it filled and the error is logged and
        /// rethrown.
        /// </summary>
        private static void BuildOrUpdateCompositionContainer()
        {
            if (_AssemblyToAddToComposition != null)
            {
                if (_Catalog == null)
                {
                    // New catalog (create new container):
                    Logger.Write(LogLevel.Info, "MEF CompositionContainer - create container. Assemblies count: " + _AssemblyToAddToComposition.Count);
                    try
                    {
                        _Catalog = new AggregateCatalog(
                            _AssemblyToAddToComposition.Select(assembly => new SelectedTypesCatalog(assembly)));

                        _CompositionContainer = new CompositionContainer(_Catalog);
                    }
                    catch (Exception e)
                    {
                        Logger.Write(LogLevel.Error, "Can't build CompositionContainer.", e);
                        throw;
                    }
                }
                else
                {
                    // Existing catalog (update container):
                    Logger.Write(LogLevel.Info, "MEF CompositionContainer - add assemblies. Count: " + _AssemblyToAddToComposition.Count);
                    foreach (Assembly asm in _AssemblyToAddToComposition)
                    {
                        AddAssemblyToCompositionCatalogue(asm);
                    }
                }

                _AssemblyToAddToComposition = null;

                Logger.Write(LogLevel.Info, "MEF CompositionContainer - Assemblies count now: " + _Catalog.Catalogs.Count);
            }
        }

        /// <summary>
        /// Duplicates are detected by assembly equality against the existing catalogs, so the same
        /// assembly is never added twice.
        /// </summary>
        private static void AddAssemblyToCompositionCatalogue(Assembly assembly)
        {
            if (assembly == null)
            {
                return;
            }

            CheckCompositionContainer();

            bool bIsUnique = !_Catalog.Catalogs.OfType<SelectedTypesCatalog>().Any(catalog =>
                                    assembly.Equals(catalog.Assembly));

            if (bIsUnique && _Catalog != null)
            {
                _Catalog.Catalogs.Add(new SelectedTypesCatalog(assembly));
            }
        }

        /// <summary>
        /// The container appears only after the first closing of a composition bracket with queued
        /// assemblies, normally at the end of plugin loading.
        /// </summary>
        private static void CheckCompositionContainer()
        {
            if (_CompositionContainer == null)
            {
                throw new TortadexException("TortadexApplication - MEF composition container is not initialized yet ! CompositionContainer is initialized after load all plugins into Tortadex...");
            }
        }

        #endregion // MEF - Managed Extensibility Framework settings
    }
}
