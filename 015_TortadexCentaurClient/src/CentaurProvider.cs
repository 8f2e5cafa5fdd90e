/*
 * Wraps a Centaur connection provider that can open one of four connection kinds, chosen by type
 * code. It exposes a lazily created shared instance, forwards the provider's connect and
 * disconnect events, and caches permission checks against the current session id. Setting
 * Connected to true reads the connection string from the global configuration. SetDefaultLoginInfo
 * or the LoginName and Password setters put credentials on the same provider. After a connect,
 * application info is loaded through the "icarus" module and pushed into TortadexApplication, and
 * then AfterConnect is raised. The four permission caches are emptied whenever SessionId differs
 * from the session they were filled under.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Centaur.Client;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Centaur.Client.Connections.centaur_rpc;

namespace Tortadex.CentaurClient
{
    /// <summary>
    /// Properties marked ProvideReference below hand out the connection and the "icarus" module to
    /// other components; CentaurConnection returns the shared instance's provider rather than this
    /// object's own.
    /// </summary>
    [ProvideClassReferences()]
    public class CentaurProvider : Component
    {
        /// <summary>
        /// Each connection object is created in InitializeComponent and owned by the components
        /// container, so Dispose releases it.
        /// </summary>
        private CentaurConnectionSoap centaurConnectionSoap;
        [Obsolete]
		private CentaurConnectionWcf centaurConnectionWcf;
		private CentaurConnectionRemoting centaurConnectionRemoting;
        private CentaurConnectionProvider centaurConnectionProvider;
        /// <summary>
        /// Each type info pairs one connection object with the type code that the provider's
        /// Connections list is searched by.
        /// </summary>
        private CentaurConnectionTypeInfo centaurConnectionType_remoting;
        private CentaurConnectionTypeInfo centaurConnectionType_asmx;
        /// <summary>
        /// Module provider bound to this instance's own connection provider under the module name
        /// "icarus".
        /// </summary>
        private CentaurModuleProvider centaurMod_icarus;
        [Obsolete]
        private CentaurConnectionTypeInfo centaurConnectionType_wcf;
        /// <summary>
        /// Holds the localized text that TestConnection returns when a connect attempt ends without
        /// an exception but still not connected.
        /// </summary>
        private LocalizableStringsControl localizable;
    	private LocalizableString Lang_UnknownConnectionError;
        private CentaurConnectionTypeInfo centaurConnectionType_rpc;
        private CentaurConnectionRpc centaurConnectionRpc;
        private IContainer components;
        /// <summary>
        /// Created on the first read of Instance and reused by every later read.
        /// </summary>
        private static CentaurProvider _Instance;
        /// <summary>
        /// Built in CodeInit over this instance's provider, which is why InitializeComponent must
        /// run before CodeInit.
        /// </summary>
        private Centaur.Client.Qx.QxPermsTemplateChecker _QxPermsTemplateChecker;

        /// <summary>
        /// Adding to the container lets the owner's disposal dispose this component too. Every
        /// constructor runs InitializeComponent and then CodeInit.
        /// </summary>
        public CentaurProvider(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.CodeInit();
        }

        public CentaurProvider()
        {
            this.InitializeComponent();
            this.CodeInit();
        }

        private void CodeInit()
        {
            // These static initializers run on every construction, including the temporary
            // instances that TestConnection creates.
            ConnectionTickerDaemon.Init();
            CentaurErrorHandling.InstanceInit();
            _QxPermsTemplateChecker = new Centaur.Client.Qx.QxPermsTemplateChecker(centaurConnectionProvider);
        }

        /// <summary>
        /// The components container owns all connection objects, type infos and the module
        /// provider, so disposing it releases them all.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Registers the type codes "remoting", "asmx", "wcf" and "rpc" on the provider and binds
        /// the "icarus" module to it. It also routes the provider's AfterConnect and
        /// BeforeDisconnect to this instance's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_UnknownConnectionError = new Zenrilin.Windows.Forms.LocalizableString();
			this.centaurConnectionSoap = new Centaur.Client.CentaurConnectionSoap(this.components);
			this.centaurConnectionWcf = new Centaur.Client.CentaurConnectionWcf(this.components);
            this.centaurConnectionProvider = new Centaur.Client.CentaurConnectionProvider(this.components);
            this.centaurConnectionType_remoting = new Centaur.Client.CentaurConnectionTypeInfo(this.components);
			this.centaurConnectionRemoting = new Centaur.Client.CentaurConnectionRemoting(this.components);
			this.centaurConnectionType_asmx = new Centaur.Client.CentaurConnectionTypeInfo(this.components);
            this.centaurConnectionType_wcf = new Centaur.Client.CentaurConnectionTypeInfo(this.components);
            this.centaurConnectionType_rpc = new Centaur.Client.CentaurConnectionTypeInfo(this.components);
            this.centaurConnectionRpc = new Centaur.Client.Connections.centaur_rpc.CentaurConnectionRpc(this.components);
            this.centaurMod_icarus = new Centaur.Client.CentaurModuleProvider(this.components);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_UnknownConnectionError);
            // 
            // Lang_UnknownConnectionError
            // 
            this.Lang_UnknownConnectionError.Text = "Neznámá chyba při sestavování připojení!";
            // 
            // centaurConnectionSoap
            // 
            this.centaurConnectionSoap.LoginName = null;
            this.centaurConnectionSoap.Password = null;
            this.centaurConnectionProvider.Connections.AddRange(new Centaur.Client.CentaurConnectionTypeInfo[] {
            this.centaurConnectionType_remoting,
            this.centaurConnectionType_asmx,
            this.centaurConnectionType_wcf,
            this.centaurConnectionType_rpc});
            this.centaurConnectionProvider.AfterConnect += new Centaur.Client.ConnectionStateChangeHandler(this.CentaurConnectionProviderAfterConnect);
            this.centaurConnectionProvider.BeforeDisconnect += new Centaur.Client.ConnectionStateChangeHandler(this.CentaurConnectionProviderBeforeDisconnect);
            // 
            // centaurConnectionType_remoting
            // 
            this.centaurConnectionType_remoting.ConnectionType = this.centaurConnectionRemoting;
            this.centaurConnectionType_remoting.ConnectionTypeCode = "remoting";
            // 
            // centaurConnectionType_asmx
            // 
            this.centaurConnectionType_asmx.ConnectionType = this.centaurConnectionSoap;
            this.centaurConnectionType_asmx.ConnectionTypeCode = "asmx";
            // 
            // centaurConnectionType_wcf
            // 
            this.centaurConnectionType_wcf.ConnectionType = this.centaurConnectionWcf;
            this.centaurConnectionType_wcf.ConnectionTypeCode = "wcf";
            // 
            // centaurConnectionType_rpc
            // 
            this.centaurConnectionType_rpc.ConnectionType = this.centaurConnectionRpc;
            this.centaurConnectionType_rpc.ConnectionTypeCode = "rpc";
            // 
            // centaurMod_icarus
            // 
            this.centaurMod_icarus.Connection = this.centaurConnectionProvider;
            this.centaurMod_icarus.ModuleName = "icarus";
        }

        public static CentaurProvider Instance 
        {
            // Reading Instance is what creates the shared object, with its own set of connections.
            get { return _Instance ?? (_Instance = new CentaurProvider()); }
        }

        /// <summary>
        /// Static, so it returns the shared instance's checker no matter which instance's code
        /// reads it.
        /// </summary>
        public static Centaur.Client.Qx.QxPermsTemplateChecker QxPermsTemplateChecker
        {
            get { return Instance._QxPermsTemplateChecker; }
        }

        public static ICentaurConnection Connection
        {
            get { return Instance.centaurConnectionProvider; }
        }

        /// <summary>
        /// Even on a non-shared instance this returns the shared instance's provider. The
        /// permission checks and ExecuteParams therefore run on the shared connection.
        /// </summary>
        [ProvideReference]
        [Browsable(false)]
        public ICentaurConnection CentaurConnection
        {
            get { return Instance.centaurConnectionProvider; }
        }

        /// <summary>
        /// Unlike CentaurConnection, this returns the module bound to this instance's own provider.
        /// </summary>
        [ProvideReference]
        [Browsable(false)]
        public CentaurModuleProvider CentaurMod_icarus
        {
            get { return centaurMod_icarus; }
        }

        // Update and storage calls (AssemblyManager, DownloadHelper) go to the same "icarus" module.
        [Browsable(false)]
        public CentaurModuleProvider CentaurMod_tortadex
        {
            get { return centaurMod_icarus; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Connected
        {
            get { return centaurConnectionProvider.Connected; }
            set
            {
                // Setting the state it already has does nothing, so the connection string is not
                // reloaded.
                if (centaurConnectionProvider.Connected == value) return;
                if (!centaurConnectionProvider.Connected && value)
                {
                    // The connection string is read again on every connect. An absent key gives an
                    // empty string, and credentials are not loaded here.
                    centaurConnectionProvider.ConnectionString = TortadexApplication.GlobalConfiguration.Storage.ReadString("/centaur_connection", "connection_string", "");
                    centaurConnectionProvider.Connected = true;
                }
                else
                {
                    centaurConnectionProvider.Connected = false;
                }
            }
        }

        public void SetDefaultLoginInfo()
        {
            centaurConnectionProvider.LoginName = TortadexApplication.GlobalConfiguration.Storage.ReadString("/centaur_connection", "loginname", "");
            // The password is read through ReadStringCrypted, unlike the login name. Both default
            // to an empty string.
            centaurConnectionProvider.Password = TortadexApplication.GlobalConfiguration.Storage.ReadStringCrypted("/centaur_connection", "password", "");
        }

        /// <summary>
        /// LoginName and Password read and write this instance's provider, not the shared one.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LoginName
        {
            get { return centaurConnectionProvider.LoginName; }
            set { centaurConnectionProvider.LoginName = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Password
        {
            get { return centaurConnectionProvider.Password; }
            set { centaurConnectionProvider.Password = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string UserName
        {
            get { return centaurConnectionProvider.UserName; }
        }

        /// <summary>
        /// The permission caches compare this value to decide whether they still belong to the
        /// current session.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SessionId
        {
            get { return centaurConnectionProvider.SessionId; }
        }

        /// <summary>
        /// Returns an empty string on success. It returns the localized error text if the connect
        /// left the provider disconnected, and the exception message if anything throws. The
        /// throwaway instance has its own connections and is disposed by the using block.
        /// </summary>
        public string TestConnection(string aConnectionString, string aLoginName, string aPassword)
        {
            string result = string.Empty;
            try
            {
                using (CentaurProvider tmp = new CentaurProvider())
                {
                    tmp.centaurConnectionProvider.ConnectionString = aConnectionString;
                    tmp.centaurConnectionProvider.LoginName = aLoginName;
                    tmp.centaurConnectionProvider.Password = aPassword;
                    tmp.centaurConnectionProvider.Connected = true;
                    if (!tmp.centaurConnectionProvider.Connected)
                    {
                        // The explicit string conversion of the LocalizableString gives its text,
                        // taken from this instance and not from the temporary one.
                        result = (string)Lang_UnknownConnectionError;
                    }
                    // Runs whether or not the connect succeeded. An exception thrown before this
                    // point skips it, and disposal still happens.
                    tmp.centaurConnectionProvider.Connected = false;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Connects with no credentials. A CentaurLoginException produces an empty string, the same
        /// result as a full success. Any other exception returns its message.
        /// </summary>
        public string TestConnection(string aConnectionString)
        {
            string result = string.Empty;
            try
            {
                using (CentaurProvider tmp = new CentaurProvider())
                {
                    tmp.centaurConnectionProvider.ConnectionString = aConnectionString;
                    tmp.centaurConnectionProvider.Connected = true;
                    tmp.centaurConnectionProvider.Connected = false;
                }
            }
            catch (CentaurLoginException)
            {
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }



        /// <summary>
        /// Session id the permission caches belong to. The caches are cleared when the session changes.
        /// </summary>
        private string _PermsCacheCentaurSession = String.Empty;

        /// <summary>
        /// Permission evaluations cache. Also qx permissions expressions.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, bool> _PermsCache = new System.Collections.Generic.Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Keys are the permission identifier and the context joined by ":", for example "mod.perm"
        /// and "42" give "mod.perm:42".
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, bool> _PermsCacheContexts = new System.Collections.Generic.Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// The case-insensitive comparer makes keys that differ only in letter case share one
        /// entry, in this and the other caches.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, bool> _PermsCacheTemplates = new System.Collections.Generic.Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Keys are the template, ":", and the contexts joined by "*^)".
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, bool> _PermsCacheTemplatesContexts = new System.Collections.Generic.Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Occurs after Perms cache has been expired.
        /// </summary>
        public event ClientPermsCacheExpiredHandler OnPermsCacheExpired;

        /// <summary>
        /// The OnPermsCacheExpired event occurs after Perms cache has been expired.
        /// </summary>
        private void DoOnPermsCacheExpired()
        {
            // Subscribers run synchronously inside whichever permission check noticed the session
            // change.
            if (OnPermsCacheExpired != null) OnPermsCacheExpired();
        }

        /// <summary>
        /// Checks weather or not perms cache is expired. If does clean the cache.
        /// </summary>
        private void PermsCacheFresh()
        {
            // On the first check or after a reconnect from session "A" to "B", all four caches are
            // emptied and the new id is stored. The event is raised after that.
            if (_PermsCacheCentaurSession != SessionId)
            {
                _PermsCache.Clear();
                _PermsCacheContexts.Clear();
                _PermsCacheTemplates.Clear();
                _PermsCacheTemplatesContexts.Clear();
                _PermsCacheCentaurSession = SessionId;
                DoOnPermsCacheExpired();
            }
        }


        public bool CheckPermExpression(string aPermExpression)
        {
            PermsCacheFresh();

            bool result;
            // A hit returns without a server call. A miss asks the server with a one-element array
            // and caches the first result.
            if (_PermsCache.TryGetValue(aPermExpression, out result)) return result;

            SystemModuleFunctions tmp = new SystemModuleFunctions(CentaurConnection);
            string[] arr = new string[] { aPermExpression };
            result = tmp.CheckPermExpressions(arr)[0];
            _PermsCache[aPermExpression] = result;

            return result;
        }

        /// <summary>
        /// A cached answer for every expression returns without a server call. An empty array also
        /// counts as all cached and returns an empty array.
        /// </summary>
        public bool[] CheckPermExpression(string[] aPermExpressions)
        {
            PermsCacheFresh();

            bool[] result = new bool[aPermExpressions.Length];
            bool allInCache = true;
            
            int i = 0;
            foreach (string s in aPermExpressions)
            {
                bool tmp;
                if (_PermsCache.TryGetValue(s, out tmp))
                {
                    result[i] = tmp;
                }
                else
                {
                    allInCache = false;
                    // The scan stops at the first miss, so one uncached entry makes the whole
                    // array go to the server.
                    break;
                }
                i++;
            }

            if (allInCache) return result;

            // For ["a","b"] with only "a" cached, both are queried again, and the server's answers
            // overwrite the cache for every element by position.
            bool[] tmpResult = new Centaur.Client.SystemModuleFunctions(CentaurConnection).CheckPermExpressions(aPermExpressions);
            int j = 0;
            foreach (string s in aPermExpressions)
            {
                _PermsCache[s] = tmpResult[j];
                j++;
            }
            return tmpResult;
        }

        public bool CheckPermContext(string aPermFullIdentifier, string aContext)
        {
            PermsCacheFresh();

            bool result;
            // Single-context form of the key layout used by the array overload, so both overloads
            // share entries.
            string tmp = aPermFullIdentifier + ":" + aContext;
            if (_PermsCacheContexts.TryGetValue(tmp, out result)) return result;

            Centaur.Client.SystemModuleFunctions tmp2 = new Centaur.Client.SystemModuleFunctions(CentaurConnection);
            string[] arr = new string[] { aContext };
            result = tmp2.CheckPermContexts(aPermFullIdentifier, arr)[0];
            _PermsCacheContexts[tmp] = result;

            return result;
        }

        public bool[] CheckPermContext(string aPermFullIdentifier, string[] aContexts)
        {
            PermsCacheFresh();

            bool[] result = new bool[aContexts.Length];
            bool allInCache = true;

            int i = 0;
            foreach (string s in aContexts)
            {
                string tmpIdent = aPermFullIdentifier + ":" + s;
                bool tmp;
                if (_PermsCacheContexts.TryGetValue(tmpIdent, out tmp))
                {
                    result[i] = tmp;
                }
                else
                {
                    allInCache = false;
                    break;
                }
                i++;
            }

            if (allInCache) return result;

            // Same rule as the expression array: one miss sends every context to the server, and
            // the results are stored by position.
            bool[] tmpResult = new Centaur.Client.SystemModuleFunctions(CentaurConnection).CheckPermContexts(aPermFullIdentifier, aContexts);
            int j = 0;
            foreach (string s in aContexts)
            {
                string tmpIdent = aPermFullIdentifier + ":" + s;
                _PermsCacheContexts[tmpIdent] = tmpResult[j];
                j++;
            }

            return tmpResult;
        }

        public bool CheckPermTemplate(string aPermTemplate)
        {
            PermsCacheFresh();

            bool result;
            if (_PermsCacheTemplates.TryGetValue(aPermTemplate, out result)) return result;

            // A new checker over the shared connection is made for each miss. The
            // _QxPermsTemplateChecker field is not used here.
            Centaur.Client.Qx.QxPermsTemplateChecker tmp = new Centaur.Client.Qx.QxPermsTemplateChecker(CentaurConnection);
            result = tmp.CheckPermsExpression(aPermTemplate);
            _PermsCacheTemplates[aPermTemplate] = result;

            return result;
        }

        public bool[] CheckPermTemplateArray(string[] aPermTemplateArray)
        {
            PermsCacheFresh();

            // A list is used because the scan may stop early. On a miss its partial contents are
            // discarded.
            System.Collections.Generic.List<bool> result = new System.Collections.Generic.List<bool>();
            bool allInCache = true;
            foreach (string s in aPermTemplateArray)
            {
                bool tmp;
                if (_PermsCacheTemplates.TryGetValue(s, out tmp))
                {
                    result.Add(tmp);
                }
                else
                {
                    allInCache = false;
                    break;
                }
            }
            if (allInCache) return result.ToArray();

            // Results are written into the cache by index, so duplicate templates end up holding
            // the later position's value.
            bool[] tmpResult = new Centaur.Client.Qx.QxPermsTemplateChecker(CentaurConnection).CheckPermsExpressionArray(aPermTemplateArray);
            for (int i = 0; i < aPermTemplateArray.Length; i++)
            {
                _PermsCacheTemplates[aPermTemplateArray[i]] = tmpResult[i];
            }
            return tmpResult;
        }

        public bool CheckPermTemplateContext(string aPermTemplate, params string[] aContexts)
        {
            PermsCacheFresh();

            bool result;
            // For template "tpl" and contexts "a","b" the key is "tpl:a*^)b". No contexts gives
            // "tpl:", which lives in a different dictionary from CheckPermTemplate's entries.
            string tmp = aPermTemplate + ":" + String.Join("*^)", aContexts);
            if (_PermsCacheTemplatesContexts.TryGetValue(tmp, out result)) return result;

            Centaur.Client.Qx.QxPermsTemplateChecker tmp2 = new Centaur.Client.Qx.QxPermsTemplateChecker(CentaurConnection);
            result = tmp2.CheckPermsExpression(aPermTemplate, aContexts);
            _PermsCacheTemplatesContexts[tmp] = result;

            return result;
        }

        public bool CheckPermTemplateContext(string aPermTemplate, params int[] aContexts)
        {
            PermsCacheFresh();

            bool result;
            System.Collections.Generic.List<string> tmpList = new System.Collections.Generic.List<string>();
            // Invariant formatting makes int contexts 1 and 2 build "tpl:1*^)2", the same key as
            // the string contexts "1" and "2". Those calls share one cache entry.
            foreach (int i in aContexts) tmpList.Add(i.ToString(System.Globalization.CultureInfo.InvariantCulture));
            string tmp = aPermTemplate + ":" + String.Join("*^)", tmpList.ToArray());
            if (_PermsCacheTemplatesContexts.TryGetValue(tmp, out result)) return result;

            Centaur.Client.Qx.QxPermsTemplateChecker tmp2 = new Centaur.Client.Qx.QxPermsTemplateChecker(CentaurConnection);
            result = tmp2.CheckPermsExpression(aPermTemplate, aContexts);
            _PermsCacheTemplatesContexts[tmp] = result;

            return result;
        }



        /// <summary>
        /// Occurs after CentaurConnection has been opened.
        /// </summary>
        [Category("Icarus")]
        public event ClientConnectionStateChangeHandler AfterConnect;

        /// <summary>
        /// The AfterConnect event occurs after CentaurConnection has been stablished.
        /// </summary>
        protected void DoAfterConnect()
        {
            if (AfterConnect != null) AfterConnect();
        }

        /// <summary>
        /// Occurs before CentaurConnection will be closed.
        /// </summary>
        [Category("Icarus")]
        public event ClientConnectionStateChangeHandler BeforeDisconnect;

        /// <summary>
        /// The BeforeDisconnect event occurs before CentaurConnection will be closed.
        /// </summary>
        protected void DoBeforeDisconnect()
        {
            if (BeforeDisconnect != null) BeforeDisconnect();
        }

        /// <summary>
        /// Application info is loaded before AfterConnect is raised, so subscribers see the updated
        /// TortadexApplication values. If loading throws, AfterConnect is not raised.
        /// </summary>
        private void CentaurConnectionProviderAfterConnect(ICentaurConnection aConnection)
        {
            LoadApplicationBasicInfo();
            DoAfterConnect();
        }

        private void CentaurConnectionProviderBeforeDisconnect(ICentaurConnection aConnection)
        {
            DoBeforeDisconnect();
        }

        /// <summary>
        /// Runs through CentaurConnection, the shared instance's provider. aParams may be left
        /// null.
        /// </summary>
        public ParamsCallResponse ExecuteParams(string aAction, Centaur.Data.Params aParams = null)
        {
            return CentaurParamsService.Execute(CentaurConnection, aAction, aParams);
        }

        /// <summary>
        /// URL address for web application base in form "http://server/path/" or "http://127.0.0.1/centaur/" ...
        /// This function work only if web based connection is used such is CentaurConnectionWcf and CentaurConnectionSoap.
        /// If is called before CentaurConnection connected it raise an exception.
        /// </summary>
        public string CentaurWebUrlBase
        {
            get
            {
                // The first check uses this instance's Connected state, while the second and the
                // returned value come from the static Connection of the shared instance.
                if (!Connected) throw new CentaurClientException("Can't find out centaur url base address ! Centaur connection is not active!");
                if ((Connection == null) || (string.IsNullOrEmpty(Connection.CentaurWebUrlBase))) throw new CentaurClientException("Can't find out centaur url base address ! For service which need web access use web based CentaurConnection such is CentaurConnectionWcf of CentaurConnectionSoap.");
                return Connection.CentaurWebUrlBase;
            }
        }

        /// <summary>
        /// URL address for web sub address. For example subUrlPath = "demo/default", then url could be "http://server/path/demo/default"
        /// This function work only if web based connection is used such is CentaurConnectionWcf and CentaurConnectionSoap.
        /// </summary>
        public string GetCentaurUrl(string aCentaurSubUrlPath)
        {
            string url = CentaurWebUrlBase;
            if (!url.EndsWith("/"))
            {
                url = url + "/";
            }
            return url + aCentaurSubUrlPath;
        }

        private void LoadApplicationBasicInfo()
        {
            // This runs from the AfterConnect handler of every instance, including temporary ones
            // made by TestConnection, and queries through this instance's own connection.
            ParamsCallResponse basicInfo = this.CentaurMod_icarus.ExecuteParams("get_application_basic_info");
            // These support values are taken from the response as nullable values and cast to
            // string.
            TortadexApplication.EmailSupport = (string)basicInfo.Params.GetNullable("EmailSupport");
            TortadexApplication.EmailSupportSubject = (string)basicInfo.Params.GetNullable("EmailSupportSubject");
            // The nested "Params" entry becomes null if it is absent or not a Params object. In
            // that case null is passed to SetApplicationInfoParams.
            Centaur.Data.Params applicationInfoParams = basicInfo.Params.GetValueOrDefault("Params", null) as Centaur.Data.Params;
            NamedParams namedParams = null;

            if (applicationInfoParams != null)
            {
                namedParams = applicationInfoParams.ToNamedParams();
            }

            TortadexApplication.SetApplicationInfoParams(namedParams);
        }
    }
}
