/*
 * Shows a captioned list of records that the user can tick, and exposes the ticks as an edit
 * value. LoadData gets the data from a named data source: GetData tries a registered singleton
 * source first, otherwise it runs a query on the Centaur connection. SetListBoxData then rebuilds
 * and sorts the items, sizes the panel and shows or hides the empty-list label. Check state passes
 * through the shared _EditValue dictionary: the setters store it, SetItemsChecked applies it, and
 * GetItemsCheckedState reads the live state back. When no data source is named, the GetItemsToAdd
 * handler can supply items instead, through the add button or the Insert key and then AddItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Centaur.Client;
using Centaur.Client.Qx;
using Centaur.Data;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Hyperion;
using Hyperion.WinFormsImpl.Controls;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

// ReSharper disable once CheckNamespace

// ReSharper disable PossiblyMistakenUseOfParamsMethod

namespace EasyWeb.Client.Components.FieldEditors
{
  /// <summary>
  /// Binds through EditValue, a dictionary from item key to checked flag; EditValueAsString offers
  /// the same state as comma-separated checked keys.
  /// </summary>
  [DefaultBindingProperty("EditValue")]
  public class FieldEditCheckedListBox : FieldEditBase, ISupportInitialize
  {
    /// <summary>
    /// Requested check state keyed by item key, applied by SetItemsChecked(ByEditValue); it is kept
    /// across reloads so ticks survive a rebuild of the list, and null means every item unchecked.
    /// </summary>
    private object _EditValue;
    private bool _RefreshButtonVisible;
    private bool _AddButtonVisible;
    private int _ItemSpacing;
    /// <summary>
    /// True only while SetItemsChecked runs; listBox_ItemChecking cancels check changes during that
    /// time and the finally block there resets it.
    /// </summary>
    private bool _CheckedChangedEventFireDisabled;
    /// <summary>
    /// _ItemsHeight sums and _ItemsHeightMeasureCount counts the row heights reported by
    /// MeasureItem since the last reset in SetListBoxData; their quotient is the average row height
    /// used for auto sizing.
    /// </summary>
    private int _ItemsHeight;
    private int _ItemHeight;
    private int _ItemsHeightMeasureCount;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.CheckedListBoxControl listBox;
    private ModuleIndex moduleIndex;
    private DevExpress.XtraEditors.PanelControl contentPanel;
    private System.Windows.Forms.Label lblUndefinedList;
    private System.Windows.Forms.Panel panel1;
    private DevExpress.XtraEditors.CheckEdit checkMain;
    private DevExpress.XtraEditors.ButtonEdit butRefresh;
    private Zenrilin.Windows.Forms.EditLabel label_Caption;
    private System.Windows.Forms.Panel panel2;
    private DevExpress.XtraEditors.ButtonEdit butAdd;
    private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
    private Zenrilin.Windows.Forms.LocalizableString Lang_AddItemsErrorCaption;
    private Zenrilin.Windows.Forms.LocalizableString Lang_AddItemsErrorMessageFormatString;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ItemsToAddNullOrEmpty;
    private Zenrilin.Windows.Forms.LocalizableString Lang_SomeItemNullOrEmpty;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Exists;
    private Zenrilin.Windows.Forms.LocalizableString Lang_HandlerToProvideItemsToAddIsUndefined;

    /// <summary>
    /// Defaults for the key and display columns; SetListBoxData and GetDisplayText fall back to
    /// "Id" when these are blank.
    /// </summary>
    private string _KeyFieldName = "Id";
    private string _DisplayFieldName = "Name";
    private bool _AutoInit = true;
    private bool _mainCheckBoxVisible = true;

    public FieldEditCheckedListBox()
    {
      // InitializeCustom configures the controls created by InitializeComponent, so this order is
      // required.
      InitializeComponent();
      _CheckedChangedEventFireDisabled = false;
      InitializeCustom();
    }

    /// <summary>
    /// Selects what SetItemsChecked does with each item: apply _EditValue, check all, uncheck all,
    /// or invert.
    /// </summary>
    private enum CheckType
    {
      ByEditValue, Check, Uncheck, InvertCheck
    }

    #region Visual
    private void InitializeCustom()
    {
      // The refresh button starts hidden whatever the designer resources say; RefreshButtonVisible
      // can show it later through SetButVisibilities.
      butRefresh.Visible = false;

      listBox.StyleController = moduleIndex.SharedResources.StyleControllerCheckBoxes;

      // Wheel events over the inner list are passed on to this control's own OnMouseWheel
      // handling.
      listBox.MouseWheel += (sender, args) => OnMouseWheel(args);

      // Uses the designer's label_Caption as caption instead of an auto-created one, then lays the
      // caption out above contentPanel; the last argument is false when AutoSize is on.
      this.CaptionControlAutoCreate = false;
      this.CaptionControl = label_Caption;

      FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, contentPanel, !this.AutoSize);
    }

    protected override void UpdateSizes()
    {
      // Re-applies the same caption-on-top layout each time sizes are updated.
      FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, contentPanel, !this.AutoSize);
    }

    public int EditHeight
    {
      get
      {
        return this.Height;
      }
      set
      {
        this.Height = value;
      }
    }

    /// <summary>
    /// Read-only is expressed by disabling contentPanel and both buttons; the getter reads only the
    /// panel state.
    /// </summary>
    public override bool ReadOnly
    {
      get
      {
        return contentPanel.Enabled == false;
      }
      set
      {
        butRefresh.Enabled = butAdd.Enabled =
        contentPanel.Enabled = !value;
      }
    }
    #endregion Visual

    #region Editor
    public event PrepareContextParamsHandler OnPrepareContextParams;

    /// <summary>
    /// Ensures a non-null parameter set, lets OnPrepareContextParams subscribers fill it through
    /// the event args, and returns that same instance.
    /// </summary>
    protected virtual NamedParams PrepareContextParams(NamedParams aContextParams)
    {
      aContextParams = aContextParams ?? new NamedParams();
      var handler = OnPrepareContextParams;
      if (handler != null)
      {
        var args = new PrepareContextParamsEventArgs(aContextParams);
        handler(this, args);
      }
      return aContextParams;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override object EditValue
    {
      get
      {
        // Returns a fresh key-to-checked dictionary built from the list, or null when the list is
        // empty, not the stored _EditValue.
        return GetItemsCheckedState();
      }
      set
      {
        // Only a dictionary of key to bool is accepted; null or any other type is ignored and
        // leaves the current state unchanged.
        var editValue = value as IDictionary<object, bool>;
        if (editValue != null)
        {
          _EditValue = editValue;
          SetItemsChecked(CheckType.ByEditValue);
        }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override string EditValueAsString
    {
      get
      {
        return GetItemsCheckedKeysAsString();
      }
      set
      {
        SetItemsCheckedKeysAsString(value, CheckType.ByEditValue);
      }
    }

    private string GetItemsCheckedKeysAsString()
    {
      var checkedState = GetItemsCheckedState();
      if (checkedState == null)
      {
        return "";
      }
      // Joins the keys of checked items in list order, e.g. items 3 (checked), 5 and 8 (checked)
      // give "3,8"; an empty list gives an empty string.
      return String.Join(",",
        checkedState.Where(i => i.Value).Select(i => Convert.ToString(i.Key))
      );
    }

    private void SetItemsCheckedKeysAsString(string value, CheckType byEditValue)
    {
      string[] items = null;
      if (!String.IsNullOrWhiteSpace(value))
      {
        // Splits on commas and drops empty or whitespace-only entries, e.g. "3,,8" yields "3" and
        // "8".
        items = value
          .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
          .Where(s => s.Trim().Length > 0)
          .ToArray();
      }
      // No usable key clears the state, which makes SetItemsChecked uncheck every item.
      if (items == null || items.Length == 0)
      {
        _EditValue = null;
      }
      else
      {
        // Keys are stored as strings mapped to true and are later looked up against each item's
        // Value with default equality.
        _EditValue = items
          .ToDictionary(s => (object)s, s => true);
      }
      SetItemsChecked(CheckType.ByEditValue);
    }

    [Category("Data")]
    public string KeyFieldName
    {
      get { return _KeyFieldName; }
      set { _KeyFieldName = value; }
    }

    public SortOrder SortOrder { get; set; }


    [Category("Visual")]
    [DefaultValue(false)]
    public bool RefreshButtonVisible
    {
      get { return _RefreshButtonVisible; }
      // Both visibility setters go through SetButVisibilities, which keeps the two buttons from
      // being shown together.
      set { _RefreshButtonVisible = value; SetButVisibilities(true); }
    }

    [Category("Visual")]
    [DefaultValue(false)]
    public bool AddButtonVisible
    {
      get { return _AddButtonVisible; }
      set { _AddButtonVisible = value; SetButVisibilities(false); }
    }

    private void SetButVisibilities(bool butRefr)
    {
      // A button is shown or hidden only while the other one is hidden; e.g. with butAdd visible,
      // setting RefreshButtonVisible to true only stores the flag and butRefresh stays hidden.
      if (butRefr)
      {
        if (!butAdd.Visible)
        {
          butRefresh.Visible = _RefreshButtonVisible;
        }
      }
      else if (!butRefresh.Visible)
      {
        butAdd.Visible = _AddButtonVisible;
      }
    }

    [Category("Visual")]
    [DefaultValue(true)]
    public bool MainCheckBoxVisible
    {
      get { return _mainCheckBoxVisible; }
      // Stores the flag and shows or hides the select-all panel; SetListBoxData also hides that
      // panel when the list is empty.
      set { panel1.Visible = _mainCheckBoxVisible = value; }
    }

    [Category("Visual")]
    [DefaultValue("O(d)značit vše")]
    [Localizable(true)]
    public string MainCheckBoxCaption
    {
      get { return checkMain.Text; }
      set { checkMain.Text = value; }
    }

    [Category("Visual")]
    [DefaultValue(0)]
    public int ItemSpacing
    {
      // Extra pixels added to each row height in listBox_MeasureItem; zero or negative values add
      // nothing.
      get { return _ItemSpacing; }
      set { _ItemSpacing = value; }
    }

#pragma warning disable 67
    /// <summary>
    /// Raised when checked state is changed (due to edit value change or check by user) but not on load time by edit value property. Not raised on load/refresh.
    /// </summary>
    public event EventHandler CheckedChanged;

    /// <summary>
    /// Raised from OnItemCheck, after a check change in the list or a change of the select-all box.
    /// </summary>
    protected virtual void OnCheckedChanged()
    {
      var handler = CheckedChanged;
      if (handler != null)
      {
        var args = new EventArgs();
        handler(this, args);
      }
    }

    public virtual void ReloadAfterContextChange()
    {
      // Reloads with freshly prepared context parameters, without forcing a cache clear.
      LoadData();
    }

#pragma warning restore 67
    #endregion Editor

    #region Comboings HyperQuery

    protected override void EditInit()
    {
      base.EditInit();

      // The list is forced to initialize before LoadData fills it.
      listBox.ForceInitialize();

      LoadData();
    }

    /// <summary>
    /// Loads the data.
    /// </summary>
    protected virtual void LoadData(NamedParams aContextParams = null, bool aForceReload = false)
    {
      // Nothing is loaded in design mode, so the designer shows an empty list.
      if (TortadexApplication.DesignMode)
      {
        return;
      }
      aContextParams = PrepareContextParams(aContextParams);

      // Without a DataSourceName the list is cleared, and items then come only from AddItems.
      var dataSource = String.IsNullOrEmpty(_DataSourceName) ? null : GetData(_DataSourceName, aContextParams, aForceReload);
      // Captures the live ticks before the list is rebuilt, falling back to the stored value when
      // the list is empty, so a reload keeps the choices for keys still present.
      _EditValue = GetItemsCheckedState() ?? _EditValue;
      SetListBoxData(dataSource);
      // Applied again after SetListBoxData, whose final reset of checkMain can run
      // checkMain_CheckedChanged and change the items.
      SetItemsChecked(CheckType.ByEditValue);
    }

    private IDataTableSource GetData(string aDataSourceIdentifier, NamedParams aContextParams, bool aForceReload = false)
    {
      // A registered singleton IDataSource with this identifier takes precedence over a server
      // query.
      var singletonDataSource = HyperRegister.FindHyperSingletonObject(typeof(IDataSource), aDataSourceIdentifier) as IDataSource;
      if (singletonDataSource != null)
      { // Mame singleton data source
        // A forced reload first clears the cache for these parameters, so the refresh button gets
        // current data.
        if (singletonDataSource is IDataSourceCached && aForceReload)
        {
          ((IDataSourceCached) singletonDataSource).ClearCache(aContextParams);
        }
        IDataTableSource table = singletonDataSource.LoadData(aContextParams);
        // A null table from a singleton source is treated as an error, not as an empty list.
        if (table == null)
        {
          throw new HyperionException(String.Format("Can't load data from singleton hyperion DataSource '{0}'!", aDataSourceIdentifier));
        }
        return table;
      }
      // Jinak referencuje datovy zdroj ulozeny na dataminingu
      var contextParams = new Centaur.Data.Params(aContextParams, true);
      // The identifier is run as a query on the shared Centaur connection, with the parameters
      // converted to Centaur.Data.Params, and the result table is wrapped as IDataTableSource.
      return HyperRegister.CreateDataTableWrapper(
        CentaurHelper.ExecuteQxQueryTable(
          CentaurProvider.Connection, aDataSourceIdentifier, contextParams)
        );
    }

    /// <summary>
    /// Handles the ButtonClick event of the bRefresh control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="ButtonPressedEventArgs"/> instance containing the event data.</param>
    private void butRefresh_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Ignores clicks unless the button is visible and enabled, then reloads with cache clearing.
      if (butRefresh.Visible && butRefresh.Enabled)
      {
        LoadData(null, true);
      }
    }

    private void butAdd_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // A null result from GetItemsToAddToList means the missing handler was already reported, so
      // nothing is added.
      if (butAdd.Visible && butAdd.Enabled)
      {
        var items = GetItemsToAddToList();
        if (items != null)
        {
          AddItems(items);
        }
      }
    }

    /// <summary>
    /// Optional key comparison for AddItems, used both against existing items and within the new
    /// batch.
    /// </summary>
    public event Func<object, object, bool> ItemsEquals;

    private void AddItems(IDictionary<object, string> values)
    {
      // An empty batch is reported and nothing else happens.
      if (values == null || values.Count == 0)
      {
        ErrorHandlingManager.ShowMessageBox((string)Lang_ItemsToAddNullOrEmpty);
        return;
      }
      IList<string> errors = new List<string>();

      bool nullOrEmptyError = false;
      var currentItems = listBox.Items.OfType<CheckedListBoxItem>().ToList();
      var handler = ItemsEquals;
      bool handlerUndefined = handler == null;
      // Without an ItemsEquals handler, keys compare with Equals, so two boxed values match when
      // their values are equal.
      Func<object, object, bool> compareItems = (a, b) => handlerUndefined ? object.Equals(a, b) : handler(a, b);
      // Keyed with the same comparison, so a key repeated in the batch keeps only its last
      // description.
      IDictionary<object, CheckedListBoxItem> toBeAddedItems = new Dictionary<object, CheckedListBoxItem>(
        new KeyEqualityComparer<object>((a, b) => compareItems(a, b)));
      foreach (var value in values)
      {
        // Blank keys are skipped and reported once, however many there are.
        if (String.IsNullOrEmpty(ParseNewItem(value.Key)))
        { // Ignorujeme dalsi prazdne kody
          if (!nullOrEmptyError)
          {
            errors.Add((string)Lang_SomeItemNullOrEmpty);
            nullOrEmptyError = true;
          }
          continue;
        }
        // Keys already present in the list are skipped, with one message per key.
        if (currentItems.SingleOrDefault(it => compareItems(it.Value, value.Key)) != null)
        {
          errors.Add(String.Format((string)Lang_Exists, value));
          continue;
        }
        string description = (value.Value ?? "").Trim();
        // A blank description falls back to the key in brackets, e.g. key 42 with description "  "
        // shows "[42]"; new items arrive checked.
        description = description.Length == 0 ? String.Format("[{0}]", value.Key) : description;
        toBeAddedItems[value.Key] = new CheckedListBoxItem(value.Key, description, CheckState.Checked);
      }

      if (errors.Count > 0)
      { // Dotazat se na dalsi postup
        // Any skipped key leads to a yes/no question that lists the problems; No cancels the whole
        // batch and Yes adds the valid items.
        if (DialogResult.Yes != MessageBox.Show(
          String.Format(Lang_AddItemsErrorMessageFormatString.Text, String.Join(Environment.NewLine, errors)),
          Lang_AddItemsErrorCaption.Text,
          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
        {
          return;
        }
      }

      // New items are sorted only among themselves by description and are still appended after the
      // existing items.
      if (SortOrder != SortOrder.None)
      { // Seradime prvky
        var sorted = SortOrder == SortOrder.Ascending
            ? toBeAddedItems.Values.OrderBy(it => it.Description)
            : toBeAddedItems.Values.OrderByDescending(it => it.Description);
        toBeAddedItems = sorted.ToDictionary(it => it.Value);
      }

      // Pridame prvky
      listBox.Items.AddRange(toBeAddedItems.Values);
      
      // Oznacime pridane prvky
      for (int i = 0; i < toBeAddedItems.Count; i++)
      {
        // New items start at index currentItems.Count, so e.g. with 4 existing and 2 new items,
        // rows 4 and 5 are selected.
        listBox.SetSelected(currentItems.Count + i, true);
      }
      listBox.Refresh();

      // Adding checked items changes the edit value, so it is reported through DoEditValueChanged.
      DoEditValueChanged();
    }

    private string ParseNewItem(object aValue)
    {
      // Returns the key as trimmed text, or an empty string when DataUtils.IsNull reports it null;
      // AddItems treats empty as invalid.
      if (DataUtils.IsNull(aValue))
      {
        return "";
      }
      return aValue.ToString().Trim();
    }

    /// <summary>
    /// Supplies key-to-description pairs for the add button and Insert key; with several
    /// subscribers only the last one's result is used.
    /// </summary>
    public event Func<IDictionary<object, string>> GetItemsToAdd;

    private IDictionary<object, string> GetItemsToAddToList()
    {
      if (GetItemsToAdd != null)
      {
        return GetItemsToAdd();
      }

      // A missing handler is reported to the user and yields null, which callers treat as nothing
      // to add.
      ErrorHandlingManager.ShowMessageBox((string)Lang_HandlerToProvideItemsToAddIsUndefined);
      return null;
    }

    private void listBox_KeyDown(object sender, KeyEventArgs e)
    {
      // Insert and numpad plus run the same add path as the add button; Ctrl+A selects every row
      // without changing checks.
      switch (e.KeyCode)
      {
        case Keys.Insert:
        case Keys.Add:
          if (butAdd.Visible && butAdd.Enabled)
          {
            var items = GetItemsToAddToList();
            if (items != null)
            {
              AddItems(items);
            }
            e.Handled = true;
          }
          break;
        case Keys.A:
          if (e.Control)
          {
            listBox.SelectAll();
            e.Handled = true;
          }
          break;
      }
    }

    /// <summary>
    /// Handles the ItemCheck event of the listBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ItemCheckEventArgs"/> instance containing the event data.</param>
    private void listBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      OnItemCheck();
    }

    private void OnItemCheck()
    {
      // Every check change counts as an edit value change, and CheckedChanged is raised after it.
      DoEditValueChanged();

      OnCheckedChanged();
    }

    private void listBox_ItemChecking(object sender, ItemCheckingEventArgs e)
    {
      // Cancels check changes that arrive while the flag is true, that is while SetItemsChecked
      // runs.
      e.Cancel = _CheckedChangedEventFireDisabled;
    }
    #endregion Editor

    #region Internals
    private void listBox_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
    {
      // Adds ItemSpacing to the measured row, then records the tallest row plus the running sum
      // and count for the auto-size average.
      e.ItemHeight += (_ItemSpacing > 0) ? _ItemSpacing : 0;
      _ItemHeight = Math.Max(e.ItemHeight, _ItemHeight);
      _ItemsHeight += e.ItemHeight;
      _ItemsHeightMeasureCount++;
    }

    private void checkMain_CheckedChanged(object sender, EventArgs e)
    {
      // While the select-all panel is hidden, its box does nothing.
      if (!panel1.Visible)
      {
        return;
      }
      if (checkMain.Checked)
      {
        SetItemsChecked(CheckType.Check);
      }
      else
      {
        SetItemsChecked(CheckType.Uncheck);
      }
      // Check or Uncheck acts on all items, then the change is reported like a single item check.
      OnItemCheck();
    }


    private string _DataSourceName;
    [Category("Data")]
    public string DataSourceName
    {
      get { return _DataSourceName; }
      // A named data source hides the add button and a blank name shows it, but only while the
      // refresh button is hidden.
      set { _DataSourceName = value; AddButtonVisible = String.IsNullOrWhiteSpace(_DataSourceName); }
    }

    [Category("Behaviour")]
    [DefaultValue("Name")]
    public string DisplayFieldName
    {
      get { return _DisplayFieldName; }
      set { _DisplayFieldName = value; }
    }

    /// <summary>
    /// Raised when calculating summary text from source row. Can be used to set more complicated summary text or to translate text.
    /// </summary>
    [Category("Behaviour")]
    public event GetDataRecordSourceSummaryTextHandler GetItemText;

    private string GetDisplayText(object aId, IDataRecordSource dataRecordSource)
    {
      string display = "";
      // Returns an empty string for a null record; otherwise it uses the display column value, or
      // the key text when the record has no such column, and finally lets GetItemText replace it
      // with any non-null text.
      if (dataRecordSource != null)
      {
        var displayFieldName = DisplayFieldName;
        if (string.IsNullOrEmpty(displayFieldName))
        {
          // A blank DisplayFieldName falls back to the column "Id".
          displayFieldName = "Id";
        }
        if (dataRecordSource.Contains(displayFieldName))
        {
          display = Convert.ToString(dataRecordSource[displayFieldName]);
        }
        else
        {
          display = Convert.ToString(aId);
        }

        var handler = GetItemText;
        if (handler != null)
        {
          var args = new GetDataRecordSourceSummaryTextEventArgs(aId, dataRecordSource, display);
          handler(this, args);
          if (args.Text != null)
          {
            display = args.Text;
          }
        }
      }
      return display;
    }

    private void SetListBoxData(IDataTableSource aDataTableSource)
    {
      const int MAX_LINES_COUNT = 8;

      #region Fill data
      string keyFieldName;
      try
      {
        // Layout stays suspended while items are replaced; the finally block resumes it on every
        // exit, including the early return and exceptions.
        listBox.SuspendLayout();
        listBox.Items.Clear();
        // Measurements restart so that the average reflects only the new rows.
        _ItemsHeight = 0; _ItemsHeightMeasureCount = 0;

        if (aDataTableSource == null)
        {
          if (AutoSize)
          {
            // With no data, an auto-sized editor shrinks to the MinimumSize height, or to the
            // list's best size when no minimum is set.
            contentPanel.Size = new Size(contentPanel.Width, MinimumSize.Height > 0 ? MinimumSize.Height : listBox.CalcBestSize().Height);
            DoUpdateSizes();
          }
          checkMain.CheckState = CheckState.Unchecked;
          return;
        }

        // Urcime klicove policko
        keyFieldName =
          (_KeyFieldName == null || _KeyFieldName.Trim().Length == 0)
            ? "Id"
            : _KeyFieldName.Trim();

        // Naplnime checked listbox
        IEnumerable<CheckedListBoxItem> items = aDataTableSource
          .Select(rec => {
            // Each record becomes an item keyed by the key column (KeyFieldName trimmed, or "Id"
            // when blank), with its text from GetDisplayText.
            var id = rec[keyFieldName];
            return new CheckedListBoxItem(id, GetDisplayText(id, rec));
        });

        // Sorting is by display text; SortOrder.None keeps the source order.
        if (SortOrder != SortOrder.None)
        { // Seradime prvky
          items = SortOrder == SortOrder.Ascending
            ? items.OrderBy(it => it.Description)
            : items.OrderByDescending(it => it.Description);
        }

        listBox.Items.AddRange(items);

        // Restores the ticks from _EditValue onto the fresh items.
        SetItemsChecked(CheckType.ByEditValue);

        int itemsCount = listBox.Items.Count;
        // The list is visible only when it has items; otherwise the empty-list label fills the
        // panel and the select-all panel is hidden.
        bool isEmpty = !(listBox.Visible = itemsCount > 0);
        panel1.Visible = MainCheckBoxVisible & (!isEmpty);
        lblUndefinedList.Visible = isEmpty;
        lblUndefinedList.Dock = isEmpty ? DockStyle.Fill : DockStyle.None;

        #endregion
        if (AutoSize)
        {
          // Average measured row height, or 0 when MeasureItem has not run; the division is
          // integer, e.g. 61 / 3 = 20.
          int itemHeight = _ItemsHeightMeasureCount > 0 ? _ItemsHeight / _ItemsHeightMeasureCount : 0;
          // Urcime vyzkouslym sposobem, pokud nebylo mereni vysky
          if (itemHeight == 0)
          {
            // Fallback row height taken from the list's best size plus one pixel.
            itemHeight = listBox.CalcBestSize().Height + 1;
          }
          // Vysku kandidata nastavime na sumu prumernych vysek za vsechny zaznamy
          int candidateListBoxHeight = itemHeight * itemsCount;
          // Jestli je to nula, zkorigujeme ho na minimalni vysku.
          // Jinak ho omezime horni hranici.
          candidateListBoxHeight =
            candidateListBoxHeight > 0
              ?
                (MaximumSize.Height > 0 ?
                  (MaximumSize.Height < candidateListBoxHeight ? MaximumSize.Height : candidateListBoxHeight)
                  :
                  candidateListBoxHeight
                )
              : (
                MinimumSize.Height > 0 ? MinimumSize.Height : itemHeight
              );
          // Rows times the average height, capped at MaximumSize.Height when set, or
          // MinimumSize.Height or one row when empty, plus the select-all panel and 2 pixels; e.g.
          // 20-pixel rows, 12 items, maximum 160 and a 24-pixel panel give 160 + 24 + 2 = 186.
          contentPanel.Size = new System.Drawing.Size(contentPanel.Width, candidateListBoxHeight + (panel1.Visible ? panel1.Height : 0) + 2);
          DoUpdateSizes();
        }
      }

      finally
      {
        listBox.ResumeLayout();
      }
      // The select-all box ends unchecked after a fill with data; the null-data path resets it
      // separately.
      checkMain.CheckState = CheckState.Unchecked;
    }

    private IDictionary<object, bool> GetItemsCheckedState()
    {
      // An empty list yields null rather than an empty dictionary; LoadData relies on this to fall
      // back to _EditValue.
      if (listBox.Items == null || listBox.Items.Count == 0)
      {
        return null;
      }
      // Only CheckState.Checked counts as true, so an indeterminate item reads as false.
      return listBox.Items.OfType<CheckedListBoxItem>().Select(it => new
      {
        Id = it.Value,
        Checked = it.CheckState == CheckState.Checked
      } ).ToDictionary(it => it.Id, it => it.Checked);
    }

    private void SetItemsChecked(CheckType checkType)
    {
      try
      {
        // The flag stays raised for the whole update and is lowered in finally, even if an item
        // throws.
        _CheckedChangedEventFireDisabled = true;

        // For Check, Uncheck and InvertCheck the live state serves only as a non-null test, so an
        // empty list goes to UnCheckAll.
        var itemsCheckedState = checkType == CheckType.ByEditValue ? _EditValue : GetItemsCheckedState();

        var itemsCheckedStateDictionary = itemsCheckedState as IDictionary<object, bool>;
        if (itemsCheckedStateDictionary != null)
        {
          // Iterates over a snapshot list of the items while their check states are changed.
          foreach (var item in listBox.Items.OfType<CheckedListBoxItem>().ToList())
          {
            switch (checkType)
            {
              case CheckType.ByEditValue:
                bool isChecked;
                // Keys missing from the dictionary leave isChecked false, so those items become
                // unchecked; e.g. {3: true} over items 3 and 5 checks 3 only.
                itemsCheckedStateDictionary.TryGetValue(item.Value, out isChecked);
                item.CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
                break;
              case CheckType.Check:
                item.CheckState = CheckState.Checked;
                break;
              case CheckType.Uncheck:
                item.CheckState = CheckState.Unchecked;
                break;
              case CheckType.InvertCheck:
                item.InvertCheckState();
                break;
              default:
                throw new NotSupportedException("Unsupported checkType:" + checkType);
            }
          }
        }
        else
        {
          // A null or non-dictionary state unchecks everything.
          listBox.UnCheckAll();
        }
      }
      finally
      {
        _CheckedChangedEventFireDisabled = false;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="FieldEditCheckedListBox"/> is automatically inited.
    /// </summary>
    /// <value><c>true</c> if auto init; otherwise, <c>false</c>.</value>
    [Category("Icarus")]
    [DefaultValue(true)]
    public bool AutoInit
    {
      get { return _AutoInit; }
      set { _AutoInit = value; }
    }

    /// <summary>
    /// Passes the AutoInit setting to the base class through this override.
    /// </summary>
    protected override bool IsAutoInitEnabled
    {
      get { return AutoInit; }
    }

    void ISupportInitialize.BeginInit()
    {
      // The explicit ISupportInitialize members forward to the base class's BeginInit and EndInit.
      base.BeginInit();
    }

    void ISupportInitialize.EndInit()
    {
      base.EndInit();
    }

    #endregion Internal

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer component container when disposing managed resources and the
      // container exists; base disposal always follows.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditCheckedListBox));
      this.lblUndefinedList = new System.Windows.Forms.Label();
      this.listBox = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.contentPanel = new DevExpress.XtraEditors.PanelControl();
      this.panel1 = new System.Windows.Forms.Panel();
      this.checkMain = new DevExpress.XtraEditors.CheckEdit();
      this.label_Caption = new Zenrilin.Windows.Forms.EditLabel();
      this.butRefresh = new DevExpress.XtraEditors.ButtonEdit();
      this.panel2 = new System.Windows.Forms.Panel();
      this.butAdd = new DevExpress.XtraEditors.ButtonEdit();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_AddItemsErrorCaption = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_AddItemsErrorMessageFormatString = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ItemsToAddNullOrEmpty = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_SomeItemNullOrEmpty = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_HandlerToProvideItemsToAddIsUndefined = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Exists = new Zenrilin.Windows.Forms.LocalizableString();
      this.moduleIndex = new EasyWeb.Client.ModuleIndex();
      ((System.ComponentModel.ISupportInitialize)(this.listBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
      this.contentPanel.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkMain.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.butRefresh.Properties)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.butAdd.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblUndefinedList
      // 
      this.lblUndefinedList.AutoEllipsis = true;
      this.lblUndefinedList.BackColor = System.Drawing.SystemColors.Window;
      resources.ApplyResources(this.lblUndefinedList, "lblUndefinedList");
      this.lblUndefinedList.Name = "lblUndefinedList";
      // 
      // listBox
      // 
      this.listBox.DisplayMember = "Name";
      resources.ApplyResources(this.listBox, "listBox");
      this.listBox.IncrementalSearch = true;
      this.listBox.Name = "listBox";
      this.listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.listBox.ValueMember = "Id";
      this.listBox.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.listBox_ItemChecking);
      this.listBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.listBox_ItemCheck);
      this.listBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox_MeasureItem);
      this.listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
      // 
      // contentPanel
      // 
      this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.contentPanel.Controls.Add(this.listBox);
      this.contentPanel.Controls.Add(this.panel1);
      this.contentPanel.Controls.Add(this.lblUndefinedList);
      resources.ApplyResources(this.contentPanel, "contentPanel");
      this.contentPanel.LookAndFeel.UseDefaultLookAndFeel = false;
      this.contentPanel.Name = "contentPanel";
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.Controls.Add(this.checkMain);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // checkMain
      // 
      resources.ApplyResources(this.checkMain, "checkMain");
      this.checkMain.Name = "checkMain";
      this.checkMain.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("checkMain.Properties.Appearance.BackColor")));
      this.checkMain.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkMain.Properties.Appearance.Font")));
      this.checkMain.Properties.Appearance.Options.UseBackColor = true;
      this.checkMain.Properties.Appearance.Options.UseFont = true;
      this.checkMain.Properties.Caption = resources.GetString("checkMain.Properties.Caption");
      this.checkMain.CheckedChanged += new System.EventHandler(this.checkMain_CheckedChanged);
      // 
      // label_Caption
      // 
      this.label_Caption.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label_Caption, "label_Caption");
      this.label_Caption.ForeColor = System.Drawing.Color.Black;
      this.label_Caption.Name = "label_Caption";
      // 
      // butRefresh
      // 
      resources.ApplyResources(this.butRefresh, "butRefresh");
      this.butRefresh.Name = "butRefresh";
      this.butRefresh.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.butRefresh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butRefresh.Properties.Buttons"))))});
      this.butRefresh.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.butRefresh.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.butRefresh.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.butRefresh_Properties_ButtonClick);
      this.butRefresh.TabStop = false;
      // 
      // panel2
      // 
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Controls.Add(this.butAdd);
      this.panel2.Controls.Add(this.butRefresh);
      this.panel2.Controls.Add(this.label_Caption);
      this.panel2.Name = "panel2";
      // 
      // butAdd
      // 
      resources.ApplyResources(this.butAdd, "butAdd");
      this.butAdd.Name = "butAdd";
      this.butAdd.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.butAdd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butAdd.Properties.Buttons"))))});
      this.butAdd.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.butAdd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.butAdd.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.butAdd_Properties_ButtonClick);
      this.butAdd.TabStop = false;
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_AddItemsErrorCaption);
      this.localizable.Strings.Add(this.Lang_AddItemsErrorMessageFormatString);
      this.localizable.Strings.Add(this.Lang_ItemsToAddNullOrEmpty);
      this.localizable.Strings.Add(this.Lang_SomeItemNullOrEmpty);
      this.localizable.Strings.Add(this.Lang_HandlerToProvideItemsToAddIsUndefined);
      this.localizable.Strings.Add(this.Lang_Exists);
      // 
      // Lang_AddItemsErrorCaption
      // 
      resources.ApplyResources(this.Lang_AddItemsErrorCaption, "Lang_AddItemsErrorCaption");
      // 
      // Lang_AddItemsErrorMessageFormatString
      // 
      resources.ApplyResources(this.Lang_AddItemsErrorMessageFormatString, "Lang_AddItemsErrorMessageFormatString");
      // 
      // Lang_ItemsToAddNullOrEmpty
      // 
      resources.ApplyResources(this.Lang_ItemsToAddNullOrEmpty, "Lang_ItemsToAddNullOrEmpty");
      // 
      // Lang_SomeItemNullOrEmpty
      // 
      resources.ApplyResources(this.Lang_SomeItemNullOrEmpty, "Lang_SomeItemNullOrEmpty");
      // 
      // Lang_HandlerToProvideItemsToAddIsUndefined
      // 
      resources.ApplyResources(this.Lang_HandlerToProvideItemsToAddIsUndefined, "Lang_HandlerToProvideItemsToAddIsUndefined");
      // 
      // Lang_Exists
      // 
      resources.ApplyResources(this.Lang_Exists, "Lang_Exists");
      // 
      // FieldEditCheckedListBox
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.contentPanel);
      this.Name = "FieldEditCheckedListBox";
      ((System.ComponentModel.ISupportInitialize)(this.listBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
      this.contentPanel.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkMain.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.butRefresh.Properties)).EndInit();
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.butAdd.Properties)).EndInit();
      this.ResumeLayout(false);

    }

  }
}
