using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Xml.Linq;
using Centaur.Data;
using Zenrilin;
using Zenrilin.TextReport;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// Runs a named server-side script (qx_system:qx_script_execute) with parameters. The script's
  /// output comes back as a text report (the TextReport XML of Zenrilin, param "text_report") and
  /// is replayed into Report; the other response params are the script's result.
  /// </summary>
  [ToolboxItem(true)]
  [DesignerCategory("code")]
  public class QxScript : QxRequestComponentBase
  {
    /// <summary>
    /// Full identifiers of exclusive scripts that run now, shared by all instances.
    /// </summary>
    private static readonly HashSet<string> _ExclusiveScriptsRunning = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

    private CentaurParamsService _ParamService;
    private string _ScriptIdentifier = "";
    private bool _IsExclusive;
    private bool _IsExecutedNow;
    private readonly Params _Params = new Params();
    private readonly TextReportOutput _Report = new TextReportOutput();

    public QxScript(IContainer container)
    {
      container.Add(this);
      CodeInit();
    }

    public QxScript()
    {
      CodeInit();
    }

    /// <summary>
    /// An exclusive script runs at most once at a time in this client, across all QxScript
    /// instances with the same full identifier.
    /// </summary>
    public QxScript(QxModuleProvider aModuleProvider, string aScriptIdentifier, bool isExclusive = false)
    {
      CodeInit();
      QxModuleProvider = aModuleProvider;
      ScriptIdentifier = aScriptIdentifier;
      IsExclusive = isExclusive;
    }

    public QxScript(ICentaurConnection aConnection, string aQxObjectFullIdentifier, bool isExclusive = false)
    {
      CodeInit();
      Connection = aConnection;
      IsExclusive = isExclusive;
      int num = aQxObjectFullIdentifier.IndexOf(':');
      if (num != -1)
      {
        QxModuleName = aQxObjectFullIdentifier.Substring(0, num);
        ScriptIdentifier = aQxObjectFullIdentifier.Substring(num + 1);
        return;
      }

      throw new CentaurClientException("QxObjectFullIdentifier must contain ':' char for separate Module mame and Object identifier");
    }

    private void CodeInit()
    {
      _ParamService = new CentaurParamsService();
    }

    [Category("Centaur")]
    [Browsable(true)]
    [DefaultValue(CentaurErrorHandling.Exceptions)]
    public override CentaurErrorHandling ErrorHandling
    {
      get
      {
        return base.ErrorHandling;
      }
      set
      {
        base.ErrorHandling = value;
      }
    }

    [Category("Qx Script")]
    [DefaultValue("")]
    public string ScriptIdentifier
    {
      get
      {
        return _ScriptIdentifier;
      }
      set
      {
        _ScriptIdentifier = value;
      }
    }

    [Category("Qx Script")]
    [DefaultValue(false)]
    public bool IsExclusive
    {
      get
      {
        return _IsExclusive;
      }
      set
      {
        _IsExclusive = value;
      }
    }

    [Category("Qx Script")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Params Params
    {
      get
      {
        return _Params;
      }
    }

    private bool ShouldSerializeParams()
    {
      return _Params.Count > 0;
    }

    [Category("Qx Object")]
    public string QxObjectIdentifierFull
    {
      get
      {
        return GetQxModuleName() + ":" + _ScriptIdentifier;
      }
    }

    /// <summary>
    /// The script's output; it stays the same object for the life of the script, so a view can be
    /// bound to it before the script runs.
    /// </summary>
    [Browsable(false)]
    public TextReportOutput Report
    {
      get
      {
        return _Report;
      }
    }

    /// <summary>
    /// Params the server returned from the last run (besides the report).
    /// </summary>
    [Browsable(false)]
    public Params ResultParams
    {
      get
      {
        return _ParamService.Response.Params;
      }
    }

    /// <summary>
    /// True while this script runs, and for an exclusive script also while another exclusive
    /// instance with the same full identifier runs.
    /// </summary>
    [Browsable(false)]
    public bool IsExecutedNow
    {
      get
      {
        if (_IsExecutedNow)
        {
          return true;
        }
        if (_IsExclusive)
        {
          lock (_ExclusiveScriptsRunning)
          {
            return _ExclusiveScriptsRunning.Contains(QxObjectIdentifierFull);
          }
        }
        return false;
      }
    }

    private void BeginExecute()
    {
      if (IsExclusive)
      {
        lock (_ExclusiveScriptsRunning)
        {
          if (!_ExclusiveScriptsRunning.Add(QxObjectIdentifierFull))
          {
            throw new CentaurClientException($"Script '{QxObjectIdentifierFull}' is already running!");
          }
        }
      }
      else if (_IsExecutedNow)
      {
        throw new CentaurClientException($"Script '{QxObjectIdentifierFull}' is already running!");
      }
      _IsExecutedNow = true;
    }

    private void EndExecute()
    {
      if (IsExclusive)
      {
        lock (_ExclusiveScriptsRunning)
        {
          _ExclusiveScriptsRunning.Remove(QxObjectIdentifierFull);
        }
      }
      _IsExecutedNow = false;
    }

    /// <summary>
    /// Sends the request; only the server call, so it may run off the UI thread.
    /// </summary>
    private void RequestExecute(ICentaurConnection aConnection)
    {
      _ParamService.ErrorHandling = ErrorHandling;
      _ParamService.Connection = aConnection;
      _ParamService.Action = "qx_system:qx_script_execute";
      _ParamService.Lines = new string[1] { QxObjectIdentifierFull };
      _ParamService.Params.Clear();
      _ParamService.Params.AssignFrom(_Params);
      _ParamService.ExecuteRequest();
      SetResponse(_ParamService.ResponseCode, _ParamService.ResponseMessage);
    }

    /// <summary>
    /// Replays the returned report into Report (its events fire on the calling thread), writes a
    /// failure into it, and marks the report done.
    /// </summary>
    private void ApplyResponse(Exception aException)
    {
      if (aException != null)
      {
        _Report.WriteException(aException);
      }
      else if (ResponseCode != 0)
      {
        _Report.WriteLog(BatchLogLevel.Error, $"Script '{QxObjectIdentifierFull}' failed ({ResponseCode}): {ResponseMessage}");
      }
      else
      {
        string reportXml = Convert.ToString(_ParamService.Response.Params.GetValueOrDefault("text_report", null));
        if (!string.IsNullOrEmpty(reportXml))
        {
          _Report.LoadFromXml(XElement.Parse(reportXml));
        }
      }
      if (!_Report.IsReportDone)
      {
        _Report.ReportDone();
      }
    }

    /// <summary>
    /// Runs the script and waits for it. With ErrorHandling Exceptions a failed call throws after
    /// the failure is written into Report.
    /// </summary>
    public void ExecuteScript()
    {
      if (!CheckQxModule())
      {
        return;
      }
      BeginExecute();
      try
      {
        try
        {
          RequestExecute(GetConnection());
        }
        catch (Exception ex)
        {
          ApplyResponse(ex);
          throw;
        }
        ApplyResponse(null);
      }
      finally
      {
        EndExecute();
      }
    }

    /// <summary>
    /// Starts the script and returns at once. The server call runs on a pool thread; the report
    /// is filled back on the caller's synchronization context (the UI thread), or on the pool
    /// thread when there is none. Failures go into Report.
    /// </summary>
    public void ExecuteScriptAsync()
    {
      if (!CheckQxModule())
      {
        return;
      }
      BeginExecute();
      ICentaurConnection connection = GetConnection();
      SynchronizationContext context = SynchronizationContext.Current;
      ThreadPool.QueueUserWorkItem(state =>
      {
        Exception error = null;
        try
        {
          RequestExecute(connection);
        }
        catch (Exception ex)
        {
          error = ex;
        }

        SendOrPostCallback finish = finishState =>
        {
          try
          {
            ApplyResponse(error);
          }
          finally
          {
            EndExecute();
          }
        };
        if (context != null)
        {
          context.Post(finish, null);
        }
        else
        {
          finish(null);
        }
      });
    }
  }
}
