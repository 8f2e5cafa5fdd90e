/*
 * Starts the desktop client in a fixed order: command-line culture and data path, the XML
 * configuration file, the splash screen, the skin, application initialization, and the handlers
 * for unhandled exceptions. It then runs a login loop that checks local user profiles against the
 * server and may create or repair a profile. After that it activates the profile, configures
 * auto-update, loads plugins and local and online modules inside one composition bracket, and runs
 * the main form until exit. Splasher status text reports progress throughout, and Main always ends
 * with Environment.Exit(0). Other helpers reconnect later, load online modules at most once, and
 * open the pluggable configuration dialogs.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Tortadex.Application;
using Tortadex.Application.Profiles;
using Tortadex.CentaurClient;
using Centaur.Client;
using System.Xml.Linq;
using System.Xml.XPath;
using Zenrilin.Xml;
using DevExpress.Skins;
using DevExpress.UserSkins;
using System.Reflection;
using DevExpress.LookAndFeel;
using System.Xml;
using System.Linq;
using Zenrilin.Utils;

namespace Tortadex.SysMain
{
    /// <summary>
    /// Základní funkce a vlastnosti aplikace.
    /// </summary>
    public class Global 
    {
        #region singleton
        /// <summary>
        /// Every member is static, so the private constructor keeps the class from being
        /// instantiated.
        /// </summary>
        private Global () { } 
        #endregion

        #region vlastnosti aplikace
        public static string ProductLinkBase { get { return "http://www.vendor.example/icarus/"; } }

        /// <summary>
        /// Indexing [0] needs the executing assembly to carry an AssemblyTitleAttribute; without
        /// one the getter throws.
        /// </summary>
        public static string ApplicationTitle
        { get { return (Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0] as AssemblyTitleAttribute ).Title + " " + ApplicationShortVersion; } }

        public static string ApplicationVersion { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }
        public static string ApplicationShortVersion { get { return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString(); } }
        public static string ApplicationVersionFullText { get { return ApplicationVersion; } }
        #endregion

        [STAThread]
        public static void Main(string[] args) 
        {
            // The debug entry starts with the entry point, then a marker for null, a marker for an
            // empty array, or a count line followed by one argument per line. For example, two
            // arguments give the count 2 and then each argument on its own line.
            string s = "Icarus.SysMain.Global::Main" + Environment.NewLine + 
              (args == null ? "NICANG" : args.Length == 0 ? "PRÁZDNÉ" : "POČET:" + args.Length.ToString() + Environment.NewLine +
              string.Join(Environment.NewLine, args));
            Logger.Write(LogLevel.Debug, s);

            CommandLineParser aCommandLineParser = new CommandLineParser(args);

            if (aCommandLineParser.Exists("culture_name"))
            {
                // Je zadaný kód jazykové/národní podpory. Nastavíme jazyk.
                string aCultureName = aCommandLineParser["culture_name"];
                // Both UI and formatting culture are set on the startup thread before any resource
                // text is read, so the later messages use this language. An unknown culture name
                // throws.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(aCultureName);
            }

            // This must run before the configuration file name is built, because that name is
            // based on DataPath.
            if (aCommandLineParser.Exists("data_path"))
                TortadexApplication.DataPath = aCommandLineParser["data_path"];

            // Vyhledám konfigurační soubor aplikace
            string aFileName = TortadexApplication.DataPath + "icarus_application.conf.xml";
            // Precedence, from lowest to highest, is the default file under DataPath, then
            // application.conf.xml beside the assemblies if it exists, then the conf argument
            // resolved against DataPath.
            string aConfAppFileName = AssemblyManager.Instance.AssemblyPath + "application.conf.xml";
            if (File.Exists(aConfAppFileName))
                aFileName = aConfAppFileName;
            if (aCommandLineParser.Exists("conf"))
                aFileName = TortadexApplication.DataPath + aCommandLineParser["conf"];

            // Načtu konfigurační soubor.
            XDocument aConfDocument;
            // Only XML parse errors and a missing file are wrapped with localized messages; other
            // I/O errors propagate unchanged.
            try
            {
                aConfDocument = XDocument.Load(aFileName);
            }
            catch (XmlException e)
            {
                throw new Exception(Properties.Resources.IcarusApplicationLoadConfigFileXmlExceptionMessage, e);
            }
            catch (FileNotFoundException e)
            {
                throw new Exception(Properties.Resources.IcarusApplicationLoadConfigFileExceptionMessage, e);
            }

            #region Načtení splash screenu
            //Zjistím, zda je nastavené co se má zobrazit jako splash screen
            try
            {
                // The splash element is optional; when it is absent the default splash form type
                // applies and no image is set.
                XElement aConfSplashInfo = aConfDocument.XPathSelectElement("application/splash");
                if (aConfSplashInfo != null)
                {
                    // Zjištění toho kterou formu ukázat
                    try
                    {
                        // A type that cannot be resolved is silently ignored, and the
                        // SplashFormType setter also rejects types that do not implement
                        // ISplashForm.
                        Splasher.SplashFormType = TortadexApplication.GetType(aConfSplashInfo.GetAttribute("splash_form"));
                    }
                    catch { }
                    // Zjištění toho jaký image soubor načtu. A natáhnu si image
                    string aSplashImageFile = TortadexApplication.TranslatePath(aConfSplashInfo.GetAttribute("image_file"));
                    // A missing or unreadable image file leaves SplashImage unset and does not
                    // stop startup.
                    try
                    {
                        if (File.Exists(aSplashImageFile))
                            Splasher.SplashImage = System.Drawing.Image.FromFile(aSplashImageFile);
                    }
                    catch { }
                }
            }
            catch (Exception e)
            {
                Logger.Write(LogLevel.Error, "Splash initialization error.", e);
            }
            #endregion
            //Ukáží nachystaný splash screen
            Splasher.Show();

            #region Nastavení skinu a zevrubnější podoby aplikace
            // The skin assembly is registered and the skin selected before any form other than the
            // splash is created, so later forms pick it up.
            Splasher.Status = "Load skin ...";
            // Registrace skinu portálu
            SkinManager.Default.RegisterAssembly(typeof(IcarusSkin).Assembly);
            // Nastavení skinu
            UserLookAndFeel.Default.SetSkinStyle("IcarusSkin");
            #endregion

            #region nastavení aplikace
            Splasher.Status = "Application initializing ...";
            // Unhandled-exception handlers are attached only after this call, so a failure inside
            // Initialize is not routed through ErrorHandlingManager.
            TortadexApplication.Initialize(aConfDocument);

            //Nastavím unhandled exception catch události
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);
            // ThreadException catches exceptions on the Windows Forms UI thread; ApplicationExit
            // later unloads plugins and shuts down WPF.
            System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);
            System.Windows.Forms.Application.ApplicationExit += new EventHandler(ApplicationApplicationExit);

            //Nastavení Wpf Aplikace
            // Where PresentationFramework cannot load (Mono), the WPF set-up is logged and skipped.
            try { InitWpfApplication(); }
            catch (Exception ex) { Logger.Write(LogLevel.Warn, "WPF application not available, WPF screens can't be shown.", ex); }

            //Vyvoláme konfigurační dialogy pro připojení do centra (pokud je potřeba)
            if (TortadexApplication.GlobalConfiguration.Storage.ReadString("/centaur_connection", "connection_string", string.Empty).Trim() == string.Empty)
            {
                // With no connection string configured, the server connection dialog opens first
                // as a first-run setup.
                ConfigureServerConnection();
                if (TortadexApplication.GlobalConfiguration.Storage.ReadString("/centaur_connection", "connection_string", string.Empty).Trim() != string.Empty)
                {
                    // The user dialog follows only when the server dialog actually stored a
                    // non-empty connection string.
                    ConfigureProfileUser();
                }
            }
            #endregion

            #region Login
            // Načtu si přihlašovací jména a heslo
            string aLoginName = TortadexApplication.WinUserConfiguration.Storage.ReadString("/centaur_connection", "loginname", "");
            // Credentials come from the per-Windows-user store; the password is read through the
            // store's encrypted accessor.
            string aPassword = TortadexApplication.WinUserConfiguration.Storage.ReadStringCrypted("/centaur_connection", "password", "");

            // Set when a local profile for the login name exists and should be activated after the
            // loop.
            bool aRefreshProfile = false;
            if (TortadexApplication.GlobalConfiguration.Storage.ReadString("/centaur_connection", "connection_string", string.Empty).Trim() == string.Empty)
            {
                // Still no connection string: the user is told, and control falls through to
                // Environment.Exit(0).
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ServerConnectionNotConfigured_Message);
            }
            else
            {
                Splasher.Status = "Login ...";
                // aFirst lets stored credentials skip the dialog once, aProfileResetDone limits
                // profile repair to one attempt across all passes, and aDataOK ends the loop.
                bool aFirst = true;
                bool aProfileResetDone = false;
                bool aDataOK = false;
                DialogLogin aLogInDialog = new DialogLogin();
                aLogInDialog.LoginName = aLoginName;
                aLogInDialog.Password = aPassword;
                do
                {
                    // Each retry after the first waits half a second before the dialog reopens.
                    if (!aFirst)
                        System.Threading.Thread.Sleep(500);
                    // On the first pass, when both a stored name and password exist, the dialog is
                    // skipped and its preset values are used; otherwise a cancelled dialog leads
                    // to the else branch, which ends the loop.
                    if ((aFirst && aLoginName != string.Empty && aPassword != string.Empty) || aLogInDialog.Execute())
                    {
                        aFirst = false;
                        aLoginName = aLogInDialog.LoginName;
                        aPassword = aLogInDialog.Password;
                        // Přihlásím
                        CentaurProvider.Instance.LoginName = aLoginName;
                        CentaurProvider.Instance.Password = aPassword;
                        // No local profile for this login: the credentials are checked against the
                        // server before a local profile is created.
                        if (TortadexApplication.Profiles.GetProfileByLoginName(aLogInDialog.LoginName) == null)
                        {
                            try
                            {
                                // A connect-then-disconnect round trip only checks the
                                // credentials; any failure is caught below, shown, and the loop
                                // asks again.
                                CentaurProvider.Instance.Connected = true;
                                CentaurProvider.Instance.Connected = false;
                                // Profil neznáme. Vytvoříme si profil local. Heslo a username použijeme
                                // toho co zadal uživatel
                                if (TortadexApplication.Profiles.GetProfileByLoginName(aLoginName) == null)
                                {
                                    // The new profile is opened, given the entered password,
                                    // flushed and closed, so that later local CheckPassword calls
                                    // accept the same password.
                                    UserProfile aProfile = TortadexApplication.Profiles.CreateProfile(aLoginName);
                                    aProfile.OpenProfile(false);
                                    aProfile.SetPassword(aPassword);
                                    aProfile.State.Flush();
                                    aProfile.CloseProfile();
                                    aRefreshProfile = true;
                                    // Máme vše co potřebujeme
                                    aDataOK = true;
                                }
                            }
                            catch (TortadexConfigurationException e)
                            {
                                // A configuration error on a freshly created profile is not
                                // retried and ends startup with a wrapped exception.
                                throw new Exception("Nelze načíst právě vytvořený (prázdný) uživatelský profil1", e);
                            }
                            catch (Exception e)
                            {
                                // Uživatel neexistuje v online, chyba spojení
                                ShowConnectionMessageErrorDialog(e);
                            }
                        }
                        else
                        {
                            // Zkusím si načíst profil uživatele.
                            UserProfile aProfile = TortadexApplication.Profiles.GetProfileByLoginName(aLoginName);
                            // Known local profile: open it, check the password locally, and then
                            // decide between online and offline mode.
                            if (aProfile != null)
                            {
                                // Načtu informace o profilu uživatele
                                while (true)
                                {
                                    // Open is retried after a single reset of user states; because
                                    // aProfileResetDone is never cleared, a second corruption
                                    // rethrows, even on a later login attempt.
                                    try
                                    {
                                        aProfile.OpenProfile(false);
                                    }
                                    catch (TortadexConfigurationException)
                                    {
                                        // Profil byl poškozený. Nastavím výchozí hodnoty. Pokusím se ještě jednou o načtení.
                                        // Pokud se i tak nahrát nepodaří, výjimku předám dál.
                                        if (aProfileResetDone)
                                            throw;
                                        aProfileResetDone = true;
                                        ErrorHandlingManager.ShowMessageBox(Properties.Resources.UserProfileConfiguration_LoadFileXmlErrorMessage);
                                        // After the states are cleared, continue repeats the open
                                        // with default values.
                                        aProfile.ClearUserStates();
                                        continue;
                                    }
                                    // Neproběhla výjimka, jedeme dál.
                                    break;
                                }
                                // Vlastnosti jsou načteny.
                                if (aProfile.CheckPassword(aPassword))
                                {
                                    // Heslo je správné. Můžeme se pokusit připojit k serveru
                                    if (TortadexApplication.WinUserConfiguration.Storage.ReadString("/centaur_connection", "connect_on_start", string.Empty).ToLower() != "false")
                                    {
                                        try
                                        {
                                            // A CentaurLoginException here means the server
                                            // rejects a password the local profile accepted, so a
                                            // dedicated message is shown and the loop repeats.
                                            CentaurProvider.Instance.Connected = true;
                                            // Připojí se
                                            aRefreshProfile = true;
                                            // Máme vše co potřebujeme
                                            aDataOK = true;
                                        }
                                        catch (CentaurLoginException)
                                        {
                                            ErrorHandlingManager.ShowMessageBox(Properties.Resources.ServerVersusProfilePasswordError_Message);
                                        }
                                        catch (Exception e)
                                        {
                                            // Uživatel neexistuje v online, chyba spojení, ...
                                            ShowConnectionMessageErrorDialog(e);
                                        }
                                    }
                                    else
                                    {
                                        // To nechceme se připojit, máme vše co potřebujeme
                                        aRefreshProfile = true;
                                        // connect_on_start is explicitly "false", so the local
                                        // password check alone is enough to continue offline.
                                        aDataOK = true;
                                    }
                                }
                                else
                                {
                                    // Je možné, že se liší lokální a online heslo. 
                                    try
                                    {
                                        // Pokusím se připojit
                                        CentaurProvider.Instance.Connected = true;
                                        // The local check failed, but the server may hold a newer
                                        // password; if the round trip succeeds, the local profile
                                        // takes the entered password.
                                        CentaurProvider.Instance.Connected = false;
                                        // Připojení se povedlo, nastavím profilu nové heslo a uložím
                                        aProfile.SetPassword(aPassword);
                                        aProfile.State.Flush();
                                        aDataOK = true;
                                        aRefreshProfile = true;
                                    }
                                    catch (Exception e)
                                    {
                                        // Uživatel neexistuje v online, chyba spojení, ...
                                        ShowConnectionMessageErrorDialog(e);
                                    }
                                }
                                // The profile is closed on every path through this branch; it is
                                // opened again as the active profile after the loop.
                                aProfile.CloseProfile();
                            }
                        }
                    }
                    else
                    {
                        // Asi to už nemá cenu, ukončím
                        aDataOK = true;
                    }
                } while (!aDataOK);
                // Activation is skipped when the loop ended by cancellation without a verified
                // profile, or when no login name is set; Main then exits.
                if (aRefreshProfile && CentaurProvider.Instance.LoginName != string.Empty)
                {
                    // The profile is checked again because activation needs it to exist under the
                    // provider's login name.
                    if (TortadexApplication.Profiles.GetProfileByLoginName(CentaurProvider.Instance.LoginName) == null)
                        throw new TortadexException(Properties.Resources.ImpossibleActivateUserProfileCorrectly_Message);
                    // Nastavím aktivní profil
                    TortadexApplication.SetActiveProfile(CentaurProvider.Instance.LoginName);

                    #region Načtu konfiguraci AutoUpdate
                    //Zkontroluju cestu skrze parametr z command line - pokud existuje nastavím ji jako aktualní
                    if (aCommandLineParser.Exists("assembly_path"))
                        AssemblyManager.Instance.AssemblyPath = aCommandLineParser["assembly_path"];
                    // Pokud je parametr autoupdate=false nastavím na false
                    if (aCommandLineParser["autoupdate"].Trim().ToLower() == "false")
                    {
                        // Disabling auto-update also points assemblies to the application's base
                        // directory, which overrides any assembly_path argument.
                        AssemblyManager.Instance.Autoupdate = false;
                        AssemblyManager.Instance.AssemblyPath = AppDomain.CurrentDomain.BaseDirectory;
                    }

                    // Initialize runs only after the path and auto-update choices above are final.
                    AssemblyManager.Instance.Initialize();
                    #endregion

                    // # Rozhodnu jestli aplikace bude pracovat v online nebo offline režimu
                    if (TortadexApplication.WinUserConfiguration.Storage.ReadString("/centaur_connection", "connect_on_start", string.Empty).ToLower() != "false")
                    {
                        // Default (na ANO - jen v případě, že je explicitně NE pak na false)
                        try { CentaurProvider.Instance.Connected = true; }
                        catch (Exception e)
                        {
                            // A failed connection only informs the user; startup goes on offline,
                            // and the Connected check below skips the update.
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.ServerConnectionBindFailed_Message + Environment.NewLine + Environment.NewLine + e);
                        }
                        // # Vyvolat provedení automatické aktualizace (pokud je nutná)
                        Splasher.Status = "Connect to server ...";
                        if (CentaurProvider.Instance.Connected)
                        {
                            // The automatic update runs only while connected, and the manager is
                            // switched out of offline mode first.
                            AssemblyManager.Instance.Offline = false;
                            Splasher.Status = "Init autoupdate engine ...";
                            AssemblyManager.Instance.DoAutomaticUpdate(args);
                        }
                    }
                    #region Autoupdate Plugins
                    // # Načtu moduly lokálně a případně (pokud je Loginname <> string.Empty) na serveru
                    Splasher.Status = "Load plugin modules ...";
                    // While plugins load, each assembly name is shown on the splash screen through
                    // IcarusApplicationPluginLoad.
                    TortadexApplication.PluginLoad += new PluginLoadHandler(IcarusApplicationPluginLoad);
                    //Informuju TortadexApplication že bude probíhat načtovánní pluginů a generování compozitního kontejneru.
                    TortadexApplication.BeginCompositionCatalogueRecompose();
                    // The Begin/End calls bracket all plugin and module loading, so the
                    // composition catalogue is finished once at the end.
                    try
                    {
                        // Order: local plugins, then locally available modules, then server
                        // modules when connected.
                        TortadexApplication.LoadPlugins(); //Zde je vyvolando CompositionCatalogueRecompose tohle volání se dokončí až v EndCompositionCatalogueRecompose
                        AssemblyManager.Instance.LoadModulesOffline();
                        LoadOnlineModules(args);
                    }
                    finally
                    {
                        // finally ensures the recomposition is closed even if loading throws.
                        TortadexApplication.EndCompositionCatalogueRecompose();
                    }
                    #endregion
                    // # Inicializuji a spustím plugin managera
                    Splasher.Status = "Run plugins ...";
                    // Plugins run only after the composition catalogue is complete.
                    TortadexApplication.PluginsDoRun();
                    // # Prezentuju aplikaci
                    Splasher.Status = "Run main form ...";
                    // The main form singleton is created with the command-line arguments and sized
                    // from the configuration before it is shown.
                    FormMain.InstanceInit(args);
                    // Na chvíli (do kompelatní inicializace formu) dám formu velikost jakou je v konfiguraci
                    // aby okno MDI správně otevíralo záložky na svém místě
                    FormMain.Instance.BeforeFormShow();
                    // This blocks in the Windows Forms message loop until the main form closes,
                    // after which ApplicationExit fires.
                    System.Windows.Forms.Application.Run(FormMain.Instance);
                }
            }
            #endregion
            // Every path that reaches this point, including a cancelled login or a missing
            // connection, ends the process with code 0.
            Environment.Exit(0);
        }

        /// <summary>
        /// The WPF calls of the start stand apart, so that Main runs where WPF can't load.
        /// </summary>
        private static void InitWpfApplication()
        {
            // IcarusWpfApplication.Init must create the WPF Application, because
            // Application.Current is used on the next line.
            IcarusWpfApplication.Init();
            // Dispatcher exceptions are routed to the same error manager as the Windows Forms
            // exceptions.
            System.Windows.Application.Current.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(CurrentWpfApplicationDispatcherUnhandledException);
        }

        #region LoadOnlineModules
        /// <summary>
        /// Set only after a successful online load, so a declined update or a disconnect leaves the
        /// method free to run again later.
        /// </summary>
        private static bool _LoadOnlineModulesExecuted = false;
        /// <summary>
        /// Umožňuje načítat moduly z komunikačního centra kdykoliv. Tato metoda umožňuje načítat moduly, které nebyly dostupné
        /// při startu aplikace. Je možné je načítat modulu na vyžádání.
        /// </summary>
        /// <param name="args">Parametry z příkazového řádku.</param>
        public static void LoadOnlineModules(params string[] args)
        {
            // Nothing happens while offline or once modules have been loaded online.
            if (!_LoadOnlineModulesExecuted && CentaurProvider.Instance.Connected)
            {
                AssemblyManager.Instance.Offline = false;
                // When the server reports a required update, the user chooses in a Yes/No/Cancel
                // box whose default is Cancel; any answer except Yes disconnects, which skips the
                // online load below.
                if (AssemblyManager.Instance.CheckUpdateNecessary(args))
                {
                    if (System.Windows.Forms.MessageBox.Show(Properties.Resources.LoadOnlineModules_Message, Properties.Resources.LoadOnlineModules_Caption, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button3) == System.Windows.Forms.DialogResult.Yes)
                        AssemblyManager.Instance.DoAutomaticUpdate(args);
                    else
                        CentaurProvider.Instance.Connected = false;
                }
                // Connected is checked again because a declined update disconnects.
                if (CentaurProvider.Instance.Connected)
                {
                    AssemblyManager.Instance.LoadModulesOnline();
                    _LoadOnlineModulesExecuted = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Login exceptions get a short message; any other failure shows the message text, with the
        /// full exception passed as detail.
        /// </summary>
        public static void ShowConnectionMessageErrorDialog(Exception ex)
        {
            // Pokud je typ exception Centaur.Client.CentaurLoginException - je to chyba uživatelského jména
            // nebo hesla a není třeba jí komplet vypisovat.
            if (ex is Centaur.Client.CentaurLoginException)
                ErrorHandlingManager.ShowMessageBox(Properties.Resources.ConnectionError_Message1);
            // v ostatních případech je potřeba si jí prohlédnout.
            else
                ErrorHandlingManager.ShowMessageBox(Properties.Resources.ConnectionError_Message2 + Environment.NewLine + Environment.NewLine + ex.Message, ex.ToString());
        }
        /// <summary>
        /// Reconnects for the active profile and returns whether the connection succeeded.
        /// </summary>
        public static bool ConnectToServerAtActiveProfile(params string[] args)
        {
            bool aConnected = false;
            try
            {
                // A first attempt uses the provider's current credentials; failure opens a retry
                // dialog.
                CentaurProvider.Instance.Connected = true;
                aConnected = true;
            }
            catch (Exception e)
            {
                ShowConnectionMessageErrorDialog(e);
                bool aDataOK = false;
                DialogLogin aLogInDialog = new DialogLogin();
                // Configuration is disabled and the dialog is prefilled with the active profile's
                // login name and the current password.
                aLogInDialog.CanConfigure = false;
                aLogInDialog.LoginName = UserProfile.ActiveProfile.LoginName;
                aLogInDialog.Password = CentaurProvider.Instance.Password;
                do
                {
                    if (aLogInDialog.Execute())
                    {
                        //Zkusím se připojit
                        try
                        {
                            // Only the password from the dialog is applied; the login name stays
                            // the active profile's.
                            CentaurProvider.Instance.Password = aLogInDialog.Password;
                            CentaurProvider.Instance.Connected = true;
                            aConnected = true;
                            aDataOK = true;
                        }
                        catch (Exception e1)
                        {
                            ShowConnectionMessageErrorDialog(e1);
                        }
                    }
                    else
                    {
                        // Asi to už nemá cenu, ukončím
                        aDataOK = true;
                    }
                } while (!aDataOK);
            }
            // Online modules are loaded only after a successful connection, and at most once per
            // process.
            if (aConnected)
                LoadOnlineModules(args);

            return aConnected;
        }

        #region Event handlery unhandled exceptions - soubor Global
        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Forwards UI-thread exceptions to the central error manager with their source type.
            ErrorHandlingManager.DoUnhandledException(e.Exception, ErrorHandlingManager.UnhandledExceptionType.ApplicationThreadException);
        }

        private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may not be an Exception; such objects are not reported.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
                ErrorHandlingManager.DoUnhandledException(ex, ErrorHandlingManager.UnhandledExceptionType.CurrentDomainUnhandledException);
        }

        private static void CurrentWpfApplicationDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            ErrorHandlingManager.DoUnhandledException(e.Exception, ErrorHandlingManager.UnhandledExceptionType.CurrentWpfApplicationDispatcherUnhandledException);
            // Marking the exception handled keeps the WPF dispatcher running.
            e.Handled = true;
        }
        #endregion Event handlery unhandled exceptions - soubor Global
        #region Event handlery form aplikace - soubor Global
        private static void ApplicationApplicationExit(object sender, EventArgs e)
        {
            // Plugins are unloaded before WPF shuts down; a WPF failure here is only logged.
            TortadexApplication.UnloadPlugins();
            try { ShutdownWpfApplication(); }
            catch (Exception ex) { Logger.Write(LogLevel.Warn, "WPF application not available.", ex); }
        }

        private static void ShutdownWpfApplication()
        {
            // When WPF was never initialized, Current is null and nothing is done.
            if (System.Windows.Application.Current != null)
                System.Windows.Application.Current.Shutdown();
        }
        #endregion Event handlery form aplikace - soubor Global

        private static void IcarusApplicationPluginLoad(string aAssemblyFileName)
        {
            //Nastavit Splasher.Status, vysypat aAssemblyFileName s vynecháním určitých znaků.
            string s = Path.GetFileNameWithoutExtension(aAssemblyFileName) ?? string.Empty;
            // Known prefixes are stripped, ignoring case: "Icarus.Modules.Orders.dll" becomes
            // "Icarus.Modules.Orders", loses its 15-character prefix to "Orders", and is shown as
            // ": Orders". Names starting only with "Icarus." lose 7 characters.
            if (s.ToLower().StartsWith("icarus.modules."))
            {
                s = s.Substring(15);
            }
            if (s.ToLower().StartsWith("icarus."))
            {
                s = s.Substring(7);
            }
            Splasher.Status = ": " + s.Trim();
        }
        #region Serverové a uživatelské konfigurační dialogy.
        public static Type ConnectionConfigurationDialogType
        {
            get { return _ConnectionConfigurationDialogType; }
            // Types that do not implement IConfigurationDialog, and null, are ignored, so the
            // previous dialog type stays in place.
            set { if (typeof(IConfigurationDialog).IsAssignableFrom(value)) _ConnectionConfigurationDialogType = value; }
        }
        private static Type _ConnectionConfigurationDialogType = typeof(FormConnectionConfigurationDialog);

        public static Type UserConfigurationDialogType
        {
            get { return _UserConfigurationDialogType; }
            set { if (typeof(IConfigurationDialog).IsAssignableFrom(value)) _UserConfigurationDialogType = value; }
        }
        private static Type _UserConfigurationDialogType = typeof(FormUserConfigurationDialog);
        public static bool ConfigureServerConnection()
        {
            // The type needs a public parameterless constructor; the dialog is disposed after
            // Execute returns.
            using (IConfigurationDialog dialog = (IConfigurationDialog)Activator.CreateInstance(ConnectionConfigurationDialogType))
            {
                return dialog.Execute();
            }
        }

        public static bool ConfigureProfileUser()
        { 
            // Works like ConfigureServerConnection but with the user configuration dialog type.
            using (IConfigurationDialog dialog = (IConfigurationDialog)Activator.CreateInstance(UserConfigurationDialogType))
            {
                return dialog.Execute();
            }
        } 
        #endregion
    }
}
