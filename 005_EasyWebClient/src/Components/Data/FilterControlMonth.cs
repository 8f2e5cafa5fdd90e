/*
 * Offers a month filter as a combo box of the integers 1 to 12, hosted in a DevExpress bar edit
 * item, and passes the chosen value to a filtered view. InitializeComponent builds the combo box
 * repository item. EditorInit attaches it to the assigned Editor when ISupportInitialize.EndInit
 * runs, so Editor must be set before initialization ends. Changes from the user and from the Value
 * setter both go through DoValueChanged, which raises ValueChanged and then calls FilterSetItem
 * with FieldName and the current value. An assigned state storage container saves and restores the
 * value as an integer under StateStoragePath and FieldName.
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

  public class FilterControlMonth : RefsComponent, ISupportInitialize, IFilterControl, IStateStorageItem
  {
    /// <summary>
    /// Stays null until EditorInit attaches the repository item, so LoadData and Reload do nothing
    /// before then.
    /// </summary>
    private RepositoryItemComboBox _ComboBoxEdit;
    private BarEditItem _Editor;


    private IStateStorageContainer _StateStorageContainer;

    private System.ComponentModel.IContainer components;

    private PersistentRepository persistentRepository;
    private RepositoryItemComboBox repositoryItemComboBox;

    public FilterControlMonth()
    {
      FilteredView = null;
      InitializeComponent();
    }

    /// <summary>
    /// Controls both whether the Delete button is visible and whether a click on it clears the
    /// value.
    /// </summary>
    private bool _CanClear = true;
    public FilterControlMonth(System.ComponentModel.IContainer container)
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
        // Index 1 is the Delete button, the second button added in InitializeComponent; index 0 is
        // the drop-down button.
        repositoryItemComboBox.Buttons[1].Visible = _CanClear;
      }
    }

    private void LoadData()
    {
      if (_ComboBoxEdit != null)
      {
        // Items are cleared first so repeated Reload calls do not duplicate entries; the loop then
        // adds 1, 2, … 12 in ascending order.
        _ComboBoxEdit.Items.Clear();
        var i = 1;
        for (var month = 0; month < 12; month++)
        {
          _ComboBoxEdit.Items.Add(i);
          i++;
        }
      }
    }

    private void EditorInit()
    {
      // At design time nothing is attached, so the repository item is never registered with the
      // bar manager in the designer.
      if (ComponentUtils.ComponentInDesignMode(this))
      {
        return;
      }
      if (_Editor == null)
      {
        return;
      }
      // The shared repository item is registered with the editor's manager, cast to
      // ComponentEditorContainer, before it becomes the bar item's editor.
      _ComboBoxEdit = repositoryItemComboBox;
      ((ComponentEditorContainer)_Editor.Manager).RepositoryItems.Add(_ComboBoxEdit);
      _Editor.Edit = _ComboBoxEdit;
      LoadData();
      if (_ComboBoxEdit != null)
      {
        // Handlers are hooked only here, so a control whose Editor was unset at EndInit never
        // reacts to user input.
        _Editor.EditValueChanged += Editor_EditValueChanged;
        _ComboBoxEdit.ButtonClick += ComboBoxEdit_ButtonClick;
      }
    }

    private void Editor_EditValueChanged(object sender, EventArgs e)
    {
      DoValueChanged();
    }

    private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Clearing goes through the Value setter, so the view receives DBNull as the new filter
      // value.
      if (_CanClear && e.Button.Kind == ButtonPredefines.Delete)
      {
        Value = DBNull.Value;
      }
    }

    void ISupportInitialize.BeginInit()
    {
    }

    void ISupportInitialize.EndInit()
    {
      // All editor wiring waits for EndInit, when designer code has already assigned Editor and
      // the other properties.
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
          // A null edit value is reported as DBNull, so callers and FilterSetItem see DBNull for
          // an empty filter, never null.
          return _Editor.EditValue == null ? DBNull.Value : _Editor.EditValue;
        }
        return DBNull.Value;
      }
      set
      {
        // Without an Editor, the assignment is ignored and no change is raised. The repository
        // item and the editor stay in update mode while the value is written, and the finally
        // block ends both even if the assignment throws.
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
          // The change is announced only after both update scopes have ended.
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
      // Subscribers are notified before the filtered view receives the new value.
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
        // Handlers are removed from the old container before the new one is stored, so reassigning
        // or clearing the container leaves no stale or duplicate subscriptions.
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
      // The current value is the fallback given to ReadDbInt; assigning through Value writes the
      // result into the editor and raises a change when it differs.
      Value = aStateStorage.ReadDbInt(StateStoragePath, FieldName, Value);
    }

    public void StateWrite(IStateReadWrite aStateStorage)
    {
      // Saves the current value, which is DBNull when nothing is chosen, under the path and field
      // name.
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
