/*
 * Runs a record editing form that loads or creates a QxDataRecord, moves data between controls and
 * the record, and saves it through Insert or Update. Execute calls StartEdit, which sets Action
 * and ExecuteState, initialises data access and loads or inits the record, then shows the form as
 * an MDI child or a modal dialog. On Load, buttons tagged ok, cancel or save are wired to handlers
 * that call SaveChanges and StopEdit. Each stage runs an overridable editor_ hook and then the
 * matching public event, and three nesting counters report whether data is being loaded or
 * transferred.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Tortadex.Application;
using Tortadex.Application.DetailEditors;

using Zenrilin.Windows.Forms;

using Centaur.Client.Qx;
using Centaur.Client.ValidationInfo;

using Zenrilin;

namespace Tortadex.CentaurClient
{
  public class DetailEditorFormSimple : DetailEditorFormBase
  {
    public DetailEditorFormSimple()
    {
      InitializeComponent();
      // The Load handler is attached before any subclass constructor body runs, so FormLoad runs
      // ahead of Load handlers that subclasses add.
      Load += FormLoad;
      if (TortadexApplication.RuntimeMode)
      {
        Icon = TortadexApplication.Workbench.DefaultIcon;
      }
    }

    /// <summary>
    /// Control that gets focus after a successful StartEdit; if Focus on it fails, the error is
    /// swallowed.
    /// </summary>
    private Control _FocusFirst;

    [System.ComponentModel.Category("Tortadex Detail Editor")]
    public Control FocusFirst
    {
      get { return _FocusFirst; }
      set { _FocusFirst = value; }
    }

    /// <summary>
    /// Read only in FormLoad, so changing it after the form has loaded has no effect on the button
    /// wiring.
    /// </summary>
    private bool _AssignButtonFunctions = true;

    /// <summary>
    /// Is ok, cancel a save buttons should have execution function assigned automaticly from editor
    /// </summary>
    [System.ComponentModel.Category("Tortadex Detail Editor")]
    [System.ComponentModel.DefaultValue(true)]
    public bool AssignButtonFunctions
    {
      get { return _AssignButtonFunctions; }
      set { _AssignButtonFunctions = value; }
    }


    /// <summary>
    /// Holds the record found by reflection. Only a non-null result is cached, so a missing field
    /// is searched for again on every access.
    /// </summary>
    private QxDataRecord _DataRecordCache;

    /// <summary>
    /// True once reflection finds a non-null value in the record field; reading it triggers that
    /// lookup.
    /// </summary>
    protected bool DataRecordExists
    {
      get { return DataRecordCached != null; }
    }

    /// <summary>
    /// Looks on the runtime type for an instance field named record, ignoring case and visibility,
    /// so a subclass field called Record or RECORD also matches.
    /// </summary>
    protected virtual QxDataRecord FindOutDataRecord()
    {
      // Hlada field s datovym radkem
      System.Reflection.FieldInfo fi = GetType().GetField("record",
        System.Reflection.BindingFlags.Public |
        System.Reflection.BindingFlags.NonPublic |
        System.Reflection.BindingFlags.IgnoreCase |
        System.Reflection.BindingFlags.Instance |
        System.Reflection.BindingFlags.GetField
        );
      // Declared type must be QxDataRecord, a base of it or a subclass of it; any other type
      // is rejected and null is returned.
      if (fi != null && (fi.FieldType.IsAssignableFrom(typeof(QxDataRecord)) ||
        typeof(QxDataRecord).IsAssignableFrom(fi.FieldType)))
      {
        return (QxDataRecord)fi.GetValue(this);
      }
      else
      {
        return null;
      }
    }

    private QxDataRecord DataRecordCached
    {
      get
      {
        if (_DataRecordCache == null)
        {
          _DataRecordCache = FindOutDataRecord();
        }
        return _DataRecordCache;
      }
    }

    /// <summary>
    /// In design mode this returns null without searching, so design-time code gets null instead of
    /// an exception. At runtime it throws TortadexException when no record field exists, which is
    /// why callers check DataRecordExists first.
    /// </summary>
    protected virtual QxDataRecord DataRecord
    {
      get
      {
        if (TortadexApplication.DesignMode)
          return null;

        QxDataRecord result = DataRecordCached;

        if (result == null)
        {
          throw new TortadexException("Can't find 'record' field on detail editor!");
        }
        return result;
      }
    }

    /// <summary>
    /// Volana jen poprve
    /// </summary>
    private void FormLoad(Object sender, EventArgs e)
    {
      if (TortadexApplication.DesignMode)
        return;

      // Runs only when a record exists. It disables formatting on each binding already registered
      // on the record's binding manager, so bindings added later keep their own setting.
      if (DataRecordExists)
      {
        // Aby fungovala manualni zmena bindigu
        foreach (Binding b in BindingContext[DataRecord].Bindings)
        {
          b.FormattingEnabled = false;
        }
      }
      // The Closed handler is attached only after Load, so StopEdit on close can run only for a
      // form that has loaded.
      Closed += this_form_Closed;

      if (AssignButtonFunctions)
      {
        // Recursion starts at the form itself, so buttons inside panels and group boxes at any
        // depth are reached.
        DoAssignButtonFunctions(this, true);
      }
      // Runs on each Load, after the button wiring. If a handler is subscribed, building its
      // arguments reads DataRecord, which throws when the form has no record field.
      DoEditorInitSubTables();
    }

    /// <summary>
    /// Prjde vsechny controly na formulari (rekurzivne) a provede assign akci
    /// u Ok, Cancel, Apply, save buttonu.
    ///
    /// Provede se jen u sebe inicializace a ne u child editoru. (Zde je
    /// problem, protoze jak vyzadovat vytvoreni child formulare bez zdedeni
    /// editoru?).
    /// </summary>
    private void DoAssignButtonFunctions(Control aControl, bool aRecursive)
    {
      // Each call visits only direct children; the recursive call then descends into every child,
      // buttons included.
      foreach (Control currentControl in aControl.Controls)
      {
        BaseButton currentButton = currentControl as BaseButton;
        // The Tag must be a String whose text is exactly ok, cancel or save in lower case. Other
        // tags and buttons that are not DevExpress BaseButton are left unwired.
        if (currentButton != null && currentControl.Tag is String)
        {
          switch (Convert.ToString(currentControl.Tag))
          {
            case "ok":
              currentButton.Click += editor_ButtonOkClick;
              break;
            case "cancel":
              currentButton.Click += editor_ButtonCancelClick;
              break;
            case "save":
              currentButton.Click += editor_ButtonSaveOnlyClick;
              break;
            default:
              break;
          }
        }
        if (aRecursive)
        {
          DoAssignButtonFunctions(currentControl, true);
        }
      }
    }

    /// <summary>
    /// Pokud probehne validace chyb datove tridy upozorni se na to
    /// prostrednictvim aktualizace aktualnich dat v datove tride
    /// (jakoby prisly z databaze).
    /// </summary>
    protected virtual void DataClassUpdate(DataClassItemUpdateType aType)
    {
      // Does nothing without a record or without ExecuteInfo. For Edit it sends both the current
      // values and the values as loaded: a name changed from A to B sends B as new and A as old.
      // For New the old values stay null. Exceptions are shown and swallowed, so a failing
      // notification does not turn a completed save into a failure.
      if (DataRecordExists)
      {
        try
        {
          if (ExecuteInfo != null)
          {
            NamedParams params1 = DataRecord.GetContentAsNamedParams();
            NamedParams oldParams = null; // Solve for edit only
            if (aType == DataClassItemUpdateType.Edit)
            {
              oldParams = DataRecord.GetContentLoadVersionAsNamedParams();
            }
            ExecuteInfo.DoItemUpdated(aType, params1, oldParams);
          }
        }
        catch (Exception exc)
        {
          ErrorHandlingManager.ShowExceptionBox("Update row exception", exc);
        }
      }
    }

    /// <summary>
    /// Low level save changes
    /// </summary>
    private bool SaveChanges()
    {
      // Any Action other than Edit or New skips the switch and returns false without saving.
      bool res = false;
      switch (Action)
      {
        case DetailEditorAction.Edit:
          try
          {
            // Transfer data directly
            DoEditorSetDataIntoRecord();

            // Control values are copied into the record before the hooks, so the hooks and the
            // cancel event see the values about to be saved. A cancelled update returns false with
            // no message.
            if (DoEditorBeforeUpdate())
            {
              DataAccessUpdate();
              DataClassUpdate(DataClassItemUpdateType.Edit);
              DoEditorAfterUpdate();
              res = true;
            }
          }
          catch (ValidationInfoException exc)
          {
            if (!exc.Handled)
            {
              ErrorHandlingManager.ShowErrorBox(Lang_DataNotValid, exc);
            }
            res = false;
          }
          catch (Exception exc)
          {
            // Other exceptions go first to the store-error hook and event. The generic box appears
            // only when neither marks the exception handled.
            if (!DoEditorStoreError(exc))
            {
              ErrorHandlingManager.ShowExceptionBox(Lang_UpdateRecordFailed, exc);
            }
            res = false;
          }
          break;

        // Follows the same sequence as Edit but uses the insert hooks, Insert and a different
        // failure message.
        case DetailEditorAction.New:
          try
          {
            // Transfer data directly
            DoEditorSetDataIntoRecord();

            if (DoEditorBeforeInsert())
            {
              DataAccessInsert();
              DataClassUpdate(DataClassItemUpdateType.New);
              DoEditorAfterInsert();
              res = true;
            }
          }
          catch (ValidationInfoException exc)
          {
            res = false;
            if (!exc.Handled)
            {
              ErrorHandlingManager.ShowErrorBox(Lang_DataNotValid, exc);
            }
          }
          catch (Exception exc)
          {
            if (!DoEditorStoreError(exc))
            {
              ErrorHandlingManager.ShowExceptionBox(Lang_SaveRecordFailed, exc);
            }
            res = false;
          }
          break;
      }
      return res;
    }

    /// <summary>
    /// Set only after every StartEdit step succeeds, and cleared by StopEdit. It blocks a second
    /// StartEdit and tells the Closed handler whether editing still has to be ended.
    /// </summary>
    private bool _EditActive;

    /// <summary>
    /// Is edit active
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool EditActive
    {
      get { return _EditActive; }
    }

    /// <summary>
    /// Low level stop edit
    /// </summary>
    private bool StopEdit(Boolean aSaveChanges, Boolean aCreateToEdit)
    {
      try
      {
      if (aSaveChanges)
      {
        // A failed save returns before DataAccessDone, so editing stays active and the form is not
        // closed by the OK handler.
        if (!SaveChanges())
        {
          return false;
        }
      }

      DataAccessDone();

      _EditActive = false;

      // The args report aSaveChanges as the saved flag. A failed save never reaches this point, so
      // true here means the save went through.
      DoEditorAfterStopEdit(new DetailEditorFormEventStopEditArgs(aSaveChanges, aCreateToEdit));

      return true;
      }
      catch
      {
        // Any exception from DataAccessDone or the stop hooks becomes false. _EditActive is
        // cleared only if the throw came after the line that resets it.
        return false;
      }
    }

    /// <summary>
    /// Low level start edit
    /// </summary>
    private bool StartEdit(DetailEditorAction aAction, NamedParams aParams)
    {
      // The loading counter stays raised for the whole start, so IsDataLoading is true while hooks
      // fill controls. The finally lowers it even when the already-started exception escapes to
      // the caller.
      BeginDataLoad();
      try
      {
        if (_EditActive)
        {
          throw new TortadexException("Editor has been already started !");
        }

        try
        {
          // Action and ExecuteState are stored first because the hooks, SaveChanges,
          // DoEditorStoreError and the save-only button read them later.
          Action = aAction;
          ExecuteState = aParams;
          DataAccessInit();
          DoEditorBeforeStart(aParams);
          // Edit copies key fields in through editor_StartEdit and then loads the record. New
          // copies matching params through editor_StartCreate and then calls InitNew. Both then
          // push record values into the controls.
          switch (aAction)
          {
            case DetailEditorAction.Edit:
              DoEditorStartEdit(aParams);
              DataAccessLoad();
              DoEditorAfterRecordLoad();
              DoEditorGetDataFromRecord();
              break;

            case DetailEditorAction.New:
              DoEditorStartCreate(aParams);
              DataAccessInitNew();
              DoEditorAfterRecordInit();
              DoEditorGetDataFromRecord();
              break;
          }

          _EditActive = true;
        }
        catch (Exception exc)
        {
          // Any failure in the start sequence is reported here and not rethrown. The method then
          // returns false, and Execute shows no form.
          _EditActive = false;
          ErrorHandlingManager.ShowErrorBox(Lang_InitRecordFailed, exc);
        }

        if (_EditActive)
        {
          try
          {
            // Focus errors are ignored, so a focus problem cannot undo an edit that has already
            // started.
            if (_FocusFirst != null)
            {
              _FocusFirst.Focus();
            }
          }
          catch
          {
          }
          DoEditorAfterStart();
        }
        return _EditActive;
      }
      finally
      {
        EndDataLoad();
      }
    }

    /// <summary>
    /// Nesting counter: after two BeginDataLoad calls and one EndDataLoad, IsDataLoading is still
    /// true. EndDataLoad never takes it below zero.
    /// </summary>
    private int _IsDataLoading;

    /// <summary>
    /// beging data load to editor like (assign lookup data)
    /// </summary>
    public void BeginDataLoad()
    {
      _IsDataLoading++;
    }

    /// <summary>
    /// End data load to editor like (assign lookup data)
    /// </summary>
    public void EndDataLoad()
    {
      if (_IsDataLoading > 0) _IsDataLoading--;
    }

    /// <summary>
    /// Is editor prepare to receive data
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Boolean IsDataLoading
    {
      get { return _IsDataLoading > 0; }
    }

    /// <summary>
    /// A nesting counter like _IsDataLoading, raised by DoEditorSetDataIntoRecord around its hook
    /// and event.
    /// </summary>
    private int _IsSetDataIntoRecord = 0;

    /// <summary>
    /// Start set data into data record - move data from editors to data record (cover data byffer change
    /// for secure generate data change event)
    /// </summary>
    public void BeginSetDataIntoRecord()
    {
      _IsSetDataIntoRecord++;
    }

    /// <summary>
    /// End set data into data record - move data from editors to data record (cover data byffer change
    /// for secure generate data change event)
    /// </summary>
    public void EndSetDataIntoRecord()
    {
      if (_IsSetDataIntoRecord > 0)
        _IsSetDataIntoRecord--;
    }

    /// <summary>
    /// Is editor preparing data to move from gui to real DataRecord ?
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool IsSetDataIntoRecord
    {
      get { return _IsSetDataIntoRecord > 0; }
    }

    /// <summary>
    /// A nesting counter like _IsDataLoading, raised by DoEditorGetDataFromRecord around its hook
    /// and event.
    /// </summary>
    private int _IsGetDataFromRecord = 0;

    /// <summary>
    /// Start get data from data record (cover data byffer change
    /// for secure generate data change event)
    /// </summary>
    public void BeginGetDataFromRecord()
    {
      _IsGetDataFromRecord++;
    }

    /// <summary>
    /// End get data from data record (cover data byffer change
    /// for secure generate data change event)
    /// </summary>
    public void EndGetDataFromRecord()
    {
      if (_IsGetDataFromRecord > 0)
        _IsGetDataFromRecord--;
    }

    /// <summary>
    /// Is editor preparing data to move from DataRecord to gui ?
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool IsGetDataFromRecord
    {
      get { return _IsGetDataFromRecord > 0; }
    }

    /// <summary>
    /// Regenerate view of data in gui
    /// </summary>
    public void DataRefresh()
    {
      ((CurrencyManager)BindingContext[DataRecord]).Refresh();
    }

    /// <summary>
    /// Transfer data from DataRecord to GUI
    /// </summary>
    public void GetDataFromRecord()
    {
      DoEditorGetDataFromRecord();
    }

    /// <summary>
    /// Transfer data from GUI to DataRecord
    /// </summary>
    public void SetDataIntoRecord()
    {
      DoEditorSetDataIntoRecord();
    }

    /// <summary>
    /// Higher level execute
    /// </summary>
    public override bool Execute(DetailEditorAction aAction, IDetailEditorExecuteInfo aExecuteInfo, NamedParams aParams)
    {
      // base.Execute is always called first. Its result is returned only when StartEdit succeeds
      // and FormExecuteType is neither MdiChild nor AsDialog.
      bool base_result = base.Execute(aAction, aExecuteInfo, aParams);

      if (StartEdit(aAction, aParams))
      {
        switch (FormExecuteType)
        {
          case DetailEditorFormExecuteType.MdiChild:
            ShowAsMdiChild();
            Focus();
            return true;

          case DetailEditorFormExecuteType.AsDialog:
            // The dialog counts as success only when it closes with DialogResult.OK, which
            // editor_ButtonOkClick sets after a successful stop.
            return (ExecuteAsDialogAndDisposeAfter() == DialogResult.OK);
        }
      }
      else
      {
        return false;
      }

      return base_result;
    }

    public override bool ExecuteFocus(DetailEditorAction aAction, IDetailEditorExecuteInfo aExecuteInfo,
      NamedParams aParams)
    {
      // Brings the already open editor to the front and tells the user, instead of starting
      // another edit. It always reports success.
      Focus();
      System.Windows.Forms.MessageBox.Show(
        Lang_EditorAlreadyOpened,
        Tortadex.CentaurClient.Properties.Resources.ConnectionUtils_TestConnection_Information,
        MessageBoxButtons.OK,
        MessageBoxIcon.Asterisk
      );
      return true;
    }
    #region Button Ok, Cancel and Save controls

    private void this_form_Closed(object sender, EventArgs e)
    {
      // Closing without OK, for example through the cancel button, ends editing without saving.
      // After a successful OK, _EditActive is already false, so StopEdit is not run a second time.
      if (_EditActive)
      {
        StopEdit(false, false);
      }
    }

    /// <summary>
    /// Ok button Click event.
    /// </summary>
    protected void editor_ButtonOkClick(Object sender, EventArgs e)
    {
      // The form closes only when saving and stopping both succeed; otherwise it stays open with
      // editing still active.
      bool res = StopEdit(true, false);
      if (res)
      {
        DialogResult = DialogResult.OK;
        Close();
      }
    }

    /// <summary>
    /// Save button click event
    /// </summary>
    protected void editor_ButtonSaveOnlyClick(Object sender, EventArgs e)
    {
      switch (Action)
      {
        // In Edit mode the record is saved while editing stays active.
        case DetailEditorAction.Edit:
          SaveChanges();
          DoEditorSavedOnly();
          break;

        // A new record is saved and editing stopped. The form then restarts in Edit mode with the
        // original ExecuteState params, which is possible only because StopEdit cleared
        // _EditActive.
        case DetailEditorAction.New:
          if (StopEdit(true, false))
          {
            DoEditorChangeFromCreateToEdit();
            StartEdit(DetailEditorAction.Edit, ExecuteState);
          }
          break;
      }
    }

    /// <summary>
    /// Cancel button Click event.
    /// </summary>
    protected void editor_ButtonCancelClick(Object sender, EventArgs e)
    {
      // Close raises Closed, and this_form_Closed then stops the edit without saving.
      Close();
    }

    #endregion

    /// <summary>
    /// Upon shorcut ESC
    /// </summary>
    protected override void editor_HotKeyCancel()
    {
      editor_ButtonCancelClick(null, null);
    }

    /// <summary>
    /// Upon shortcut Ctrl+Enter
    /// </summary>
    protected override void editor_HotKeyOk()
    {
      editor_BeforeHotKeyOk();
      editor_ButtonOkClick(null, null);
    }

    protected virtual void editor_BeforeHotKeyOk()
    {
      // Moving focus to the next control and back makes the active editor leave and re-enter. This
      // normally pushes its pending value through validation and binding before the save.
      Control control = ActiveControl;
      if (ActiveControl != null)
      {
        SelectNextControl(ActiveControl, true, true, true, true);
        control.Select();
      }
    }

    /// <summary>
    /// Kratka klavesa pro ulozeni vstupnich dat formu
    /// </summary>
    protected override void editor_HotKeySaveOnly()
    {
      editor_BeforeHotKeyOk();
      editor_ButtonSaveOnlyClick(null, null);
    }
    #region Create and popagate event arguments
    /// <summary>
    /// Every argument built here reads DataRecord, so raising a subscribed event throws
    /// TortadexException when the form has no record field.
    /// </summary>
    private DetailEditorFormEventArgs CreateDialogFormEnvetArgs()
    {
      return new DetailEditorFormEventArgs(DataRecord);
    }
    private DetailEditorFormEventCancelArgs CreateDialogFormEnvetCancelArgs()
    {
      return new DetailEditorFormEventCancelArgs(DataRecord);
    }
    private DetailEditorFormEventParamsArgs CreateDialogFormEnvetArgs(NamedParams aParams)
    {
      return new DetailEditorFormEventParamsArgs(DataRecord, aParams);
    }
    #endregion

    #region Events
    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires before editor start")]
    public event DetailEditorFormEventParamsHandler EditorBeforeStart;

    /// <summary>
    /// Each DoEditor method runs the overridable editor_ hook before the public event, so subclass
    /// logic runs first and handlers see its effects.
    /// </summary>
    private void DoEditorBeforeStart(NamedParams aParams)
    {
      editor_BeforeStart(aParams);
      if (EditorBeforeStart != null)
      {
        EditorBeforeStart(CreateDialogFormEnvetArgs(aParams));
      }
    }

    /// <summary>
    /// Can safely call FindControl()'s, because ControlCollection is initialized.
    /// </summary>
    protected virtual void editor_BeforeStart(NamedParams aParams)
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires after editor start")]
    public event DetailEditorFormEventHandler EditorAfterStart;

    private void DoEditorAfterStart()
    {
      editor_AfterStart();
      if (EditorAfterStart != null)
      {
        EditorAfterStart(CreateDialogFormEnvetArgs());
      }
    }

    protected virtual void editor_AfterStart()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires on editor starts Edit action")]
    public event DetailEditorFormEventParamsHandler EditorStartEdit;

    private void DoEditorStartEdit(NamedParams aParams)
    {
      editor_StartEdit(aParams);
      if (EditorStartEdit != null)
      {
        EditorStartEdit(CreateDialogFormEnvetArgs(aParams));
      }
    }

    protected virtual void editor_StartEdit(NamedParams aParams)
    {
      if (DataRecordExists)
      {
        if (ExecuteInfo != null)
        {
          // Each non-blank key field is copied from the params under its lower-cased name; for
          // example, key field CustomerId takes aParams["customerid"].
          foreach (String column in ExecuteInfo.KeyFields)
          {
            if (column.Trim() != String.Empty)
            {
              DataRecord[column] = aParams[column.ToLower()];
            }
          }
        }
      }
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires on editor starts Create action")]
    public event DetailEditorFormEventParamsHandler EditorStartCreate;

    private void DoEditorStartCreate(NamedParams aParams)
    {
      editor_StartCreate(aParams);
      if (EditorStartCreate != null)
      {
        EditorStartCreate(CreateDialogFormEnvetArgs(aParams));
      }
    }

    protected virtual void editor_StartCreate(NamedParams aParams)
    {
      if (DataRecordExists)
      {
        // Copies each param whose key names a field of the record, ignoring params the record has
        // no field for. The value is looked up under the lower-cased key.
        foreach (var item in aParams)
        {
          var name = item.Key as String;
          if (name != String.Empty && DataRecord.FindFieldByName(name) != null)
          {
            DataRecord[name] = aParams[name.ToLower()];
          }
        }
      }
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires after InitNew has been called on DataRecord")]
    public event DetailEditorFormEventHandler EditorAfterRecordInit;

    private void DoEditorAfterRecordInit()
    {
      editor_AfterRecordInit();
      if (EditorAfterRecordInit != null)
      {
        EditorAfterRecordInit(CreateDialogFormEnvetArgs());
      }
    }

    protected virtual void editor_AfterRecordInit()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires after Load has been called on DataRecord")]
    public event DetailEditorFormEventHandler EditorAfterRecordLoad;

    private void DoEditorAfterRecordLoad()
    {
      editor_AfterRecordLoad();
      if (EditorAfterRecordLoad != null)
      {
        EditorAfterRecordLoad(CreateDialogFormEnvetArgs());
      }
    }

    protected virtual void editor_AfterRecordLoad()
    {
    }


    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires before call Update on DataRecord")]
    public event DetailEditorFormEventCancelHandler EditorBeforeUpdate;

    private Boolean DoEditorBeforeUpdate()
    {
      // Defaults to true when no handler is subscribed. The hook itself cannot cancel; only event
      // handlers can, by calling Cancel.
      Boolean res = true;
      editor_BeforeUpdate();
      if (EditorBeforeUpdate != null)
      {
        DetailEditorFormEventCancelArgs args = CreateDialogFormEnvetCancelArgs();
        EditorBeforeUpdate(args);
        res = !args.Canceled;
      }
      return res;
    }

    protected virtual void editor_BeforeUpdate()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires before call Insert on DataRecord")]
    public event DetailEditorFormEventCancelHandler EditorBeforeInsert;

    private Boolean DoEditorBeforeInsert()
    {
      Boolean res = true;
      editor_BeforeInsert();
      if (EditorBeforeInsert != null)
      {
        DetailEditorFormEventCancelArgs args = CreateDialogFormEnvetCancelArgs();
        EditorBeforeInsert(args);
        res = !args.Canceled;
      }
      return res;
    }

    protected virtual void editor_BeforeInsert()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires after call Update on DataRecord")]
    public event DetailEditorFormEventHandler EditorAfterUpdate;

    private void DoEditorAfterUpdate()
    {
      editor_AfterUpdate();
      if (EditorAfterUpdate != null)
      {
        EditorAfterUpdate(CreateDialogFormEnvetArgs());
      }
    }

    protected virtual void editor_AfterUpdate()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires after call Insert on DataRecord")]
    public event DetailEditorFormEventHandler EditorAfterInsert;

    private void DoEditorAfterInsert()
    {
      editor_AfterInsert();
      if (EditorAfterInsert != null)
      {
        EditorAfterInsert(CreateDialogFormEnvetArgs());
      }
    }

    protected virtual void editor_AfterInsert()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("On this event you can init your sub tables data")]
    public event DetailEditorFormEventHandler EditorInitSubTables;

    private void DoEditorInitSubTables()
    {
      editor_InitSubTables();
      if (EditorInitSubTables != null)
        EditorInitSubTables(CreateDialogFormEnvetArgs());
    }

    protected virtual void editor_InitSubTables()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires when data move from editors to DataRecord is requested. Fires after normal binding has been processed.")]
    public event DetailEditorFormEventHandler EditorSetDataIntoRecord;

    private void DoEditorSetDataIntoRecord()
    {
      // The counter is raised for the hook and event and lowered in finally even if either throws,
      // so IsSetDataIntoRecord cannot stay stuck at true.
      BeginSetDataIntoRecord();
      try
      {
        editor_SetDataIntoRecord();
        if (EditorSetDataIntoRecord != null)
        {
          EditorSetDataIntoRecord(CreateDialogFormEnvetArgs());
        }
      }
      finally
      {
        EndSetDataIntoRecord();
      }
    }

    protected virtual void editor_SetDataIntoRecord()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires when data move from DataRecord to editors is requested. Fires after normal binding has been processed.")]
    public event DetailEditorFormEventHandler EditorGetDataFromRecord;

    private void DoEditorGetDataFromRecord()
    {
      // Uses the same bracket as DoEditorSetDataIntoRecord, reported through IsGetDataFromRecord.
      BeginGetDataFromRecord();
      try
      {
        editor_GetDataFromRecord();
        if (EditorGetDataFromRecord != null)
        {
          EditorGetDataFromRecord(CreateDialogFormEnvetArgs());
        }
      }
      finally
      {
        EndGetDataFromRecord();
      }
    }

    protected virtual void editor_GetDataFromRecord()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires on save and detail editor goes from create to edit state.")]
    public event DetailEditorFormEventHandler EditorChangeFromCreateToEdit;

    private void DoEditorChangeFromCreateToEdit()
    {
      editor_ChangeFromCreateToEdit();
      if (EditorChangeFromCreateToEdit != null)
      {
        EditorChangeFromCreateToEdit(CreateDialogFormEnvetArgs());
      }
    }

    protected virtual void editor_ChangeFromCreateToEdit()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires on save only in detail editor Edit mode.")]
    public event DetailEditorFormEventHandler EditorSavedOnly;

    private void DoEditorSavedOnly()
    {
      editor_SavedOnly();
      if (EditorSavedOnly != null)
      {
        EditorSavedOnly(CreateDialogFormEnvetArgs());
      }
    }

    protected virtual void editor_SavedOnly()
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires when editor ends.")]
    public event DetailEditorFormEventStopEditHandler EditorAfterStopEdit;

    private void DoEditorAfterStopEdit(DetailEditorFormEventStopEditArgs e)
    {
      // The hook receives the two flags separately; handlers get the original args object.
      editor_AfterStopEdit(e.SucessfullySaved, e.SwitchCreateToEdit);
      if (EditorAfterStopEdit != null)
      {
        EditorAfterStopEdit(e);
      }
    }

    protected virtual void editor_AfterStopEdit(Boolean aSucessfullySaved, Boolean aCreateToEdit)
    {
    }

    [System.ComponentModel.Category("Tortadex"),
    System.ComponentModel.Description("Fires when editor store layer throw an exception. You can handle exception as you want.")]
    public event DetailEditorFormEventExceptionHandler EditorStoreError;

    private Boolean DoEditorStoreError(Exception aException)
    {
      // The virtual hook sees the exception first. Handlers are raised only if the hook left
      // Handled false, and a false result makes SaveChanges show its own exception box.
      var args = new DetailEditorFormEventExceptionArgs(Action, aException);
      editor_StoreError(args);
      if (!args.Handled && EditorStoreError != null)
      {
        EditorStoreError(args);
      }
      return args.Handled;
    }

    protected virtual void editor_StoreError(DetailEditorFormEventExceptionArgs e)
    {
    }
    #endregion

    #region Data store interface

    /// <summary>
    /// Empty accept for store initialization (like open connection, etc.). After this call
    /// will FormLoad() are calling.
    /// </summary>
    protected virtual void DataAccessInit()
    {
    }

    /// <summary>
    /// Empty accept for store denitialization (like close connection, etc.).
    /// </summary>
    protected virtual void DataAccessDone()
    {
    }

    /// <summary>
    /// Each data access method does nothing when no record field exists and otherwise calls the
    /// record with a null argument. Subclasses override them to use another store.
    /// </summary>
    protected virtual void DataAccessInitNew()
    {
      if (DataRecordExists)
      {
        DataRecord.InitNew(null);
      }
    }

    protected virtual void DataAccessInsert()
    {
      if (DataRecordExists)
      {
        DataRecord.Insert(null);
      }
    }

    protected virtual void DataAccessLoad()
    {
      if (DataRecordExists)
      {
        DataRecord.Load(null);
      }
    }

    protected virtual void DataAccessUpdate()
    {
      if (DataRecordExists)
      {
        DataRecord.Update(null);
      }
    }
    #endregion

    #region Windows Form Designer generated code
    private LocalizableStringsControl localizable;
    private LocalizableString Lang_DataNotValid;
    private LocalizableString Lang_SaveRecordFailed;
    private LocalizableString Lang_UpdateRecordFailed;
    private LocalizableString Lang_InitRecordFailed;
    private LocalizableString Lang_EditorAlreadyOpened;

    /// <summary>
    /// Loads the five message strings from the form's resources by name and registers them with the
    /// localizable control. SaveChanges, StartEdit and ExecuteFocus show these strings in their
    /// message boxes.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEditorFormSimple));
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_DataNotValid = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_SaveRecordFailed = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_UpdateRecordFailed = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_InitRecordFailed = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_EditorAlreadyOpened = new Zenrilin.Windows.Forms.LocalizableString();
      this.SuspendLayout();
      //
      // localizable
      //
      this.localizable.Strings.Add(this.Lang_DataNotValid);
      this.localizable.Strings.Add(this.Lang_SaveRecordFailed);
      this.localizable.Strings.Add(this.Lang_UpdateRecordFailed);
      this.localizable.Strings.Add(this.Lang_InitRecordFailed);
      this.localizable.Strings.Add(this.Lang_EditorAlreadyOpened);
      //
      // Lang_DataNotValid
      //
      resources.ApplyResources(this.Lang_DataNotValid, "Lang_DataNotValid");
      //
      // Lang_SaveRecordFailed
      //
      resources.ApplyResources(this.Lang_SaveRecordFailed, "Lang_SaveRecordFailed");
      //
      // Lang_UpdateRecordFailed
      //
      resources.ApplyResources(this.Lang_UpdateRecordFailed, "Lang_UpdateRecordFailed");
      //
      // Lang_InitRecordFailed
      //
      resources.ApplyResources(this.Lang_InitRecordFailed, "Lang_InitRecordFailed");
      //
      // Lang_EditorAlreadyOpened
      //
      resources.ApplyResources(this.Lang_EditorAlreadyOpened, "Lang_EditorAlreadyOpened");
      //
      // $this
      //
      resources.ApplyResources(this, "$this");
      this.Name = "DetailEditorFormSimple";
      this.ResumeLayout(false);
    }
    #endregion
  }
}
