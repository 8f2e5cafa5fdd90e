/*
 * Carries a detail editor's data record to the handlers of the form's events, along with extra
 * parameters, a cancel flag, a save outcome or a store exception depending on the event. Values
 * are set in the constructors and stay read-only afterwards, except the cancel flag and Handled.
 */
using System;

using Centaur.Client.Qx;

namespace Tortadex.CentaurClient
{
  public class DetailEditorFormEventArgs : EventArgs
  {
    public DetailEditorFormEventArgs(QxDataRecord aDataRecord)
    {
      DataRecord = aDataRecord;
    }

    public QxDataRecord DataRecord { get; private set; }
  }

  public class DetailEditorFormEventParamsArgs : EventArgs
  {
    public DetailEditorFormEventParamsArgs(QxDataRecord aDataRecord, Zenrilin.NamedParams aParams)
    {
      DataRecord = aDataRecord;
      Params = aParams;
    }

    public QxDataRecord DataRecord { get; private set; }

    public Zenrilin.NamedParams Params { get; private set; }
  }

  public class DetailEditorFormEventCancelArgs : EventArgs
  {
    /// <summary>
    /// Starts false and only Cancel sets it. Nothing resets it, so once any handler cancels, the
    /// flag stays set for every later handler sharing the same instance.
    /// </summary>
    private Boolean _Canceled;

    public DetailEditorFormEventCancelArgs(QxDataRecord aDataRecord)
    {
      DataRecord = aDataRecord;
    }

    public QxDataRecord DataRecord { get; private set; }

    public void Cancel()
    {
      _Canceled = true;
    }

    public Boolean Canceled
    {
      get { return _Canceled; }
    }
  }

  public class DetailEditorFormEventStopEditArgs : EventArgs
  {
    public DetailEditorFormEventStopEditArgs(Boolean aSucessfullySaved, Boolean aSwitchCreateToEdit)
    {
      SucessfullySaved = aSucessfullySaved;
      SwitchCreateToEdit = aSwitchCreateToEdit;
    }

    public Boolean SucessfullySaved { get; private set; }

    public Boolean SwitchCreateToEdit { get; private set; }
  }

  public class DetailEditorFormEventExceptionArgs : EventArgs
  {
    /// <summary>
    /// Settable by handlers. The editor reads it after its hook and handlers run, to decide whether
    /// to show its own error box.
    /// </summary>
    public Boolean Handled { get; set; }

    public Exception Exception { get; protected set; }

    public Tortadex.Application.DetailEditors.DetailEditorAction Action { get; protected set; }

    public DetailEditorFormEventExceptionArgs(Tortadex.Application.DetailEditors.DetailEditorAction aAction, Exception aException)
    {
      Action = aAction;
      Exception = aException;
    }
  }
}
