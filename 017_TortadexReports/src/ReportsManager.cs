/*
 * Keeps the active profile's list of report containers, saved as reports.dat under the reports
 * root, and a registry mapping format names to viewer control types. The list is loaded lazily on
 * first access; loading restores rows for global reports and then deletes every non-global report
 * with its files, so those never survive a reload. New containers get an unused random lowercase
 * id, and the list is saved at once. The global reports container comes from opening a form or
 * work tab, and once it is known every report is offered a row in its list view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Utils;
using Tortadex.SharedItems;

namespace Tortadex.Reports
{
  public
    static class ReportsManager
  {
    private static readonly object _CreateLock = new object();
    private static List<ReportContainer> _Reports;
    private static List<ReportContainer> Reports
    {
      get
      {
        lock (_CreateLock)
        {
          // _Reports is assigned before LoadReportsList runs, so Reports accesses during loading
          // return this same list instead of loading again; Monitor locks are reentrant, so the
          // nested locks on the same thread do not block.
          if (_Reports == null)
          {
            _Reports = new List<ReportContainer>();
            LoadReportsList();
          }
          return _Reports;
        }
      }
    }
    private static bool ContainsReportOfId(string containerId)
    {
      foreach (var item in Reports)
      {
        if (item.ContainerId == containerId)
        {
          return true;
        }
      }
      return false;
    }

    public static ReportContainer CreateReportContainer(string format)
    {
      return CreateReportContainer(format, true);
    }

    public static ReportContainer CreateReportContainer(string format, bool globalView)
    {
      var result = new ReportContainer(format, globalView);
      lock (Reports)
      {
        string id;
        // Draws 32-character ids until none of the current containers uses one.
        do
        {
          id = StringIdGenerator.GenerateId(32).ToLower();
        }
        while (ContainsReportOfId(id));
        result.ContainerId = id;
        Reports.Add(result);
      }
      SaveReportsList();
      return result;
    }

    internal static void RemoveReportFromList(ReportContainer reportContainer)
    {
      Reports.Remove(reportContainer);
    }

    public static void SaveReportsList()
    {
      lock (Reports)
      {
        // The list is written as one ReportContainer array, the shape LoadReportsList casts back
        // to; FileMode.Create replaces the previous file.
        var formatter = new BinaryFormatter();
        var stream = new FileStream(ReportsRootPath + "reports.dat", FileMode.Create, FileAccess.Write);
        try
        {
          var sreports = new ReportContainer[Reports.Count];
          Reports.CopyTo(sreports, 0);
          formatter.Serialize(stream, sreports);
          stream.Flush();
        }
        finally
        {
          stream.Close();
        }
      }
    }

    private sealed class ReportsListBinder : SerializationBinder
    {
      /// <summary>
      /// Only ReportContainer and its array type are accepted; any other type name reaching the
      /// binder stops loading with a SerializationException.
      /// </summary>
      public override Type BindToType(string assemblyName, string typeName)
      {
        if (typeName == typeof(ReportContainer).FullName)
        {
          return typeof(ReportContainer);
        }
        if (typeName == typeof(ReportContainer[]).FullName)
        {
          return typeof(ReportContainer[]);
        }
        throw new SerializationException("Unexpected type in reports list: " + typeName);
      }
    }

    public static void LoadReportsList()
    {
      string fullFileName = ReportsRootPath + "reports.dat";
      if (File.Exists(fullFileName))
      {
        lock (Reports)
        {
          Reports.Clear();
          var formatter = new BinaryFormatter();
          formatter.Binder = new ReportsListBinder();
          var stream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read);
          try
          {
            foreach (ReportContainer report in (ReportContainer[])formatter.Deserialize(stream))
            {
              Reports.Add(report);
              if ( report.GlobalView )
              {
                report.AddToListView();
              }
            }
            // Reports are appended on creation, so the last entry is the newest, and its row sits
            // at the top.
            if (Reports.Count > 0)
            {
              Reports[Reports.Count - 1].SelectInListView();
            }
          }
          finally
          {
            stream.Close();
          }
        }
        // Runs after loading so that non-global reports from the file are deleted, which also
        // saves the list again.
        ClearReportsStorage();
      }
    }

    public static void ClearReportsStorage()
    {
      // Uses the field directly, so the list must already exist, as it does after loading.
      lock (_Reports)
      {
        // Iterates over a copy because DeleteReport removes entries from _Reports.
        var reps = new ReportContainer[_Reports.Count];
        _Reports.CopyTo(reps, 0);
        foreach (var item in reps)
        {
          if (!item.GlobalView)
          {
            item.DeleteReport();
          }
        }
      }
    }

    public static string ReportsRootPath
    {
      get
      {
        var result = Tortadex.Application.Profiles.UserProfile.ActiveProfile.VarDataPath;
        result += "reports";
        result += Path.DirectorySeparatorChar;
        return result;
      }
    }

    /// <summary>
    /// Case-insensitive, so "HTML" and "html" map to the same viewer type.
    /// </summary>
    private static readonly Dictionary<string, Type> _ViewClasses = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
    public static BaseReportView CreateReportView(string format)
    {
      BaseReportView result = null;
      Type viewClass;
      _ViewClasses.TryGetValue(format, out viewClass);
      if (viewClass != null)
      {
        result = (BaseReportView)Activator.CreateInstance(viewClass);
      }
      return result;
    }

    public static void RegisterReportViewerClass(string format, Type viewClass)
    {
      // IsSubclassOf is false for BaseReportView itself, so only derived types register;
      // registering a format again replaces its type.
      if (viewClass.IsSubclassOf(typeof(BaseReportView)))
      {
        _ViewClasses[format] = viewClass;
      }
      else
      {
        throw new TortadexException("Can't register this type as report viewer: Class of this type not subclass of BaseReportView!");
      }
    }

    internal static bool? PreviewInWorkTab { get; set; }

    private static UcGlobalReportsContainer _GlobalReportsContainer;
    internal static UcGlobalReportsContainer GlobalReportsContainer
    {
      get { return _GlobalReportsContainer; }
    }

    internal static void ClearGlobalReportsContainer()
    {
      foreach (var item in Reports)
      {
        item.RemoveFromListView();
      }
      _GlobalReportsContainer = null;
    }

    public static void ShowReportsContainerEx()
    {
      ShowReportsContainer();
    }

    internal static UcGlobalReportsContainer ShowReportsContainer()
    {
      var args = new NamedParams();
      // Only an explicit false forces a separate form; null or true use a work tab when tabs are
      // enabled.
      if (PreviewInWorkTab == false || !TortadexApplication.Workbench.TabsEnabled)
      {
        TortadexApplication.ExecuteForm(typeof(FormReportsView), args);
      }
      else
      {
        TortadexApplication.ExecuteForm(typeof(WorkTabReportsView), args);
      }

      var reportsContainer = (UcGlobalReportsContainer)args["container"];
      // The container is stored only when none is known yet, at first showing or after
      // ClearGlobalReportsContainer, and AddToListView skips reports that already have a row.
      if (GlobalReportsContainer == null)
      {
        _GlobalReportsContainer = reportsContainer;
        foreach (var item in Reports)
        {
          item.AddToListView();
        }
      }
      return reportsContainer;
    }
  }
}
