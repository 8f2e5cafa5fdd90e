/*
 * Finds and loads assemblies on demand by comparing local files with a server-supplied list of bin
 * files and downloading those that differ, and stages bulk updates that a separate updater program
 * applies on restart. The constructor reads two cached XML tables, a file list and an assembly
 * list, and Initialize then hooks CurDomAssemblyResolve when Autoupdate is on. A resolve request
 * goes through GetAssemblyKey, LoadAssembly and UpdateBaseDownloadFileAbsLocalFile, which checks
 * size and timestamp against the file list, before the assembly is loaded from AssemblyPath.
 * UpdateBase collects every out-of-date file and, when asked to execute, downloads them, starts
 * Tortadex.SysUpdate.exe and exits the process. Autoupdate, AssemblyPath and AssemblyDownloadPath
 * can only be changed before Initialize.
 */
namespace Tortadex.CentaurClient {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO;
  using System.Reflection;
  using System.Windows.Forms;

  using Centaur.Client;

  using Tortadex.Application;
  using Tortadex.CentaurClient.Properties;

  using Zenrilin.Sys;
  using Zenrilin.Utils;

  /// <summary>
  /// Does the magic to find and download the necessary dll's
  /// on a as-needed basis
  /// Singleton!
  /// </summary>
  public class AssemblyManager {
    // singleton 
    private static readonly AssemblyManager _Instance = new AssemblyManager();

    /// <summary>
    /// Set once by Initialize; from then on the Autoupdate, AssemblyPath and AssemblyDownloadPath
    /// setters throw, and a second Initialize call throws too.
    /// </summary>
    private bool _Initialized;

    /// <summary>
    /// Server file list (name, timestamp, length) read from bin_files_data.xml; null when that
    /// cache file does not exist.
    /// </summary>
    private DataTable _TableFiles;

    /// <summary>
    /// Sorted on the lowercased name_lower column so FindRows can look names up case-insensitively;
    /// while null, every lookup reports the file as absent.
    /// </summary>
    private DataView _ViewFiles;

    /// <summary>
    /// Server assembly list with name, type and offline columns, read by LoadModulesOffline,
    /// LoadModulesOnline and UpdateBase; null when no cache file exists.
    /// </summary>
    private DataTable _TableAssemblies;

    private DataView _ViewAssemblies;

    private bool _Autoupdate = true;

    /// <summary>
    /// Results of resolve requests keyed by GetAssemblyKey, including null after a failure, so a
    /// failed name is answered from here and not retried.
    /// </summary>
    private readonly Hashtable _ProcessedAsms = Hashtable.Synchronized(new Hashtable());
    /// <summary>
    /// Results of LoadAssembly under the same keys, again including null for a failed load.
    /// </summary>
    private readonly Hashtable _LoadedAsms = Hashtable.Synchronized(new Hashtable());
    private readonly DownloadHelper _DownloadHelper = new DownloadHelper();
    private bool _LoadSymbols = true;
    /// <summary>
    /// Starts true; setting it to false refreshes the assembly list from the server.
    /// </summary>
    private bool _Offline = true;
    /// <summary>
    /// Both paths end in a backslash because file names and culture subfolders are appended
    /// directly.
    /// </summary>
    private string _AssemblyPath = AppDomain.CurrentDomain.BaseDirectory + @"bin\actual\";
    private string _AssemblyDownloadPath = AppDomain.CurrentDomain.BaseDirectory + @"bin\download\";
    private readonly CentaurProvider _CentaurProvider = new CentaurProvider();

    //=======================================================================
    private AssemblyManager() {
      // The cached tables are read when the singleton is created, so lookups work from the last
      // saved lists before any server call.
      this.OpenBinFilesData();
      this.OpenAssembliesData();
    }

    //------------------------------------------------------------------
    public static AssemblyManager Instance { get { return _Instance; } }

    public bool Autoupdate {
      get { return this._Autoupdate; }
      set {
        if (!this._Initialized)
          this._Autoupdate = value;
        else
          throw new TortadexException("Updater already initialized!");
      }
    }

    public void Initialize() {
      if (this._Initialized)
        throw new TortadexException("Updater already initialized!");

      // Clearing the domain's private probing path leaves the runtime fewer directories to search
      // on its own, so more loads reach the resolve handler.
      if (this.Autoupdate) {
        TortadexApplication.Instance.ResolveAssembly += CurDomAssemblyResolve;

        AppDomain.CurrentDomain.ClearPrivatePath();
      }

      // The alias is registered whether or not Autoupdate is on.
      TortadexApplication.SetPathAlias("app_bin", AssemblyPath);

      this._Initialized = true;
    }

    public bool LoadSymbols {
      get { return this._LoadSymbols; }
      set { this._LoadSymbols = value; }
    }

    public bool Offline {
      get { return this._Offline; }

      set {
        // Only a real change does anything; going online reloads the assembly list before the flag
        // flips, while going offline changes only the flag.
        if (this._Offline != value) {
          if (!value) {
            this.LoadAssembliesTable();
          }
          this._Offline = value;
        }
      }
    }

    // ------------------------------------------------------------------
    public string AssemblyPath {
      get { return this._AssemblyPath; }
      set {
        if (!this._Initialized)
          this._AssemblyPath = value;
        else
          throw new TortadexException("Updater already initialized!");
      }
    }

    public string AssemblyDownloadPath {
      get { return this._AssemblyDownloadPath; }
      set {
        if (!this._Initialized)
          this._AssemblyDownloadPath = value;
        else
          throw new TortadexException("Updater already initialized!");
      }
    }

    /// <summary>
    /// The relative path is appended with no separator added; an empty string gives the base
    /// directory itself, which UpdateBase uses for the boot files.
    /// </summary>
    public string GetAbsPathFromRelativeToAppBase(string aRelativePath) {
      return AppDomain.CurrentDomain.BaseDirectory + aRelativePath;
    }

    private string BinFilesDataFile { get { return TortadexApplication.DataPath + @"assembly_manager\bin_files_data.xml"; } }
    private string AssembliesDataFile { get { return TortadexApplication.DataPath + @"assembly_manager\assemblies_data.xml"; } }

    protected CentaurProvider UpdateCentaurProvider { get { return this._CentaurProvider; } }

    /// <summary>
    /// Adds a name_lower column filled from name, so "Foo.DLL" is stored as "foo.dll", and
    /// AcceptChanges keeps these computed values from counting as pending edits.
    /// </summary>
    public void OpenBinFilesData() {
      var myDataSet = new DataSet();

      if (File.Exists(this.BinFilesDataFile)) {
        myDataSet.ReadXml(this.BinFilesDataFile, XmlReadMode.ReadSchema);
        var t = myDataSet.Tables["files"];
        this._TableFiles = t;
        this._TableFiles.Columns.Add("name_lower", typeof(string));
        foreach (DataRow r in this._TableFiles.Rows) {
          r["name_lower"] = Convert.ToString(r["name"]).ToLower();
        }
        this._TableFiles.AcceptChanges();

        this._ViewFiles = new DataView(t);
        this._ViewFiles.Sort = "name_lower";
      }
      else {
        this._TableFiles = null;
        this._ViewFiles = null;
      }
    }

    /// <summary>
    /// Works like OpenBinFilesData but for the assembly list, giving the same lowercased, sorted
    /// lookup.
    /// </summary>
    public void OpenAssembliesData() {
      var myDataSet = new DataSet();

      if (File.Exists(this.AssembliesDataFile)) {
        myDataSet.ReadXml(this.AssembliesDataFile, XmlReadMode.ReadSchema);
        var t = myDataSet.Tables["assemblies"];
        this._TableAssemblies = t;
        this._TableAssemblies.Columns.Add("name_lower", typeof(string));
        foreach (DataRow r in this._TableAssemblies.Rows) {
          r["name_lower"] = Convert.ToString(r["name"]).ToLower();
        }
        this._TableAssemblies.AcceptChanges();

        this._ViewAssemblies = new DataView(t);
        this._ViewAssemblies.Sort = "name_lower";
      }
      else {
        this._TableAssemblies = null;
        this._ViewAssemblies = null;
      }
    }

    /// <summary>
    /// When not connected nothing happens and the old cached list stays in use; otherwise the
    /// server's listing of the bin directory is saved with its schema and read back, which rebuilds
    /// name_lower.
    /// </summary>
    public void LoadBinFilesTable() {
      if (CentaurProvider.Instance.Connected) {
        var lCentaurService = new CentaurParamsService {
          Compressed = false,
          ModuleProvider = CentaurProvider.Instance.CentaurMod_tortadex,
          Action = "storage:get_dir_files_info"
        };
        lCentaurService.Params["directory"] = "bin";
        lCentaurService.ExecuteRequest();
        var data = (DataSet)lCentaurService.Response.Params["data"];

        Directory.CreateDirectory(Path.GetDirectoryName(this.BinFilesDataFile));

        data.WriteXml(this.BinFilesDataFile, XmlWriteMode.WriteSchema);
        this.OpenBinFilesData();
      }
    }

    public void LoadAssembliesTable() {
      if (CentaurProvider.Instance.Connected) {
        var lCentaurService = new CentaurParamsService {
          Compressed = false,
          ModuleProvider = CentaurProvider.Instance.CentaurMod_tortadex,
          Action = "get_assembly_list"
        };
        // The platform parameter is every OS code name joined with ";".
        lCentaurService.Params["platform"] = string.Join(";", SystemSettings.GetOsCodeNames());
        lCentaurService.ExecuteRequest();
        var data = (DataSet)lCentaurService.Response.Params["data"];

        Directory.CreateDirectory(Path.GetDirectoryName(this.AssembliesDataFile));

        data.WriteXml(this.AssembliesDataFile, XmlWriteMode.WriteSchema);
        this.OpenAssembliesData();
      }
    }

    /// <summary>
    /// Lowercasing the argument matches the name_lower sort key, so the lookup ignores case.
    /// </summary>
    public bool BinFileExists(string aFile) {
      if (this._ViewFiles == null)
        return false;
      return this._ViewFiles.FindRows(aFile.ToLower()).Length != 0;
    }

    /// <summary>
    /// Returns DateTime.MinValue when the list is missing or has no such file.
    /// </summary>
    public DateTime BinFileDateTime(string aFile) {
      var ret = DateTime.MinValue;

      if (this._ViewFiles == null)
        return ret;

      var r = this._ViewFiles.FindRows(aFile.ToLower());
      if (r.Length != 0)
        ret = (DateTime)r[0]["timestamp"];

      return ret;
    }

    /// <summary>
    /// Returns -1 when the list is missing or has no such file, which never equals a real file
    /// length.
    /// </summary>
    public long BinFileLength(string aFile) {
      long ret = -1;

      if (this._ViewFiles == null)
        return ret;

      var r = this._ViewFiles.FindRows(aFile.ToLower());
      if (r.Length != 0)
        ret = Convert.ToInt64(r[0]["length"]);

      return ret;
    }

    // ------------ ------------------ ------------------
    public void DoAutomaticUpdate(params string[] args) {
      if (this.Autoupdate == false)
        return;

      this.LoadBinFilesTable();
      this.UpdateBase(true, args);
    }

    /// <summary>
    /// Runs the same comparison without downloading and returns true if any file is out of date;
    /// always false when Autoupdate is off.
    /// </summary>
    public bool CheckUpdateNecessary(params string[] args) {
      bool ret = false;
      if (this.Autoupdate) {
        this.LoadBinFilesTable();
        ret = this.UpdateBase(false, args);
      }
      return ret;
    }

    public bool DownloadFile(string aServerFile, string aLocalFile, string aLocakFileCheck, out bool aReallyDownloaded) {
      return this._DownloadHelper.DownloadFile(aServerFile, aLocalFile, aLocakFileCheck, out aReallyDownloaded);
    }

    /// <summary>
    /// Uses the target path as its own check path and discards the downloaded flag.
    /// </summary>
    public bool DownloadFile(string aServerFile, string aLocalFile) {
      bool dummy;
      return this._DownloadHelper.DownloadFile(aServerFile, aLocalFile, aLocalFile, out dummy);
    }

    private Assembly CurDomAssemblyResolve(object sender, ResolveEventArgs args) {
      string assemblyString = args.Name;

      // Requests for System.IdentityModel.Selectors get null, leaving them to the runtime's own
      // loading.
      if (args.Name.Contains("System.IdentityModel.Selectors")) {
        return null;
      }

      Trace.WriteLine("\n");
      Trace.WriteLine("OnResolve: " + assemblyString);
      string name = this.GetAssemblyKey(assemblyString);

      // Any earlier result is returned as is, so a name that failed once keeps yielding null.
      if (this._ProcessedAsms.ContainsKey(name)) {
        //Same assembly resolve befor -> standard method
        Trace.WriteLine("Return the pooled one: " + name);
        return this._ProcessedAsms[name] as Assembly;
      }

      //Default resolve standard method
      Cursor oldCursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      Assembly myAssembly = null;
      try {
        myAssembly = this.LoadAssembly(assemblyString);
        if (myAssembly != null) {
          Trace.WriteLine("Successfully to load: " + myAssembly);
        }
        else {
          Trace.WriteLine("Failed to load, let Runtime handle it: " + assemblyString);

          // A null result is turned into an exception; the catch below wraps it in a second
          // TortadexException along with any other load failure.
          throw new TortadexException("Failed to load assembly (" + assemblyString + ")!");
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex.ToString());
        throw new TortadexException("Failed to load assembly (" + assemblyString + ")!", ex);
      }
      finally {
        // Runs even when an exception escapes, so the name is recorded (with null on failure) and
        // the cursor is restored.
        this._ProcessedAsms.Add(name, myAssembly);
        Cursor.Current = oldCursor;
      }
      return myAssembly;
    }

    private string GetAssemblyKey(string assemblyString) {
      string name;
      var splittedAssemblyString = assemblyString.Split(',');

      string assemblyName = splittedAssemblyString[0];
      //If it's a resources assembly, I have to append it to the local folder, because the name is similar in all resources assembly, and
      //we need to distinct them
      if (assemblyName.EndsWith(".resources")) {
        string culture = (splittedAssemblyString.Length >= 3 ? splittedAssemblyString[2].Substring(splittedAssemblyString[2].IndexOf('=') + 1) : null);

        if (culture == null)
          name = assemblyName;
        else
          name = culture + "/" + assemblyName;
      }
      else {
        name = assemblyName;
      }
      return name;
    }

    /// <summary>
    /// A download happens only when the local file differs from the file list and the manager is
    /// online; the PDB download is optional and a failure there is only traced. The DLL is always
    /// loaded from AssemblyPath, so a missing file throws, and finally records the key with null.
    /// </summary>
    protected Assembly LoadAssembly(string assemblyString) {
      string name = this.GetAssemblyKey(assemblyString);

      Trace.WriteLine("OnLoadAssembly: " + name);

      //Don't know this one, try to download from server...
      if (this._LoadedAsms.ContainsKey(name)) {
        Trace.WriteLine("Return the pooled one: " + name);
        return this._LoadedAsms[name] as Assembly;
      }

      Assembly ret = null;
      try {
        // False means the local copy matches the file list, or the file list has no entry for this
        // file.
        if (!this.UpdateBaseDownloadFile(name + ".dll"))
          Trace.WriteLine("Use cached file - is same or newer date than assembly in cached server list !");
        else if (this._Offline)
          Trace.WriteLine("Offline mode, try to load the local assembly directly!");
        else {
          this.DownloadFile("bin/" + name + ".dll", this._AssemblyPath + name + ".dll");
          if (this._LoadSymbols) {
            try {
              this.DownloadFile("bin/" + name + ".pdb", this._AssemblyPath + name + ".pdb");
            }
            catch (Exception ex) {
              Trace.WriteLine("Download symbols file failed:\n" + ex);
            }
          }
        }

        ret = Assembly.LoadFile(this._AssemblyPath + name + ".dll");
      }
      finally {
        this._LoadedAsms.Add(name, ret);
      }
      return ret;
    }

    /// <summary>
    /// Loads only rows flagged offline whose type is "module" in any case; the finally ends the
    /// catalogue recomposition even if a plugin load throws.
    /// </summary>
    public void LoadModulesOffline() {
      if (this._TableAssemblies == null)
        return;

      TortadexApplication.BeginCompositionCatalogueRecompose();
      try {
        foreach (DataRow asmRow in this._TableAssemblies.Rows) {
          if ((bool)asmRow["offline"]) {
            // load all offline modules
            if (Convert.ToString(asmRow["type"]).ToLower() == "module") {
              TortadexApplication.LoadPluginFromAssemblyName(Convert.ToString(asmRow["name"]));
            }
          }
        }
      }
      finally {
        TortadexApplication.EndCompositionCatalogueRecompose();
      }
    }

    /// <summary>
    /// Unlike LoadModulesOffline, loads every module row regardless of its offline flag.
    /// </summary>
    public void LoadModulesOnline() {
      if (this._TableAssemblies == null)
        return;

      TortadexApplication.BeginCompositionCatalogueRecompose();
      try {
        foreach (DataRow asmRow in this._TableAssemblies.Rows) {
          // load all modules
          if (Convert.ToString(asmRow["type"]).ToLower() == "module") {
            TortadexApplication.LoadPluginFromAssemblyName(Convert.ToString(asmRow["name"]));
          }
        }
      }
      finally {
        TortadexApplication.EndCompositionCatalogueRecompose();
      }
    }

    /// <summary>
    /// This overload checks the file under AssemblyPath, while the other checks it under a
    /// directory relative to the application base.
    /// </summary>
    private bool UpdateBaseDownloadFile(string aBinFileName) {
      string localFile = this._AssemblyPath + aBinFileName;
      return this.UpdateBaseDownloadFileAbsLocalFile(aBinFileName, localFile);
    }

    private bool UpdateBaseDownloadFile(string aBinFileName, string aAppBaseRelativeDir) {
      string localFile = this.GetAbsPathFromRelativeToAppBase(aAppBaseRelativeDir) + aBinFileName;
      return this.UpdateBaseDownloadFileAbsLocalFile(aBinFileName, localFile);
    }

    /// <summary>
    /// True when the local file is missing, its length differs from the list, or its UTC write time
    /// is more than 5 s off, but only if the list contains the file. Example: lengths 1000 and
    /// 1000, times 3 s apart, gives false. A file absent from the list compares against -1 and
    /// MinValue yet still returns false through BinFileExists.
    /// </summary>
    private bool UpdateBaseDownloadFileAbsLocalFile(string aBinFileName, string aLocalFileName) {
      var f = new FileInfo(aLocalFileName);
      var ret = f.Exists == false;
      if (!ret)
        ret = f.Length != this.BinFileLength(aBinFileName);
      if (!ret)
        // server datetime is allways in utc
        ret = Math.Abs(f.LastWriteTimeUtc.Subtract(this.BinFileDateTime(aBinFileName)).TotalSeconds) > 5;
      if (ret)
        ret = this.BinFileExists(aBinFileName);
      return ret;
    }

    /// <summary>
    /// Each key is a path relative to the server's bin folder. A value of "download" stages the
    /// file in AssemblyDownloadPath and checks it against AssemblyPath; "boot" stages it and checks
    /// it against the base directory; an empty value writes directly to the base directory.
    /// </summary>
    public bool UpdateBase(bool aExecute, params string[] args) {
      if (!this.Autoupdate)
        return false;

      var lFiles = new Dictionary<string, string>();
      if (this.UpdateBaseDownloadFile("application.conf.xml"))
        lFiles["application.conf.xml"] = "download";
      if (this.UpdateBaseDownloadFile("Tortadex.SysUpdate.exe", ""))
        lFiles["Tortadex.SysUpdate.exe"] = "";
      if (this.UpdateBaseDownloadFile("Tortadex.SysStart.exe", ""))
        lFiles["Tortadex.SysStart.exe"] = "boot";

      // parse command line into dictionary
      CultureInfo currentCulture = CultureInfo.CurrentCulture;
      CommandLineParser oCmdLineParser = null;
      if (args != null && args.Length > 0) {
        oCmdLineParser = new CommandLineParser(args);
        if (oCmdLineParser.Exists("culture_name"))
          currentCulture = new CultureInfo(oCmdLineParser["culture_name"]);
      }
      var cultures = new List<string>();

      // Walks up to the invariant culture, whose name is empty, so de-DE gives ["de-DE", "de"]; a
      // culture_name argument replaces the current culture as the start.
      while (currentCulture.Name.Length > 0) {
        cultures.Add(currentCulture.Name);
        currentCulture = currentCulture.Parent;
      }

      foreach (var c in cultures) {
        var file = c + "/Tortadex.SysUpdate.resources.dll";
        if (this.UpdateBaseDownloadFile(file, "bin\\actual\\"))
          lFiles[file] = "download";

        file = c + "/Tortadex.SysStart.resources.dll";
        if (this.UpdateBaseDownloadFile(file, "bin\\actual\\"))
          lFiles[file] = "download";
      }

      // Only rows flagged offline are prefetched here; other assemblies are fetched on demand by
      // LoadAssembly.
      if (this._TableAssemblies != null) {
        foreach (DataRow lAssembly in this._TableAssemblies.Rows) {
          if ((bool)lAssembly["offline"]) {
            var file = this.GetAssemblyKey(Convert.ToString(lAssembly["name"]));

            if (this.UpdateBaseDownloadFile(file + ".dll"))
              lFiles[file + ".dll"] = "download";

            if (this._LoadSymbols) {
              try {
                if (this.UpdateBaseDownloadFile(file + ".pdb"))
                  lFiles[file + ".pdb"] = "download";
              }
              catch (Exception ex) {
                Trace.WriteLine("Download symbols file failed:\n" + ex);
              }
            }
          }
        }
      }

      if (aExecute) {
        int aDloaded = 0;
        foreach (KeyValuePair<string, string> f in lFiles) {
          string remoteFile = f.Key;
          bool gotDownloaded;
          string localFile = this.GetAbsPathFromRelativeToAppBase(f.Value) + remoteFile;
          string localFileCheck = localFile;
          switch (f.Value) {
            case "download":
              localFile = this._AssemblyDownloadPath + remoteFile;
              localFileCheck = this._AssemblyPath + remoteFile;
              break;
            case "boot":
              localFile = this._AssemblyDownloadPath + remoteFile;
              localFileCheck = this.GetAbsPathFromRelativeToAppBase(string.Empty) + remoteFile;
              break;
          }

          // Any failed download ends the process with exit code 0.
          if (!this.DownloadFile("bin/" + remoteFile, localFile, localFileCheck, out gotDownloaded)) {
            Environment.Exit(0);
          }

          if (gotDownloaded) {
            aDloaded++;
            Logger.Write(LogLevel.Info, "Autoupdate downloaded file: " + Convert.ToString(f.Key));
          }
        }

        if (aDloaded > 0) {
          Logger.Write(LogLevel.Info, string.Format("Autoupdate downloaded {0} files", aDloaded));
          // The download_done marker is written next to the staged files and only when at least
          // one file was actually downloaded.
          using (StreamWriter sw = File.CreateText(this._AssemblyDownloadPath + "download_done")) {
            sw.Write("Download completed sucessfully ...");
          }

          // The updater is started from the entry assembly's directory with the original arguments
          // re-encoded; a CodeBase that is not a file URL throws on purpose so that the catch
          // shows the restart-failed message. The process then exits in either case.
          string binPath = Assembly.GetEntryAssembly().CodeBase;
          try {
            if (binPath.StartsWith("file:///"))
              Process.Start(new ProcessStartInfo(
                              Path.GetDirectoryName(new Uri(binPath).LocalPath) + @"\Tortadex.SysUpdate.exe",
                              oCmdLineParser == null || oCmdLineParser.Count == 0
                                ? string.Empty
                                : DictionaryToArgumentsString(oCmdLineParser.ToDictionary())));
            else
              throw new TortadexException(string.Empty);
          }
          catch {
            MessageBox.Show(Resources.AssemblyManager_UpdateBase_RestartFailed);
          }

          Environment.Exit(0);
        }
      }
      // True if any file was out of date; in execute mode the method only gets here when no file
      // was actually downloaded.
      return lFiles.Count > 0;
    }

    /// <summary>
    /// Example: {culture_name: "de-DE", verbose: "true", title: "My App"} becomes
    /// -culture_name=de-DE -verbose -title="My App"; a value of "true" becomes a bare flag, and
    /// values containing a space are quoted.
    /// </summary>
    private static string DictionaryToArgumentsString(IDictionary<string, string> dict) {
      if (dict == null || dict.Count == 0)
        return "";

      IList<string> temp = new List<string>();
      foreach (var pair in dict) {
        temp.Add("-" + pair.Key + (pair.Value == "true" ? "" : "=" + (pair.Value.IndexOf(' ') > -1 ? "\"" + pair.Value + "\"" : pair.Value)));
      }
      return string.Join(" ", temp);
    }
  }
}
