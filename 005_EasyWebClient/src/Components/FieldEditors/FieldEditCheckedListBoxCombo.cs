/*
 * Wraps a DevExpress CheckedComboBoxEdit as a field editor whose rows come either from the GetData
 * event or from a named data source, and keeps the base editor's EditValue in step with the
 * combo's value. Every EditValue assignment reloads and rebinds the rows before handing the value
 * to the combo, then reorders them when OrderByChecked is set. EditInit pushes the member names,
 * null text and row count to the combo before the first load. While the popup is open, checks in
 * the popup list are written straight into the combo's items and blocked when ReadOnly is set; a
 * cancelled close restores the checks captured at open. The editor buttons hide when read-only,
 * and the glyph and delete buttons check or uncheck every item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using EasyWeb.Client.Properties;
using Centaur.Client.Qx;
using Centaur.Client.Qx.XtraGrid;
using Centaur.Data;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using Hyperion;
using Hyperion.WinFormsImpl.Controls;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.FieldEditors
{
    //---------------------------------------------------------------------------

    [DefaultBindingProperty("EditValue")]
    public sealed class FieldEditCheckedListBoxCombo
        : FieldEditBase, ISupportInitialize
    {
        
        //--------------------------------------------------------------------------

        #region Sort by checked

        private const int cDefaultPopupRowsCount = 12;

        /// <summary>
        /// Clone of the combo's normal appearance, taken once in the constructor; SetAppearanceEdit
        /// copies it back when the editor is not in error.
        /// </summary>
        private DevExpress.Utils.AppearanceObject
            _AppearanceOriginal;

        /// <summary>
        /// Clone of the combo's focused appearance, used the same way as _AppearanceOriginal for
        /// the focused state.
        /// </summary>
        private DevExpress.Utils.AppearanceObject
            _AppearanceFocusedOriginal;

        /// <summary>
        /// Null means no reordering. CheckState values are Unchecked 0, Checked 1 and Indeterminate
        /// 2, so true orders Indeterminate, Checked, Unchecked and false orders the reverse.
        /// </summary>
        private bool? _orderByChecked;
        public bool? OrderByChecked
        {
            get => _orderByChecked;
            set
            {
                // The field is stored before the call, because OrderItemsByChecked reads it to
                // pick the sort direction; assigning null leaves the current order as it is.
                _orderByChecked = value;
                OrderItemsByChecked();
            }
        }

        private void OrderItemsByChecked()
        {
            if (_orderByChecked.HasValue)
            {
                IEnumerable<DevExpress.XtraEditors.Controls.CheckedListBoxItem> items = edit_CheckedCombo.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>();
                // ToList materialises the sorted sequence before Clear, because the LINQ query
                // reads Items lazily and would yield nothing once the collection is emptied.
                // OrderBy is stable, so items with equal CheckState keep their relative order,
                // e.g. checked A, C and unchecked B, D sorted descending become A, C, B, D.
                items = ((_orderByChecked.Value) 
                    ? items.OrderByDescending<DevExpress.XtraEditors.Controls.CheckedListBoxItem, CheckState>((DevExpress.XtraEditors.Controls.CheckedListBoxItem it) => it.CheckState)
                    : items.OrderBy<DevExpress.XtraEditors.Controls.CheckedListBoxItem, CheckState>((DevExpress.XtraEditors.Controls.CheckedListBoxItem it) => it.CheckState)).ToList();
                // The same item objects are re-added in the new order, so each item's check state
                // moves with it.
                edit_CheckedCombo.Properties.Items.Clear();
                ((System.Collections.IList)edit_CheckedCombo.Properties.Items).AddRange(items);
            }
        }

        /// <summary>
        /// Runs after EditValue is assigned and after rows are bound, so a non-null OrderByChecked
        /// is applied to whatever the combo currently holds.
        /// </summary>
        private void OrderItems()
        {
            OrderItemsByChecked();
        }

        #endregion Sort by checked
        
        //--------------------------------------------------------------------------

        #region Events

        public event System.Func<System.Data.DataTable> GetData;

        #endregion Events

        //--------------------------------------------------------------------------

        #region Fields and properties

        private bool _ReadOnly;
        /// <summary>
        /// Mapped to the combo's AllowNullInput by RefreshActions whenever Nullable is set.
        /// </summary>
        private bool _Nullable = true;
        /// <summary>
        /// Copied to the combo's ValueMember only in EditInitBeforeLoadData; a later change is not
        /// pushed to the combo by this class.
        /// </summary>
        private string _ValueMember = "Id";
        /// <summary>
        /// Copied to the combo in EditInitBeforeLoadData and also read by GetDisplayText, which
        /// falls back to "Id" when it is empty.
        /// </summary>
        private string _DisplayMember = "Name";

        private readonly ErrorAppearances
            _AppearanceError = new ErrorAppearances();

        /// <summary>
        /// Backing value for AutoInit, which is exposed to the base class through
        /// IsAutoInitEnabled.
        /// </summary>
        private bool _AutoInit = true;

        /// <summary>
        /// Indices of the items that were Checked when the popup opened; CloseUp uses them to undo
        /// changes when the popup is cancelled.
        /// </summary>
        private readonly IList<int> _CheckedIndices = new List<int>();

        #endregion Fields and properties

        //--------------------------------------------------------------------------

        #region Startup

        //---------------------------------------------------------------------------

        public FieldEditCheckedListBoxCombo()
        {
            CaptionControlAutoCreate = true;
            // Must run before any use of edit_CheckedCombo or Lang_NullText, since the designer
            // code creates both.
            InitializeComponent();
            edit_CheckedCombo.StyleController = SharedResources.Instance.StyleControllerEdits;
            // Goes through the Indent setter, so DoUpdateSizes runs once during construction.
            Indent = false;
            // Runs after InitializeComponent so the clones hold the appearance set by the designer
            // resources.
            InitAppearances();

            // The localized text from Lang_NullText becomes the default NullText, passed to the
            // combo later in EditInitBeforeLoadData.
            NullText = Lang_NullText.Text;

            // Applies the default ReadOnly false and Nullable true to the buttons and null input
            // before any property is set.
            RefreshActions();
        }

        //---------------------------------------------------------------------------

        internal class ErrorAppearancesConverter
            : ExpandableObjectConverter
        {
            /// <summary>
            /// Converting an ErrorAppearances to string gives an empty text, so the property grid
            /// shows an expandable node with no summary; every other conversion is left to the base
            /// converter.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                if ((destType == typeof(string))
                    && (value is ErrorAppearances))
                {
                    return "";
                }
                return base.ConvertTo(context, culture, value, destType);
            }

        }

        #endregion Startup

        //--------------------------------------------------------------------------

        #region Edit

        //---------------------------------------------------------------------------

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                // Rows are loaded before the value is set so the combo can match the value against
                // the bound items. LoadData runs on every assignment and SetListBoxData clears and
                // rebinds the items each time.
                LoadData(aForceReload: false);
                // Stored on the base first; the combo's EditValueChanged handler then copies the
                // combo's own value back to the base.
                base.EditValue = value;
                edit_CheckedCombo.SetEditValue(value);
                // Reapplies OrderByChecked, since rebinding and the new value can change both the
                // item order and the check states.
                OrderItems();
            }
        }

        //---------------------------------------------------------------------------

        public override bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                // Hides or shows the non-dropdown buttons at once; the popup handlers read
                // _ReadOnly directly, so no further update is needed there.
                RefreshActions();
            }
        }

        //---------------------------------------------------------------------------

        public override bool Nullable
        {
            get { return _Nullable; }
            set
            {
                _Nullable = value;
                RefreshActions();
            }
        }

        //---------------------------------------------------------------------------

        void RefreshActions()
        {
            // Only buttons of kind Combo stay visible when read-only, so the list can still be
            // opened and viewed while the check-all and clear buttons disappear.
            foreach (EditorButton button in edit_CheckedCombo.Properties.Buttons)
            {
                if (button.Kind != ButtonPredefines.Combo)
                {
                    button.Visible = !_ReadOnly;
                }
            }

            // Nullable true becomes DefaultBoolean.True and false becomes DefaultBoolean.False,
            // never DefaultBoolean.Default.
            edit_CheckedCombo.Properties.AllowNullInput =
                (_Nullable) ? DefaultBoolean.True : DefaultBoolean.False;
        }

        //---------------------------------------------------------------------------
        
        #endregion Edit

        //--------------------------------------------------------------------------

        #region Layout

        //---------------------------------------------------------------------------

        public void ReloadAfterContextChange()
        {
            // Reloads with aForceReload false, with context parameters freshly collected from
            // PrepareContextParams handlers.
            LoadData(aForceReload: false);
        }

        //---------------------------------------------------------------------------

        protected override void EditInit()
        {
            // Members, null text and row count are set before LoadData so the first binding uses
            // them.
            base.EditInit();
            EditInitBeforeLoadData();
            LoadData();
        }

        //---------------------------------------------------------------------------

        private void EditInitBeforeLoadData()
        {
            // The handler is added each time this method runs.
            edit_CheckedCombo.Properties.CustomDisplayText += CheckedComboEditDisplayText;

            edit_CheckedCombo.Properties.ValueMember = ValueMember;
            edit_CheckedCombo.Properties.DisplayMember = DisplayMember;
            edit_CheckedCombo.Properties.NullText = NullText;
            // Twelve rows are shown in the dropdown before it scrolls.
            edit_CheckedCombo.Properties.DropDownRows = cDefaultPopupRowsCount;
        }

        //---------------------------------------------------------------------------

        public event PrepareContextParamsHandler PrepareContextParams;

        //---------------------------------------------------------------------------

        private NamedParams OnPrepareContextParams(NamedParams aContextParams)
        {
            // A null argument is replaced by an empty NamedParams, so handlers and data sources
            // always receive an instance.
            aContextParams = aContextParams ?? new NamedParams();

            // The delegate is copied to a local so a handler removed between the null check and
            // the call cannot cause a null invocation.
            var Handler = PrepareContextParams;
            if (Handler != null)
            {
                var lEventArgs = new PrepareContextParamsEventArgs(aContextParams);
                Handler(this, lEventArgs);
            }

            // Handlers fill the same NamedParams in place, so the returned object carries whatever
            // they added.
            return aContextParams;
        }

        //---------------------------------------------------------------------------

        private void LoadData(
            NamedParams aContextParams = null,
            bool aForceReload = false)
        {
            // In design mode no data is requested, so the designer never runs handlers or queries.
            if (TortadexApplication.DesignMode)
                return;

            aContextParams = OnPrepareContextParams(aContextParams);

            // A null or empty DataSourceName uses the GetData event; any other value is looked up
            // by GetDataByDataSourceName.
            var dataTableSource = string.IsNullOrEmpty(_DataSourceName)
                ? OnGetData()
                : GetDataByDataSourceName(_DataSourceName, aContextParams);

            SetListBoxData(dataTableSource);
        }

        //---------------------------------------------------------------------------

        private IDataTableSource OnGetData()
        {
            DataTable lDataTable = null;


            // With no GetData handler, or one that returns null, OnGetData returns null and
            // SetListBoxData leaves the list empty.
            if (GetData != null)
                lDataTable = this.GetData();


            if (lDataTable == null)
                return null;

            // The DataTable is wrapped so both data paths hand SetListBoxData the same
            // IDataTableSource type.
            return HyperRegister.CreateDataTableWrapper(lDataTable);
        }

        //---------------------------------------------------------------------------

        private void SetListBoxData(IDataTableSource dataTableSource)
        {

            // Items are cleared before either branch, so a null source leaves the combo empty
            // rather than holding the previous rows.
            edit_CheckedCombo.SuspendLayout();
            edit_CheckedCombo.Properties.Items.Clear();

            if (dataTableSource == null)
            {
                // With no data the control is only resized when AutoSize is on.
                if (this.AutoSize)
                {
                    base.DoUpdateSizes();
                }
                return;
            }
            
            // The combo binds to the underlying object exposed by the wrapper.
            edit_CheckedCombo.Properties.DataSource = dataTableSource.ImplObject;

            edit_CheckedCombo.ResumeLayout();
            // Binding replaces the items, so the check-state order is applied again afterwards.
            OrderItems();

        }

        //---------------------------------------------------------------------------

        private IDataTableSource GetDataByDataSourceName(
            string aDataSourceIdentifier,
            NamedParams aContextParams,
            bool aForceReload = false)
        {
            // A registered IDataSource singleton with this identifier takes priority; only when
            // none is found is the identifier run as a Qx query.
            var lDataSource = HyperRegister.FindHyperSingletonObject(
                    typeof(IDataSource), aDataSourceIdentifier)
                    as IDataSource
                ;

            if (lDataSource != null)
            {
                var lDataSourceCached = lDataSource as IDataSourceCached;
                // The cache is cleared only when the source supports caching and aForceReload is
                // true; otherwise LoadData may return cached rows.
                if (lDataSourceCached != null
                    && aForceReload)
                {
                    lDataSourceCached.ClearCache(aContextParams);
                }

                IDataTableSource lResult = lDataSource.LoadData(aContextParams);
                // A registered source that returns null is reported as a HyperionException naming
                // the identifier rather than producing an empty list.
                if (lResult == null)
                    throw new HyperionException(
                        string.Format(
                            "Can't load data from singleton hyperion DataSource '{0}'!",
                                aDataSourceIdentifier));

                return lResult;
            }

            // The identifier is used as the query name, run on CentaurProvider.Connection with
            // parameters built from the context parameters.
            var lQxParams = new Params(aContextParams, true);
            var lResultWrapper = HyperRegister.CreateDataTableWrapper(CentaurHelper
                .ExecuteQxQueryTable(CentaurProvider.Connection,
                    aDataSourceIdentifier,
                    lQxParams));
            return lResultWrapper;
        }
        //---------------------------------------------------------------------------

        #endregion Layout

        //--------------------------------------------------------------------------

        #region Data definition

        //--------------------------------------------------------------------------

        #region Data source

        //--------------------------------------------------------------------------

        private string _DataSourceName;

        /// <summary>
        /// Read on every LoadData, so a change takes effect at the next EditValue assignment or
        /// reload.
        /// </summary>
        [Category("Data")]
        public string DataSourceName
        {
            get
            {
                return _DataSourceName;
            }
            set
            {
                _DataSourceName = value;
            }
        }

        #endregion Data source

        //--------------------------------------------------------------------------

        #region Combo behavior

        //--------------------------------------------------------------------------

        /// <summary>
        /// GetItemText
        /// </summary>
        [Category("Behaviour")]
        public event GetDataRecordSourceSummaryTextHandler GetItemText;

        //--------------------------------------------------------------------------

        private string GetDisplayText(object aId, IDataRecordSource dataRecordSource)
        {
            // A null record gives an empty string. Otherwise the DisplayMember column is used
            // (DisplayMember "Name" with Name "Alpha" gives "Alpha"), or the id's text when that
            // column is missing. A GetItemText handler may then replace it; a null Text from the
            // handler keeps the computed value.
            string lText = "";
            if (dataRecordSource != null)
            {
                var lDisplayMember = DisplayMember;
                if (string.IsNullOrEmpty(lDisplayMember))
                {
                    lDisplayMember = "Id";
                }
                if (dataRecordSource.Contains(lDisplayMember))
                {
                    lText = Convert.ToString(dataRecordSource[lDisplayMember]);
                }
                else
                {
                    lText = Convert.ToString(aId);
                }
                var Handler = GetItemText;
                if (Handler != null)
                {
                    var lEventArgs = new GetDataRecordSourceSummaryTextEventArgs(
                        aId, dataRecordSource, lText);
                    Handler(this, lEventArgs);
                    if (lEventArgs.Text != null)
                    {
                        lText = lEventArgs.Text;
                    }
                }
            }
            return lText;

        }

        //--------------------------------------------------------------------------

        public string NullText { get; set; }

        //--------------------------------------------------------------------------

        [Category("Behaviour")]
        [DefaultValue("Id")]
        public string ValueMember
        {
            get
            {
                return _ValueMember;
            }
            set
            {
                _ValueMember = value;
            }
        }

        //--------------------------------------------------------------------------

        [Category("Behaviour")]
        [DefaultValue("Name")]
        public string DisplayMember
        {
            get
            {
                return _DisplayMember;
            }
            set
            {
                _DisplayMember = value;
            }
        }

        //--------------------------------------------------------------------------

        #endregion Combo behavior

        //--------------------------------------------------------------------------

        #region Code support

        //--------------------------------------------------------------------------

        public override TypeCode EditTypeCode
        {
            // Reports the edited value to the base editor as a string.
            get { return TypeCode.String; }
        }

        #endregion Code support

        //--------------------------------------------------------------------------

        #endregion Data definition

        //--------------------------------------------------------------------------

        #region Event handlers

        //--------------------------------------------------------------------------

        private void CheckedComboEditDisplayText(
            object sender, CustomDisplayTextEventArgs e)
        {

        }

        //--------------------------------------------------------------------------


        #region Helpers

        //--------------------------------------------------------------------------

        private string GetDisplayTextNameForId(object aSelectedId, out bool aFound)
        {
            // aFound is set to false on every path; a value that IsNull treats as null yields
            // NullText and any other yields its ToString.
            var lResult = string.Empty;
            aFound = false;
            if (aSelectedId.IsNull())
            {
                return NullText;
            }
            return aSelectedId.ToString();
        }

        //--------------------------------------------------------------------------

        #endregion Helpers

        //--------------------------------------------------------------------------

        #endregion Event handlers

        //--------------------------------------------------------------------------

        #region Public members

        //---------------------------------------------------------------------------

        [Category("Icarus Edit")]
        [DefaultValue(false)]
        public bool Indent
        {
            get
            {
                return _Indent;
            }
            set
            {
                _Indent = value;
                // Changing Indent re-runs layout immediately.
                DoUpdateSizes();
            }
        }
        private bool _Indent;


        [Category("Icarus Edit")]
        [DefaultValue(0)]
        public int WidthFixed
        {
            get
            {
                return _WidthFixed;
            }
            set
            {
                _WidthFixed = value;
                // Changing WidthFixed re-runs layout immediately.
                DoUpdateSizes();
            }
        }
        private int _WidthFixed;


        //---------------------------------------------------------------------------

        private void SetCaption()
        {
        }

        /// <summary>
        /// Returns false for null. A bool is used as is, and any other value is parsed from its
        /// text, so "True" gives true while "yes" fails TryParse and gives false.
        /// </summary>
        private bool GetEditValue()
        {
            var result = false;
            var editValue = EditValue;
            if (editValue is bool)
            {
                result = (bool)editValue;
            }
            else if (!editValue.IsNull())
            {
                bool.TryParse(editValue.ToString(), out result);
            }
            return result;
        }

        //--------------------------------------------------------------------------

        #endregion Public members

        //--------------------------------------------------------------------------

        #region Layout and drawing

        #region Look and feel

        //--------------------------------------------------------------------------

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ErrorAppearances AppearancesError
        {
            get
            {
                // Content serialization lets the designer store the settings of the nested error
                // appearances.
                return _AppearanceError;
            }
        }

        //--------------------------------------------------------------------------

        private void InitAppearances()
        {
            // Clones are taken so that later writes into Properties.Appearance by
            // SetAppearanceEdit do not change the saved originals.
            _AppearanceOriginal = (AppearanceObject)edit_CheckedCombo.Properties.Appearance.Clone();
            _AppearanceFocusedOriginal = (AppearanceObject)edit_CheckedCombo.Properties.AppearanceFocused.Clone();
        }

        //--------------------------------------------------------------------------

        private void SetAppearanceProperties(AppearanceObject aS, AppearanceObject aD)
        {
            // Only these seven properties are copied from aS to aD; the other appearance settings
            // on aD stay as they were.
            aD.ForeColor = aS.ForeColor;
            aD.BorderColor = aS.BorderColor;
            aD.BackColor = aS.BackColor;
            aD.BackColor2 = aS.BackColor2;
            aD.GradientMode = aS.GradientMode;
            aD.Image = aS.Image;
            aD.Font = aS.Font;
        }

        //--------------------------------------------------------------------------

        protected override void UpdateSizes()
        {
            // The caption and combo are arranged by the shared helper, which is given the combo as
            // the edit control.
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_CheckedCombo);
        }

        #endregion Look and feel

        //---------------------------------------------------------------------------

        protected override void SetToolTipText()
        {
            // The tooltip is shown on the inner combo, which is the control the user hovers.
            edit_CheckedCombo.ToolTip = ToolTipText;
        }

        //---------------------------------------------------------------------------

        #endregion Layout and drawing

        //--------------------------------------------------------------------------

        #region Auto init

        //--------------------------------------------------------------------------

        [Category("Icarus")]
        [DefaultValue(true)]
        public bool AutoInit
        {
            get
            {
                return _AutoInit;
            }
            set
            {
                _AutoInit = value;
            }
        }

        /// <summary>
        /// Lets the base class read the AutoInit setting.
        /// </summary>
        protected override bool IsAutoInitEnabled
        {
            get { return AutoInit; }
        }

        //--------------------------------------------------------------------------

        void ISupportInitialize.BeginInit()
        {
            // The explicit interface member forwards to this class's BeginInit, as called by
            // designer-generated code.
            BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            EndInit();
        }

        #endregion Auto init

        //--------------------------------------------------------------------------

        #region Enabled/disabled CheckedListBox item editing

        private void edit_CheckedCombo_Popup(object sender, EventArgs e)
        {
            // Snapshot is taken in combo item order, which matches the popup list once the
            // select-all shift is removed.
            _CheckedIndices.Clear();

            var items = edit_CheckedCombo.Properties.Items;

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].CheckState == CheckState.Checked)
                {
                    _CheckedIndices.Add(i);
                }
            }

            // The popup window is cast to CheckedPopupContainerForm; Single requires exactly one
            // PopupContainerControl, and its first child is taken as the list box.
            var popupWindow = (sender as IPopupControl).PopupWindow as CheckedPopupContainerForm;

            var listBox = popupWindow.Controls
                .OfType<PopupContainerControl>().Single()
                .Controls[0] as CheckedListBoxControl;
            // Handlers are attached on every open and detached in CloseUp, so each open has
            // exactly one subscription.
            listBox.ItemChecking += ListBoxOnItemChecking;
            // When read-only the OK button is disabled, so the popup can only be cancelled.
            popupWindow.OkButton.Enabled = !_ReadOnly;
            listBox.ItemCheck += ListboxOnItemCheck;
        }


        private void ListBoxOnItemChecking(object sender, ItemCheckingEventArgs ea)
        {
            // Cancelling each check attempt keeps the list unchanged while read-only.
            ea.Cancel = _ReadOnly;
        }


        private void ListboxOnItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {

            // Popup indices below the shift belong to the select-all row and have no matching
            // combo item.
            if (e.Index <= CustomItemsShift - 1)
                return;

            // Writes the popup check into the combo's item at once. With the select-all row
            // visible, popup index 3 maps to combo item 2.
            edit_CheckedCombo.Properties.Items[e.Index - CustomItemsShift].
                    CheckState = (sender as CheckedListBoxControl).Items[e.Index].CheckState;
        }

        private int CustomItemsShift
        {
            get {
                // 1 when the select-all row is visible at the top of the popup list, otherwise 0.
                return edit_CheckedCombo.Properties.SelectAllItemVisible ? 1 : 0; }
        }

        #endregion Enabled/disabled CheckedListBox item editing
        
        private void edit_CheckedCombo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                var anyNotChecked =
                    edit_CheckedCombo.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                        .Any(i => i.CheckState == CheckState.Unchecked);
            }
        }

        private void edit_CheckedCombo_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Down arrow without modifiers opens the popup when it is closed; with modifiers it is
            // left to the editor.
            if ((e.KeyCode == Keys.Down) && (e.Modifiers == Keys.None) && (!edit_CheckedCombo.IsPopupOpen))
                edit_CheckedCombo.ShowPopup();
        }

        private void edit_CheckedCombo_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Checks are written into the combo items while the popup is open, so a cancel must
            // undo them. With snapshot {0, 2} and four items, items 0 and 2 become Checked and 1
            // and 3 Unchecked; Indeterminate items also become Unchecked.
            if (e.CloseMode == PopupCloseMode.Cancel && _CheckedIndices != null)
            {
                var items = edit_CheckedCombo.Properties.Items;
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].CheckState = _CheckedIndices.Contains(i) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            // The handlers attached in Popup are removed on every close, whatever the close mode.
            var listBox = (sender as IPopupControl).PopupWindow.Controls
                .OfType<PopupContainerControl>().First()
                .Controls[0] as CheckedListBoxControl;
            listBox.ItemChecking -= ListBoxOnItemChecking;
            listBox.ItemCheck -= ListboxOnItemCheck;
        }


        private void edit_CheckedCombo_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            
        }

        /// <summary>
        /// Always false, so EditValueChanged restores the original appearances each time.
        /// </summary>
        bool IsError => false;
        #region Designer controls

        private void SetAppearanceEdit(bool error)
        {
            // Error state uses the ErrorAppearances objects; otherwise the clones saved in
            // InitAppearances. The normal and focused appearances are updated the same way.
            var src = error ? _AppearanceError.Appearance : _AppearanceOriginal;

            var trg = edit_CheckedCombo.Properties.Appearance;
            SetAppearanceProperties(src, trg);

            src = error ? _AppearanceError.AppearanceFocused : _AppearanceFocusedOriginal;
            trg = edit_CheckedCombo.Properties.AppearanceFocused;
            SetAppearanceProperties(src, trg);
        }


        private void edit_CheckedCombo_EditValueChanged(object sender, EventArgs e)
        {
            // Writes to base.EditValue rather than the overridden setter, which would reload data
            // and push the value back into the combo.
            base.EditValue = edit_CheckedCombo.EditValue;
            SetAppearanceEdit(IsError);
            // Notifies the base editor after both the value and the appearance are updated.
            DoEditValueChanged();
        }

        #region Buttons logic

        private void edit_CheckedCombo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            bool? setChecked;
            switch (e.Button.Kind)
            {
                // Glyph checks every item and Delete unchecks every item; any other kind,
                // including the dropdown button, returns with nothing changed.
                case ButtonPredefines.Glyph:
                    setChecked = true;
                    break;
                case ButtonPredefines.Delete:
                    setChecked = false;
                    break;
                default:
                    return;
            }
            // The popup is closed before the items change.
            if (edit_CheckedCombo.IsPopupOpen)
                edit_CheckedCombo.ClosePopup();
            ChangeCheckedStateForAll(setChecked.Value);
        }

        private void ChangeCheckedStateForAll(bool setChecked)
        {
            // Every item's CheckState is set, so Indeterminate items become Checked or Unchecked
            // as well.
            edit_CheckedCombo.Properties.GetItems().Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                .ForEach(it => it.CheckState = setChecked ? CheckState.Checked : CheckState.Unchecked);
        }

        #endregion 

        private void OnDispose(bool disposing)
        {
        }

        #region Component Designer generated code
        
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal; OnDispose runs before
            // the base class is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            OnDispose(disposing);
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditCheckedListBoxCombo));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.edit_CheckedCombo = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_NullText = new Zenrilin.Windows.Forms.LocalizableString();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            ((System.ComponentModel.ISupportInitialize)(this.edit_CheckedCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_CheckedCombo
            // 
            resources.ApplyResources(this.edit_CheckedCombo, "edit_CheckedCombo");
            this.edit_CheckedCombo.Name = "edit_CheckedCombo";
            this.edit_CheckedCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edit_CheckedCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_CheckedCombo.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_CheckedCombo.Properties.Buttons1"))), resources.GetString("edit_CheckedCombo.Properties.Buttons2"), ((int)(resources.GetObject("edit_CheckedCombo.Properties.Buttons3"))), ((bool)(resources.GetObject("edit_CheckedCombo.Properties.Buttons4"))), ((bool)(resources.GetObject("edit_CheckedCombo.Properties.Buttons5"))), ((bool)(resources.GetObject("edit_CheckedCombo.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("edit_CheckedCombo.Properties.Buttons7"))), ((System.Drawing.Image)(global::EasyWeb.Client.Properties.Resources.check_thin)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("edit_CheckedCombo.Properties.Buttons8"), resources.GetObject("edit_CheckedCombo.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("edit_CheckedCombo.Properties.Buttons10"))), ((bool)(resources.GetObject("edit_CheckedCombo.Properties.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_CheckedCombo.Properties.Buttons12"))))});
            this.edit_CheckedCombo.Popup += new System.EventHandler(this.edit_CheckedCombo_Popup);
            this.edit_CheckedCombo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.edit_CheckedCombo_CloseUp);
            this.edit_CheckedCombo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_CheckedCombo_ButtonClick);
            this.edit_CheckedCombo.EditValueChanged += new System.EventHandler(this.edit_CheckedCombo_EditValueChanged);
            this.edit_CheckedCombo.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.edit_CheckedCombo_CustomDisplayText);
            this.edit_CheckedCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edit_CheckedCombo_KeyDown);
            this.edit_CheckedCombo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.edit_CheckedCombo_PreviewKeyDown);
            // 
            // Lang_NullText
            // 
            this.localizable.Strings.Add(this.Lang_NullText);
            resources.ApplyResources(this.Lang_NullText, "Lang_NullText");
            // 
            // FieldEditCheckedListBoxCombo
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.edit_CheckedCombo);
            this.Name = "FieldEditCheckedListBoxCombo";
            ((System.ComponentModel.ISupportInitialize)(this.edit_CheckedCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    
        #endregion Component Designer generated code

        /// <summary>
        /// The inner DevExpress editor that holds the items and the actual edited value.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit edit_CheckedCombo;
        private System.ComponentModel.IContainer components = null;
        private LocalizableStringsControl localizable;
        /// <summary>
        /// Localized source of the default NullText assigned in the constructor.
        /// </summary>
        private LocalizableString Lang_NullText;
        private ModuleIndex moduleIndex;

        #endregion Designer controls

        /// <summary>
        /// Holds the normal and focused appearances applied by SetAppearanceEdit in the error
        /// state; the converter shows it as an expandable node with empty text.
        /// </summary>
        [TypeConverterAttribute(typeof(ErrorAppearancesConverter))]
        public class ErrorAppearances
        {
            [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
            public AppearanceObject Appearance
            {
                get
                {
                    return _Appearance;
                }
            }

            [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
            public AppearanceObject AppearanceFocused
            {
                get
                {
                    return _AppearanceFocused;
                }
            }

            /// <summary>
            /// Both objects are created with the instance and never replaced, so the designer edits
            /// them in place.
            /// </summary>
            private readonly AppearanceObject _Appearance = new AppearanceObject();
            private readonly AppearanceObject _AppearanceFocused = new AppearanceObject();
        }

        //---------------------------------------------------------------------------


    }
}
