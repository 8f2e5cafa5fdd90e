/*
 * Hosts a grid-popup lookup editor whose stored value is a record Id. EditInitBeforeLoadData sets
 * up the key, display column, grid columns, popup size and row count. AfterLoadData binds the
 * loaded table to the inner editor, first passing a non-empty source through
 * FilterLookupDataSource handlers. Values flow both ways: the EditValue setter reloads data and
 * stores the value, DoEditValueChanged pushes it into the inner editor, and the inner editor's
 * EditValueChanged writes it back through the setter. ReadOnly, Nullable, ExtraButtonEnabled and
 * NullableButtonVisible each call RefreshActions, which recomputes the visibility of the three
 * buttons.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Hyperion;
using Hyperion.Schema;
using Hyperion.WinFormsImpl;
using Hyperion.WinFormsImpl.Controls;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin;
using Zenrilin.Data;

namespace EasyWeb.Client.Components.FieldEditors
{
    /// <summary>
    /// Grid-popup variant of the reference editor. It keeps the same button, null and filter rules
    /// as the single-column dropdown, but shows columns in a grid view.
    /// </summary>
    public sealed class FieldEditReferenceLookupGridComboEx : FieldEditReferenceLookupDataTableBase, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Row count used when the configured PopupRowsCount is missing or not positive.
        /// </summary>
        private const int CDefaultPopupRowsCount = 12;

        /// <summary>
        /// Holds the resolved popup row count, set in EditInitBeforeLoadData just before it is
        /// passed to the inner editor.
        /// </summary>
        private int _popupRowsCount;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Inner editor created in InitializeComponent. It holds the value, the three buttons and
        /// the popup, and the ReadOnly state is read from its properties.
        /// </summary>
        private GridLookUpEditCustom gridLookUpEdit;

        public FieldEditReferenceLookupGridComboEx()
        {
            // The style, height and handler wiring below rely on gridLookUpEdit, which
            // InitializeComponent creates.
            InitializeComponent();
            gridLookUpEdit.StyleController = SharedResources.Instance.StyleControllerEdits;
            CaptionControlAutoCreate = true;
            // The control's height follows the inner editor here and on every later resize, so a
            // style or font change that resizes the editor also resizes this control.
            Height = gridLookUpEdit.Height;
            gridLookUpEdit.Resize += (a, b) => { Height = gridLookUpEdit.Height; };
            gridLookUpEdit.EditValueChanged += GridLookUpEditEditValueChanged;
            // Closing the popup is forwarded to BeforeMakeSelectionChange with the same args, so a
            // handler's AcceptValue setting applies to the real pick.
            gridLookUpEdit.CloseUp += GridLookUpEditOnCloseUp;
            RefreshActions();
        }

        #region ObjectCommandCloseUp

        /// <summary>
        /// Raises BeforeMakeSelectionChange so a handler can reject the pick through AcceptValue.
        /// </summary>
        private void GridLookUpEditOnCloseUp(object sender, CloseUpEventArgs e)
        {
            OnBeforeMakeSelectionChange(e);
        }

        #endregion

        private void GridLookUpEditEditValueChanged(object sender, EventArgs e)
        {
            // Going through the EditValue setter reloads data before the base value changes.
            EditValue = gridLookUpEdit.EditValue;
        }

        #region ReadOnly

        public override bool ReadOnly
        {
            // No separate field backs ReadOnly. RefreshActions reads it back through this getter.
            get { return gridLookUpEdit.Properties.ReadOnly; }
            set
            {
                gridLookUpEdit.Properties.ReadOnly = value;
                // Buttons are recomputed so a read-only editor hides all three of them.
                RefreshActions();
            }
        }
        #endregion

        #region ExtraButtonEnabled

        private bool _ExtraButtonEnabled = true;
        public bool ExtraButtonEnabled
        {
            get { return _ExtraButtonEnabled; }
            set
            {
                _ExtraButtonEnabled = value;
                // Only the visibility of button 1 depends on this flag. The Ellipsis click handler
                // itself does not check it.
                RefreshActions();
            }
        }
        #endregion

        #region Nullable

        private bool _Nullable = true;
        public override bool Nullable
        {
            get { return _Nullable; }
            set
            {
                // _Nullable drives AllowNullInput and the clear button in RefreshActions, and the
                // Delete check in LookUpEditButtonClick.
                _Nullable = value;
                RefreshActions();
            }
        }
        #endregion

        #region NullableButtonVisible

        private bool _NullableButtonVisible = true;

        /// <summary>
        /// Возможность видимости кнопки Null
        /// </summary>
        [System.ComponentModel.Category("Icarus Edit")]
        [System.ComponentModel.DefaultValue(true)]
        [FieldEditConfigParam]
        public bool NullableButtonVisible
        {
            get { return _NullableButtonVisible; }
            set
            {
                _NullableButtonVisible = value;
                RefreshActions();
            }
        }
        #endregion

        /// <summary>
        /// Button indexes match the order in InitializeComponent: 0 is the dropdown, 1 is the extra
        /// button, 2 is clear.
        /// </summary>
        private void RefreshActions()
        {
            // AllowNullInput follows _Nullable even when the clear button is hidden by
            // NullableButtonVisible.
            gridLookUpEdit.Properties.AllowNullInput = _Nullable ? DefaultBoolean.True : DefaultBoolean.False;
            // The clear button is shown only when null is allowed, the button is enabled and the
            // editor is writable.
            gridLookUpEdit.Properties.Buttons[2].Visible = _NullableButtonVisible && _Nullable && !ReadOnly;
            gridLookUpEdit.Properties.Buttons[1].Visible = ExtraButtonEnabled && !ReadOnly;
            // With ReadOnly true every button is hidden, whatever the other flags say.
            gridLookUpEdit.Properties.Buttons[0].Visible = !ReadOnly;
        }
        protected override void EditInitBeforeLoadData()
        {
            base.EditInitBeforeLoadData();

            // LookUpEditDisplayText replaces the shown text for any non-null value with the name
            // resolved from the Id.
            gridLookUpEdit.Properties.CustomDisplayText += LookUpEditDisplayText;

            // The grid keys on the "Id" column of the bound table.
            gridLookUpEdit.Properties.ValueMember = "Id";

            if (DataReferenceLookupGrid.GridLayout != null)
            {
                var firstField = DataReferenceLookupGrid.GridLayout.Fields.FirstOrDefault();
                if (firstField != null)
                {
                    // The first layout field supplies the text shown in the closed editor. With no
                    // fields, DisplayMember stays unset.
                    gridLookUpEdit.Properties.DisplayMember = firstField.FieldName;
                }
                foreach (GridField field in DataReferenceLookupGrid.GridLayout.Fields)
                {
                    // Grid view columns must be made visible explicitly, otherwise they do not
                    // appear in the popup.
                    var newColumn = gridLookUpEdit.Properties.View.Columns.Add();
                    newColumn.FieldName = field.FieldName;
                    newColumn.Caption = field.Caption;
                    newColumn.Width = field.Width;
                    // The layout's sort order is converted to the grid's own sort type per column.
                    newColumn.SortOrder = DevExpressHelper.ConvertSortToDevExpress(field.SortOrder);
                    newColumn.Visible = true;
                }
            }

            gridLookUpEdit.Properties.NullText = GetNullText();

            if (DataReferenceLookupGrid.PopupWidth != null)
            {
                // Width alone sets only PopupFormWidth. PopupFormSize and the minimum size need
                // both width and height.
                gridLookUpEdit.Properties.PopupFormWidth = DataReferenceLookupGrid.PopupWidth.Value;
            }
            if (DataReferenceLookupGrid.PopupWidth != null &&
                DataReferenceLookupGrid.PopupHeight != null)
            {
                gridLookUpEdit.Properties.PopupFormSize =
                    new Size(DataReferenceLookupGrid.PopupWidth.Value, DataReferenceLookupGrid.PopupHeight.Value);
            }
            if (DataReferenceLookupGrid.PopupWidth != null &&
                DataReferenceLookupGrid.PopupHeight != null)
            {
                // The minimum popup size is half the configured size, e.g. 800x500 gives 400x250.
                gridLookUpEdit.Properties.PopupFormMinSize = new Size(
                    DataReferenceLookupGrid.PopupWidth.Value / 2,
                    DataReferenceLookupGrid.PopupHeight.Value / 2);
            }

            // Unlike the single-column variant, a missing, zero or negative count falls back to 12
            // rows.
            int popupRowsCount = DataReferenceLookupGrid.PopupRowsCount.GetValueOrDefault();
            // Worked cases: a null PopupRowsCount gives 0 from GetValueOrDefault and so 12 rows; 5
            // stays 5; -3 becomes 12.
            _popupRowsCount = popupRowsCount > 0 ? popupRowsCount : CDefaultPopupRowsCount;
            gridLookUpEdit.Properties.PopupRowsCount = _popupRowsCount;
        }

        #region BeforeMakeSelectionChange

        public event Action<object, CloseUpEventArgs> BeforeMakeSelectionChange;

        private void OnBeforeMakeSelectionChange(CloseUpEventArgs ea)
        {
            // The delegate is copied to a local first, so the null check and the call use the same
            // handler list.
            Action<object, CloseUpEventArgs> handler = BeforeMakeSelectionChange;
            if (handler != null) handler(this, ea);
        }

        #endregion

        /// <summary>
        /// Searches DataTableSource, which a FilterLookupDataSource handler does not replace, so
        /// records outside the bound filtered set can still be found.
        /// </summary>
        public IDataRecordSource GetRecord(NamedParams parameters)
        {
            // Returns null for no match and throws when more than one record matches.
            return DataTableSource.FindRecords(parameters).SingleOrDefault();
        }

        /// <summary>
        /// Raises BeforeMakeSelectionChange with fresh args for the given value and returns
        /// AcceptValue as the handlers left it. LookUpEditButtonClick uses this to let handlers
        /// veto a clear.
        /// </summary>
        private bool DoIt(object value)
        {
            var lookUpEditParametrs = new CloseUpEventArgs(value);
            OnBeforeMakeSelectionChange(lookUpEditParametrs);
            return lookUpEditParametrs.AcceptValue;
        }

        #region ExtraButtonPressed

        public event Action<object, NamedParamsEventArgs> ExtraButtonPressed;

        private void LookUpEditButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A Plus button is ignored before the Delete and Ellipsis checks.
            if (e.Button.Kind == ButtonPredefines.Plus) return;

            // A clear is refused for non-nullable fields, and BeforeMakeSelectionChange handlers
            // can veto it.
            if (e.Button.Kind == ButtonPredefines.Delete && Nullable)
            {
                if (DoIt(null))
                {
                    // Setting null through EditValue reloads data and then clears the value, which
                    // reaches the inner editor through DoEditValueChanged.
                    EditValue = null;
                }
            }
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                var handler = ExtraButtonPressed;
                // Handlers receive the current Id under the "Id" key. It may be null when nothing
                // is selected.
                if (handler != null) handler(this, new NamedParamsEventArgs { Params = { { "Id", EditValue } } });
            }
        }

        #endregion

        private void LookUpEditDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            bool isNonexistent;
            // The name is resolved from the Id through the base class helper.
            string name = GetDisplayTextNameForId(e.Value, out isNonexistent);

            // A null value keeps NullText instead of the looked-up name.
            if (!DataUtils.IsNull(e.Value))
            {
                e.DisplayText = name;
            }
        }

        #region FilterLookupDataSource

        public event Action<object, FilterLookupDataSourceEventArgs> FilterLookupDataSource;

        private void DoFilterLookupDataSource(FilterLookupDataSourceEventArgs ea)
        {
            var handler = FilterLookupDataSource;
            if (handler != null) handler(this, ea);
        }

        #endregion

        protected override void AfterLoadData()
        {
            // By default the whole loaded table is bound. An empty or missing source skips
            // filtering and binds DataTable directly.
            var source = DataTable;
            // Only a non-empty source is passed through FilterLookupDataSource handlers.
            if (DataTableSource != null && DataTableSource.Count > 0 &&
                DataTableSource != null && DataTableSource.Count > 0)
            {
                var dataTableSource = new FilterLookupDataSourceEventArgs(DataTableSource);
                // Handlers may replace DataTableSource on the args. The replacement is what gets
                // bound.
                DoFilterLookupDataSource(dataTableSource);
                // A replacement source whose ImplObject is not a DataTable leaves the grid with no
                // data.
                source = dataTableSource.DataTableSource.ImplObject as DataTable;
            }
            // Binding happens after filtering, so the popup shows only what the handlers left.
            gridLookUpEdit.Properties.DataSource = source;
        }

        #region EditValue

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                // Data is reloaded before the value is stored so the new Id can be resolved for
                // display.
                LoadData(false);
                // The base setter stores the value. DoEditValueChanged then pushes it to the inner
                // editor.
                base.EditValue = value;
            }
        }

        protected override void DoEditValueChanged()
        {
            // The base handling runs first, before the inner editor is updated.
            base.DoEditValueChanged();

            var editValue = EditValue;
            // DBNull is mapped to null so the grid editor shows its NullText.
            if (editValue is DBNull)
            {
                editValue = null;
            }

            // Setting the inner editor raises its EditValueChanged, which writes the value back
            // through the EditValue setter and calls LoadData(false) again.
            gridLookUpEdit.EditValue = editValue;
        }

        #endregion

        protected override void UpdateSizes()
        {
            // Lays out the caption and the inner editor so the editor fills the available size.
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, gridLookUpEdit);
        }

        #region AutoInit

        private bool _autoInit = true;
        /// <summary>
        /// Возможность автоматической инициализации
        /// </summary>
        [System.ComponentModel.Category("Icarus")]
        [System.ComponentModel.DefaultValue(true)]
        public bool AutoInit
        {
            get { return _autoInit; }
            set { _autoInit = value; }
        }

        /// <summary>
        /// Passes AutoInit to the base class, which reads IsAutoInitEnabled.
        /// </summary>
        protected override bool IsAutoInitEnabled
        {
            get { return AutoInit; }
        }

        #endregion

        #region ISupportInitialize

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            // Both explicit interface members forward to the control's own BeginInit and EndInit,
            // so designer initialization brackets reach them.
            BeginInit();
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            EndInit();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button order set here fixes the indexes that RefreshActions uses: 0 is Combo, 1 is the
        /// default (extra) button and 2 is Delete. The Properties BeginInit and EndInit pair
        /// brackets all property changes made here.
        /// </summary>
        private void InitializeComponent()
        {
            gridLookUpEdit = new GridLookUpEditCustom();
            ((System.ComponentModel.ISupportInitialize)gridLookUpEdit.Properties).BeginInit();
            SuspendLayout();
            gridLookUpEdit.Location = new Point(0, 0);
            gridLookUpEdit.Name = "gridLookUpEdit";
            gridLookUpEdit.Properties.AllowNullInput = DefaultBoolean.True;
            gridLookUpEdit.Properties.BorderStyle = BorderStyles.Simple;
            gridLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(),
                new EditorButton(ButtonPredefines.Delete)
            });
            gridLookUpEdit.Properties.ButtonClick += LookUpEditButtonClick;
            gridLookUpEdit.Size = new Size(450, 20);
            gridLookUpEdit.TabIndex = 0;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(gridLookUpEdit);
            Name = "FieldEditReferenceLookupGridComboEx";
            Size = new Size(450, 55);
            ((System.ComponentModel.ISupportInitialize)gridLookUpEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
