/*
 * Supplies the plugin plumbing and logging for the application. Assembly attributes name a
 * plugin's index object type and its init classes. PluginModule reads them from a loaded assembly,
 * creates the index object, and invokes the init classes' PluginInitialize, PluginRun and
 * PluginFinalize methods on request. Logger configures log4net once, from a separate file or an
 * inline element, and hands out cached Log wrappers that map the application's LogLevel onto
 * log4net levels; GetLog and the Write overloads only work after that configuration. The two
 * Execute base classes give forms and work tabs a common way to take parameters and then show or
 * focus themselves.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Zenrilin;
using Zenrilin.Localization;
using Zenrilin.Xml;
using Zenrilin.Windows.Forms;
using Zenrilin.IO;
using Zenrilin.Utils;

using Tortadex.Application;
using Tortadex.Application.StateStorage;

using System.Xml;
using System.Xml.Linq;
using System.Linq;

using log4net;
using log4net.Core;

namespace Tortadex.Application
{
  /// <summary>
  /// Marks a plugin assembly with the type PluginModule instantiates as its index object. The type
  /// goes through the property setter, so an invalid type fails when the attribute is read, not
  /// later when the module is asked for interfaces.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly)]
  public class IcarusPluginInfoAttribute : Attribute {
    private Type _IcarusPluginIndexObjectType = null;

    public IcarusPluginInfoAttribute(Type pluginType) {
      SetPluginIndexObjectType(pluginType);
    }

    private void SetPluginIndexObjectType(Type pluginType) {
      IcarusPluginIndexObjectType = pluginType;
    }

    public virtual Type IcarusPluginIndexObjectType {
      get { return _IcarusPluginIndexObjectType; }
      set {
        // Type.IsAssignableFrom returns false for null, so a null type is rejected here as well.
        if (typeof(IIcarusPluginIndexObject).IsAssignableFrom(value)) {
          _IcarusPluginIndexObjectType = value;
        } else {
          throw new Exception("IcarusPluginIndexObjectType must implement Icarus.Application.Plugins.IIcarusPluginIndexObject!");
        }
      }
    }
  }

  /// <summary>
  /// AllowMultiple lets an assembly spread its init classes over several attributes; PluginModule
  /// flattens them and drops duplicates.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  public class IcarusPluginInitClassAttribute : Attribute {
    internal Type[] Types { get; private set; }

    public IcarusPluginInitClassAttribute(params Type[] types) {
      Types = types;
    }
  }

  public class Log {
    private readonly ILogger _Logger;

    public Log(ILogger aLogger) { _Logger = aLogger; }

    public ILogger Logger { get { return _Logger; } }

    /// <summary>
    /// Maps the application's levels one to one; any value outside the five named cases falls
    /// through to Fatal.
    /// </summary>
    private static Level GetLevel(LogLevel aLogLevel) {
      Level result = Level.Fatal;
      switch (aLogLevel) {
        case LogLevel.Debug:
          result = Level.Debug;
          break;
        case LogLevel.Warn:
          result = Level.Warn;
          break;

        case LogLevel.Error:
          result = Level.Error;
          break;

        case LogLevel.Fatal:
          result = Level.Fatal;
          break;

        case LogLevel.Info:
          result = Level.Info;
          break;
      }
      return result;
    }

    /// <summary>
    /// A Log built without a logger reports every level as disabled and its Write overloads do
    /// nothing, so callers need no null checks.
    /// </summary>
    public bool IsEnabledFor(LogLevel aLogLevel) {
      if (_Logger == null) { return false; }
      return _Logger.IsEnabledFor(GetLevel(aLogLevel));
    }

    public void Write(LogLevel aLevel, string aMessage) {
      if (_Logger != null) {
        // typeof(TortadexApplication) is passed as the caller boundary type for log4net's location
        // info.
        _Logger.Log(typeof(TortadexApplication), GetLevel(aLevel), aMessage, null);
      }
    }

    public void Write(LogLevel aLevel, string aMessage, Exception aException) {
      if (_Logger != null) {
        _Logger.Log(typeof(TortadexApplication), GetLevel(aLevel), aMessage, aException);
      }
    }
  }

  public class Logger{
    /// <summary>
    /// Cache of Log wrappers keyed by logger name, shared by all callers for the life of the
    /// process.
    /// </summary>
    private static readonly Hashtable _Wrappers = new Hashtable();
    private static bool _IsInitialized = false;

    /// <summary>
    /// Unlike ConfigureFromXElement, this returns quietly when logging is already configured, so
    /// repeated startup calls do no harm.
    /// </summary>
    public static void ConfigureFromConfigHandler(string aLogPath, string aLog4NetConfFile) {
      if (IsInitialized) { return; }
      ConfigureFromXElement(new XElement("logger", new XAttribute("log_path", aLogPath), new XAttribute("conf_file", aLog4NetConfFile)));
    }

    public static bool IsInitialized { get { return _IsInitialized; } }

    /// <summary>
    /// A conf_file that exists wins over an inline log4net child element. If neither is found,
    /// log4net is not configured here, but the class still counts as initialized, so later GetLog
    /// calls no longer throw.
    /// </summary>
    internal static void ConfigureFromXElement(XElement aLoggerConfigElement) {
      if (_IsInitialized) { throw new Exception("Loger already initialized!"); }
      string logPath = TortadexApplication.TranslatePath(aLoggerConfigElement.GetAttribute("log_path", false));
      string confFile = TortadexApplication.TranslatePath(aLoggerConfigElement.GetAttribute("conf_file", false));

      XmlElement confXmlElement = null;

      if (!string.IsNullOrEmpty(confFile) && File.Exists(confFile)) {
        XmlDocument tmpDoc = new XmlDocument();
        using (Stream fileStream = System.IO.File.OpenRead(confFile))
        using (StreamReader reader = new System.IO.StreamReader(fileStream, true)) {
          tmpDoc.Load(reader);
        }
        confXmlElement = tmpDoc.DocumentElement;
      } else {
        XElement log4NetElement = aLoggerConfigElement.Element("log4net");
        if (log4NetElement != null) {
          XmlDocument doc = new XmlDocument();
          // The inline element is round-tripped through text into a DOM document, and its children
          // are copied under a fresh log4net root, because XmlConfigurator.Configure takes an
          // XmlElement rather than an XElement.
          doc.LoadXml(log4NetElement.ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
          XmlDocument doc2 = new XmlDocument();
          XmlElement doc2root = (XmlElement)doc2.AppendChild(doc2.CreateElement("log4net"));
          if (doc.DocumentElement != null) {
            foreach (XmlNode node in doc.DocumentElement.ChildNodes) {
              doc2root.AppendChild(doc2.ImportNode(node, true));
            }
          }
          confXmlElement = doc2root;
        }
      }

      bool loggedInit = false;
      // The flag is set before the success message is written so that Write passes its
      // initialization guard.
      _IsInitialized = true;
      if (confXmlElement != null) {
        CorrectXmlDocumentOfLog4Net(confXmlElement, logPath);
        log4net.Config.XmlConfigurator.Configure(confXmlElement);
        loggedInit = true;
      }

      _IsInitialized = true;
      if (loggedInit) { Write(LogLevel.Info, "Loggers has been configured sucessfully..."); }
    }

    /// <summary>
    /// Rewrites each appender's file path, in both the param name="File" form and the file element
    /// form, to lie under the configured log path. For example, a value that translates to App.log
    /// with log path C:\Logs becomes C:\Logs\App.log; Path.Combine returns the second part
    /// unchanged when it is already rooted.
    /// </summary>
    private static void CorrectXmlDocumentOfLog4Net(XmlElement aElement, string aLogPath) {
      XmlNodeList paramNodeList = aElement.SelectNodes("appender/param"); // '<param name="File" value="\\AppData\Log\App.log" />';
      if (paramNodeList != null) {
        foreach (object node in paramNodeList) {
          XmlElement paramNode = node as XmlElement;
          if (paramNode != null) {
            // The name comparison ignores case, so File and file both match.
            if (StringComparer.OrdinalIgnoreCase.Compare(paramNode.GetAttribute("name"), "file") == 0) {
              string fileName = TortadexApplication.TranslatePath(paramNode.Attributes["value"].Value);
              paramNode.Attributes["value"].Value = System.IO.Path.Combine(aLogPath.ForceEndSlash(), fileName);
            }
          }
        }
      }

      XmlNodeList fileNodeList = aElement.SelectNodes("appender/file"); // '<file value="\AppData\Log\App.log" />';
      if (fileNodeList != null) {
        foreach (object node in fileNodeList) {
          XmlElement fileNode = node as XmlElement;
          if (fileNode != null) {
            string fileName = TortadexApplication.TranslatePath(fileNode.Attributes["value"].Value);
            fileNode.Attributes["value"].Value = System.IO.Path.Combine(aLogPath.ForceEndSlash(), fileName);
          }
        }
      }
    }

    /// <summary>
    /// An empty or null name selects the Icarus.Core logger. The first request for a name creates
    /// and caches its wrapper. If log4net throws or gives no underlying logger, a Log with no
    /// logger is cached instead, so that name stays silent and is not retried.
    /// </summary>
    public static Log GetLog(string aLogName) {
      string logName = aLogName;
      if (string.IsNullOrEmpty(logName)) {
        logName = "Icarus.Core";
      }
      if (!_IsInitialized) {
        throw new Exception("Logger has to be initialized before use!");
      }
      if (!_Wrappers.Contains(logName)) {
        try {
          var logger = ((ILoggerWrapper)LogManager.GetLogger(logName)).Logger;
          if (logger != null) {
            _Wrappers.Add(logName, new Log(logger));
          } else {
            _Wrappers.Add(logName, new Log(null));
          }
        } catch {
          _Wrappers.Add(logName, new Log(null));
        }
      }

      return (Log)_Wrappers[logName];
    }

    /// <summary>
    /// The Write overloads skip silently before initialization instead of throwing as GetLog does.
    /// </summary>
    public static void Write(string aLogName, LogLevel aLevel, string aMessage) {
      if (_IsInitialized) {
        GetLog(aLogName).Write(aLevel, aMessage);
      }
    }

    public static void Write(string aLogName, LogLevel aLevel, string aMessage, Exception aException) {
      if (_IsInitialized) {
        GetLog(aLogName).Write(aLevel, aMessage, aException);
      }
    }

    public static void Write(LogLevel aLevel, string aMessage) {
      if (_IsInitialized) {
        GetLog(string.Empty).Write(aLevel, aMessage);
      }
    }

    public static void Write(LogLevel aLevel, string aMessage, Exception aException) {
      if (_IsInitialized) {
        GetLog(string.Empty).Write(aLevel, aMessage, aException);
      }
    }
  }

  public class IcarusPluginIndexObjectBase : IIcarusPluginIndexObject {
    #region IIcarusPluginIndexObject Members

    /// <summary>
    /// Answers with the index object itself when it implements T, otherwise null, so a derived
    /// index object exposes an interface just by implementing it.
    /// </summary>
    public T GetInterfaceImpl<T>() where T : class {
      return this as T;
    }

    #endregion
  }

  /// <summary>
  /// Wraps one loaded plugin assembly, with its index object and init classes read from the
  /// assembly attributes at construction.
  /// </summary>
  public class PluginModule {
    private readonly IIcarusPluginIndexObject _IndexObject;
    private readonly Assembly _Assembly;
    private readonly string _Name;
    private readonly List<object> _InitClasses = new List<object>();

    internal PluginModule(System.Reflection.Assembly aAssembly, string aName) {
      _Assembly = aAssembly;
      _Name = aName;

      IcarusPluginInfoAttribute pluginInfoAtt = _Assembly.GetCustomAttribute<IcarusPluginInfoAttribute>(true);
      if (pluginInfoAtt != null) {
        Type stateType = pluginInfoAtt.IcarusPluginIndexObjectType;
        if (stateType != null) {
          // Activator.CreateInstance needs a public parameterless constructor on the index object
          // type.
          _IndexObject = (IIcarusPluginIndexObject)Activator.CreateInstance(stateType);
        }
      }

      foreach (var pluginInitClassType in _Assembly.GetCustomAttributes<IcarusPluginInitClassAttribute>(true).SelectMany(a => a.Types).Distinct()) {
        _InitClasses.Add(pluginInitClassType);
      }
    }

    public Assembly Assembly { get { return _Assembly; } }

    /// <summary>
    /// The module's exported types. Types that cannot load on this runtime (WPF screens where
    /// PresentationFramework is missing, as under Mono) are logged and left out, so the others
    /// still register.
    /// </summary>
    public Type[] GetExportedTypes() {
      try {
        return _Assembly.GetExportedTypes();
      }
      catch (ReflectionTypeLoadException e) {
        Logger.Write(LogLevel.Warn, "Module " + _Name + ": " + e.Types.Count(t => t == null) + " types can't be loaded on this runtime and are left out.");
        // Keeps only the entries that did load and are visible outside the assembly, matching what
        // a successful GetExportedTypes call would return.
        return e.Types.Where(t => t != null && t.IsVisible).ToArray();
      }
    }

    public string Name { get { return _Name; } }

    internal void DoPluginInitialize() {
      DoPluginInitClassStaticMethod("PluginInitialize");
    }

    internal void DoPluginRun() {
      DoPluginInitClassStaticMethod("PluginRun");
    }

    internal void DoPluginFinalize() {
      DoPluginInitClassStaticMethod("PluginFinalize");
    }

    /// <summary>
    /// Runs in the order the init classes were collected, and skips an init class without a method
    /// of that name. The lookup covers only methods declared on the class itself, and the call
    /// passes no target and no arguments. Exceptions thrown by the method surface wrapped in
    /// TargetInvocationException.
    /// </summary>
    private void DoPluginInitClassStaticMethod(string aMethodName) {
      foreach (var pluginInitClassType in _InitClasses) {
        var method = ((Type)pluginInitClassType).GetMethod(aMethodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.InvokeMethod);
        if (method != null) {
          var parameters = new object[0];
          method.Invoke(null, parameters);
        }
      }
    }

    /// <summary>
    /// Returns null when the assembly declared no index object or the index object does not provide
    /// T.
    /// </summary>
    public T GetInterfaceImpl<T>() where T : class {
      T intrf = null;
      if (_IndexObject != null) {
        intrf = _IndexObject.GetInterfaceImpl<T>();
      }
      return intrf;
    }

    /// <summary>
    /// For example, a module named Reports with two init classes and no index object prints
    /// "Reports - (InitClasses: 2, IndexObject: null)".
    /// </summary>
    public override string ToString() {
      string indexClassName = "null";
      if (_IndexObject != null) {
        indexClassName = _IndexObject.GetType().FullName;
      }
      return $"{_Name} - (InitClasses: {_InitClasses.Count}, IndexObject: {indexClassName})";
    }
  }

  public class StateReadWriteEventArgs : EventArgs {
    private IStateStorageContainer _Sender;
    private readonly IStateReadWrite _StateReadWrite;
    public StateReadWriteEventArgs(IStateStorageContainer sender, IStateReadWrite stateReadWrite) {
      _StateReadWrite = stateReadWrite;
      _Sender = sender;
    }

    public IStateReadWrite StateReadWrite { get { return _StateReadWrite; } }
  }

  /// <summary>
  /// Base for forms opened with parameters. ExecuteSetParams is the hook: true on a new form shows
  /// it as an MDI child, while false disposes it without showing it.
  /// </summary>
  public class ExecuteFormBase : PluginForm, IExecuteForm {
    protected virtual bool ExecuteSetParams(NamedParams aParams, bool aIsNew) { return true; }

    #region IExecuteForm Members

    public virtual bool Execute(NamedParams aParams) {
      bool result = ExecuteSetParams(aParams, true);
      if (result) { ShowAsMdiChild(); } else { Dispose(true); }
      return result;
    }

    /// <summary>
    /// Used for a form that is already open, so the hook gets aIsNew false and the form is only
    /// focused when the hook succeeds.
    /// </summary>
    public virtual bool ExecuteFocus(NamedParams aParams) {
      bool result = ExecuteSetParams(aParams, false);
      if (result) { Focus(); }
      return result;
    }
    #endregion
  }

  /// <summary>
  /// Work tab counterpart of ExecuteFormBase. Execute adds the tab to the workbench and
  /// ExecuteFocus focuses it, each passing the hook's result back to the caller.
  /// </summary>
  public class ExecuteWorkTab : PluginWorkTab, IExecuteForm {
    protected virtual bool ExecuteSetParams(NamedParams namedParams, bool isNew) { return true; }

    #region IExecuteForm Members
    public virtual bool Execute(NamedParams namedParams) {
      bool result = ExecuteSetParams(namedParams, true);
      ShowAsTab();
      return result;
    }

    public virtual bool ExecuteFocus(NamedParams namedParams) {
      bool result = ExecuteSetParams(namedParams, false);
      TortadexApplication.FocusForm(this);
      return result;
    }
    #endregion
  }


}
