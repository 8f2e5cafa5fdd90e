/*
 * Offers a year filter as a combo box of ten years around the current one, hosted in a DevExpress
 * bar edit item, and passes the selection to a filtered view. InitializeComponent builds the
 * repository item. EditorInit attaches it to Editor when ISupportInitialize.EndInit runs, so
 * Editor has to be assigned before initialization ends. User edits and Value assignments both
 * funnel into DoValueChanged, which raises ValueChanged and then calls FilterSetItem with
 * FieldName and the current value. An assigned state storage container restores and saves that
 * value as an integer keyed by StateStoragePath and FieldName.
 */
namespace EasyWeb.Client.Components.Data
{
  using System;
  using System.ComponentModel;
  using Tortadex.Application;
  using Tortadex.Application.StateStorage;  
  using Tortadex.CentaurClient;
  using Zenrilin.Windows.Forms;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors.Container;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;

  public class FilterControlYear : RefsComponent, ISupportInitialize, IFilterControl, IStateStorageItem
  {
    /// <summary>
    /// Null until EditorInit runs; LoadData and Reload skip filling while it is null.
    /// </summary>
    private RepositoryItemComboBox _ComboBoxEdit;
    private BarEditItem _Editor;

    private IStateStorageContainer _StateStorageContainer;

    private System.ComponentModel.IContainer components;

    private PersistentRepository persistentRepository;
    private RepositoryItemComboBox repositoryItemComboBox;

    public FilterControlYear()
    {
      FilteredView = null;
      InitializeComponent();
    }

    /// <summary>
    /// Read by the Delete button handler and mirrored into that button's visibility.
    /// </summary>
    private bool _CanClear = true;
    public FilterControlYear(System.ComponentModel.IContainer container)
    {
      FilteredView = null;
      container.Add(this);
      InitializeComponent();
    }

    [Category("Filter Control")]
    public BarEditItem Editor
    {
      get
      { return _Editor; }
      set { _Editor = value; }
    }

    [Category("Filter Control"), DefaultValue(true)]
    public bool CanClear
    {
      get
      { return _CanClear; }
      set
      {
        _CanClear = value;
        // Buttons[1] is the Delete button added second in InitializeComponent, after the drop-down
        // button.
        repositoryItemComboBox.Buttons[1].Visible = _CanClear;
      }
    }

    private void LoadData()
    {
      if (_ComboBoxEdit != null)
      {
        _ComboBoxEdit.Items.Clear();
        // For a current year Y, the list runs from Y + 5 down to Y − 4, ten entries, newest first.
        // The year is read each time LoadData runs, so Reload refreshes the range.
        var year = DateTime.Now.Year + 5;
        for (var i = 0; i < 10; i++)
        {
          _ComboBoxEdit.Items.Add(year);
          year--;
        }
      }
    }

    private void EditorInit()
    {
      // In the designer the editor is left unattached.
      if (ComponentUtils.ComponentInDesignMode(this))
      {
        return;
      }
      if (_Editor == null)
      {
        return;
      }
      // The repository item is added to the editor's manager, cast to ComponentEditorContainer,
      // and then set as the bar item's edit.
      _ComboBoxEdit = repositoryItemComboBox;
      ((ComponentEditorContainer)_Editor.Manager).RepositoryItems.Add(_ComboBoxEdit);
      _Editor.Edit = _ComboBoxEdit;
      LoadData();
      if (_ComboBoxEdit != null)
      {
        // These subscriptions exist only when an Editor was present at EndInit; otherwise user
        // changes never reach DoValueChanged.
        _Editor.EditValueChanged += Editor_EditValueChanged;
        _ComboBoxEdit.ButtonClick += ComboBoxEdit_ButtonClick;
      }
    }

    private void Editor_EditValueChanged(object sender, System.EventArgs e)
    {
      DoValueChanged();
    }

    private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // The Delete button clears the filter only while CanClear is true; the drop-down button is
      // ignored here.
      if (_CanClear && e.Button.Kind == ButtonPredefines.Delete)
      {
        Value = System.DBNull.Value;
      }
    }

    void ISupportInitialize.BeginInit()
    {
    }

    void ISupportInitialize.EndInit()
    {
      // Wiring is deferred to EndInit so that designer-assigned properties such as Editor are
      // already in place.
      EditorInit();
    }

    private string _FieldName = string.Empty;

    [Category("Filter Control"), DefaultValue("")]
    public string FieldName
    {
      get
      {
        return _FieldName;
      }
      set
      {
        _FieldName = value;
      }
    }

    [Category("Filter Control"), DefaultValue(null)]
    public IFilteredView FilteredView
    {
      get;
      set;
    }

    [Category("Filter Control"), System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
    public object Value
    {
      get
      {
        if (_Editor != null)
        {
          // An empty editor yields DBNull rather than null, which is what FilterSetItem and state
          // storage receive.
          return _Editor.EditValue == null ? System.DBNull.Value : _Editor.EditValue;
        }
        return System.DBNull.Value;
      }
      set
      {
        // Assignments are ignored while no Editor is set. Both update scopes are ended in the
        // finally block, in reverse order of opening, even if setting EditValue throws.
        if (_Editor != null && value != _Editor.EditValue)
        {
          _ComboBoxEdit.BeginUpdate();
          _Editor.BeginUpdate();
          try
          {
            _Editor.EditValue = value;
          }
          finally
          {
            _Editor.EndUpdate();
            _ComboBoxEdit.EndUpdate();
          }
          // Raised after the update scopes close.
          DoValueChanged();
        }
      }
    }


    public void Initialize()
    {
    }

    public void Reload()
    {
      LoadData();
    }


    [Category("Filter Control")]
    public event FilterControlValueChangedHandler ValueChanged;
    protected virtual void DoValueChanged()
    {
      // The event fires first, then the filtered view gets the field name and value.
      if (ValueChanged != null)
      {
        ValueChanged(this);
      }
      if (FilteredView != null)
      {
        FilteredView.FilterSetItem(_FieldName, Value);
      }
    }

    [Category("State storage"), DefaultValue("filter_default")]
    public string StateStoragePath
    {
      get
      { return _StateStoragePath; }
      set { _StateStoragePath = value; }
    }

    [Category("State storage"), DefaultValue(null)]
    public IStateStorageContainer StateStorageContainer
    {
      get
      { return _StateStorageContainer; }
      set
      {
        // Old subscriptions are detached first, so swapping or clearing the container leaves only
        // the current container wired.
        if (_StateStorageContainer != null)
        {
          _StateStorageContainer.OnStateRead -= _StateStorageContainer_OnStateRead;
          _StateStorageContainer.OnStateWrite -= _StateStorageContainer_OnStateWrite;

        }
        _StateStorageContainer = value;
        if (_StateStorageContainer != null)
        {
          _StateStorageContainer.OnStateRead += _StateStorageContainer_OnStateRead;
          _StateStorageContainer.OnStateWrite += _StateStorageContainer_OnStateWrite;
        }
      }
    }

    private string _StateStoragePath = "filter_default";

    public void StateRead(IStateReadWrite aStateStorage)
    {
      // The present value is passed as the default for ReadDbInt; assigning through Value pushes
      // the result into the editor and raises a change when it differs.
      Value = aStateStorage.ReadDbInt(StateStoragePath, FieldName, Value);
    }

    public void StateWrite(IStateReadWrite aStateStorage)
    {
      // Stores the current value, DBNull when no year is chosen.
      aStateStorage.WriteDbInt(StateStoragePath, FieldName, Value);
    }

    private void _StateStorageContainer_OnStateRead(StateReadWriteEventArgs e)
    {
      StateRead(e.StateReadWrite);
    }

    private void _StateStorageContainer_OnStateWrite(StateReadWriteEventArgs e)
    {
      StateWrite(e.StateReadWrite);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository();
      this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
      // 
      // persistentRepository
      // 
      this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox});
      this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.repositoryItemComboBox.DropDownRows = 10;
      this.repositoryItemComboBox.Name = "repositoryItemComboBox";
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
    }

  }
}
