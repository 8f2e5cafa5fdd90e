/*
 * Hosts a DevExpress LookUpEdit as a reference-lookup field editor and keeps it in step with the
 * base editor's data and value. Before data loads, popup columns, display member and popup sizes
 * are built from DataReferenceLookupGrid. After loading, FilterLookupDataSource handlers get a
 * chance to replace the source, and the result is bound. EditValue flows both ways: the inner
 * editor's changes go to EditValue, and DoEditValueChanged pushes the value back. RefreshActions
 * re-derives button visibility whenever ReadOnly, Nullable, NullableButtonVisible or
 * ExtraButtonEnabled change. The three event-args classes carry the records and the source for
 * these events.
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
    public sealed class FieldEditReferenceLookupComboEx : FieldEditReferenceLookupDataTableBase, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Количество отображаемых строк в выпадающем списке по умолчанию
        /// </summary>
        private const int cDefaultPopupRowsCount = 12;

        private System.ComponentModel.IContainer components;
        private LookUpEdit lookUpEdit;

        public FieldEditReferenceLookupComboEx()
        {
            // Must run first: every following line, including RefreshActions reading ReadOnly,
            // dereferences lookUpEdit.
            InitializeComponent();
            lookUpEdit.StyleController = SharedResources.Instance.StyleControllerEdits;
            CaptionControlAutoCreate = true;
            Height = lookUpEdit.Height;
            // Keeps the host as tall as the inner editor whenever it resizes.
            lookUpEdit.Resize += (a, b) => { Height = lookUpEdit.Height; };
            lookUpEdit.EditValueChanged += LookUpEditEditValueChanged;
            // A close-up is forwarded to BeforeMakeSelectionChange, so subscribers can set
            // AcceptValue to false to reject the picked value.
            lookUpEdit.CloseUp += LookUpEditOnCloseUp;
            RefreshActions();
        }

        #region ObjectCommandCloseUp

        private void LookUpEditOnCloseUp(object sender, CloseUpEventArgs e)
        {
            OnBeforeMakeSelectionChange(e);
        }

        #endregion

        private void LookUpEditEditValueChanged(object sender, EventArgs e)
        {
            // Goes through the overridden setter, so LoadData(false) runs before the base value
            // changes.
            EditValue = lookUpEdit.EditValue;
        }

        #region ReadOnly

        public override bool ReadOnly
        {
            // ReadOnly is stored only on the inner editor's properties, and RefreshActions reads
            // it back from there.
            get { return lookUpEdit.Properties.ReadOnly; }
            set
            {
                lookUpEdit.Properties.ReadOnly = value;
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
        /// Button indexes follow the order added in InitializeComponent: 0 Combo, 1 the
        /// parameterless extra button, 2 Delete. Example: Nullable true, NullableButtonVisible
        /// true, ReadOnly false shows all three; setting ReadOnly true hides every button.
        /// </summary>
        private void RefreshActions()
        {
            lookUpEdit.Properties.AllowNullInput = _Nullable ? DefaultBoolean.True : DefaultBoolean.False;
            lookUpEdit.Properties.Buttons[2].Visible = _NullableButtonVisible && _Nullable && !ReadOnly;
            lookUpEdit.Properties.Buttons[1].Visible = ExtraButtonEnabled && !ReadOnly;
            lookUpEdit.Properties.Buttons[0].Visible = !ReadOnly;
        }

        protected override void EditInitBeforeLoadData()
        {
            base.EditInitBeforeLoadData();

            // The lookup's display text is produced by LookUpEditDisplayText rather than taken
            // directly from DisplayMember.
            lookUpEdit.Properties.CustomDisplayText += LookUpEditDisplayText;

            // The source rows must have an Id column; EditValue holds that Id, not the row.
            lookUpEdit.Properties.ValueMember = "Id";

            if (DataReferenceLookupGrid.GridLayout != null)
            {
                var firstField = DataReferenceLookupGrid.GridLayout.Fields.FirstOrDefault();
                if (firstField != null)
                {
                    // The first layout field becomes the text shown in the edit box.
                    lookUpEdit.Properties.DisplayMember = firstField.FieldName;
                }

                foreach (GridField field in DataReferenceLookupGrid.GridLayout.Fields)
                {
                    var newColumn = lookUpEdit.Properties.Columns.CreateColumn();
                    newColumn.FieldName = field.FieldName;
                    newColumn.Caption = field.Caption;
                    newColumn.Width = field.Width;
                    newColumn.SortOrder = DevExpressHelper.ConvertSortToDevExpress(field.SortOrder);
                    lookUpEdit.Properties.Columns.Add(newColumn);
                }
            }

            lookUpEdit.Properties.NullText = GetNullText();

            if (DataReferenceLookupGrid.PopupWidth != null)
            {
                lookUpEdit.Properties.PopupWidth = DataReferenceLookupGrid.PopupWidth.Value;
            }
            // Example: PopupWidth 400 and PopupHeight 300 give a 400x300 popup with a 200x150
            // minimum; with only the width set, just PopupWidth is applied.
            if (DataReferenceLookupGrid.PopupWidth != null &&
                DataReferenceLookupGrid.PopupHeight != null)
            {
                lookUpEdit.Properties.PopupFormSize =
                    new Size(DataReferenceLookupGrid.PopupWidth.Value, DataReferenceLookupGrid.PopupHeight.Value);
            }
            if (DataReferenceLookupGrid.PopupWidth != null &&
                DataReferenceLookupGrid.PopupHeight != null)
            {
                lookUpEdit.Properties.PopupFormMinSize = new Size(
                    DataReferenceLookupGrid.PopupWidth.Value / 2,
                    DataReferenceLookupGrid.PopupHeight.Value / 2);
            }
            lookUpEdit.Properties.DropDownRows =
                DataReferenceLookupGrid.PopupRowsCount ?? cDefaultPopupRowsCount;
        }

        #region BeforeMakeSelectionChange

        public event Action<object, CloseUpEventArgs> BeforeMakeSelectionChange;

        private void OnBeforeMakeSelectionChange(CloseUpEventArgs ea)
        {
            Action<object, CloseUpEventArgs> handler = BeforeMakeSelectionChange;
            if (handler != null) handler(this, ea);
        }

        #endregion

        public IDataRecordSource GetRecord(NamedParams parameters)
        {
            // SingleOrDefault returns null when nothing matches and throws when several records
            // match.
            return DataTableSource.FindRecords(parameters).SingleOrDefault();
        }

        /// <summary>
        /// Raises BeforeMakeSelectionChange with synthetic args for the value and returns whatever
        /// AcceptValue the subscribers leave.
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
            // Plus buttons are ignored; none of the three buttons created here is of that kind.
            if (e.Button.Kind == ButtonPredefines.Plus) return;

            // Clearing needs both Nullable and subscriber approval of a null value.
            if (e.Button.Kind == ButtonPredefines.Delete && Nullable)
            {
                if (DoIt(null))
                {
                    EditValue = null;
                }
            }
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                var handler = ExtraButtonPressed;
                // The extra button passes the current EditValue to handlers under the "Id" key.
                if (handler != null) handler(this, new NamedParamsEventArgs { Params = { { "Id", EditValue } } });
            }
        }

        #endregion

        private void LookUpEditDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            bool isNonexistent;
            string name = GetDisplayTextNameForId(e.Value, out isNonexistent);

            // Null values keep the editor's NullText; other values get the name resolved for that
            // Id.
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
            var source = DataTable;
            // Filtering runs only when the source exists and has rows; otherwise DataTable is
            // bound unchanged.
            if (DataTableSource != null && DataTableSource.Count > 0 &&
                DataTableSource != null && DataTableSource.Count > 0)
            {
                var dataTableSource = new FilterLookupDataSourceEventArgs(DataTableSource);
                DoFilterLookupDataSource(dataTableSource);
                // A handler may swap in another source; if its ImplObject is not a DataTable, the
                // `as` cast binds null.
                source = dataTableSource.DataTableSource.ImplObject as DataTable;
            }
            lookUpEdit.Properties.DataSource = source;
        }

        #region EditValue

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                // Loads lookup rows first so the new value has a row to display.
                LoadData(false);

                base.EditValue = value;
            }
        }

        protected override void DoEditValueChanged()
        {
            base.DoEditValueChanged();

            var editValue = EditValue;
            // DBNull becomes null so the inner editor treats it as empty and shows NullText.
            if (editValue is DBNull)
            {
                editValue = null;
            }

            lookUpEdit.EditValue = editValue;
        }

        #endregion

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, lookUpEdit);
        }

        #region AutoInit

        private bool _AutoInit = true;
        /// <summary>
        /// Возможность автоматической инициализации
        /// </summary>
        [System.ComponentModel.Category("Icarus")]
        [System.ComponentModel.DefaultValue(true)]
        public bool AutoInit
        {
            get { return _AutoInit; }
            set { _AutoInit = value; }
        }

        /// <summary>
        /// The base class consults this to decide whether to initialize automatically.
        /// </summary>
        protected override bool IsAutoInitEnabled
        {
            get { return AutoInit; }
        }

        #endregion

        #region ISupportInitialize

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            // Forwards to the inherited BeginInit/EndInit so designer initialization batches
            // through the base editor.
            BeginInit();
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            EndInit();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the inner editor and its three buttons in the fixed order RefreshActions relies
        /// on, with DPI scaling and a 450-pixel default width.
        /// </summary>
        private void InitializeComponent()
        {
            lookUpEdit = new LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit.Properties).BeginInit();
            SuspendLayout();
            lookUpEdit.Location = new Point(0, 0);
            lookUpEdit.Name = "lookUpEdit";
            lookUpEdit.Properties.AllowNullInput = DefaultBoolean.True;
            lookUpEdit.Properties.BorderStyle = BorderStyles.Simple;
            lookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(),
                new EditorButton(ButtonPredefines.Delete)
            });
            lookUpEdit.Properties.ButtonClick += LookUpEditButtonClick;
            lookUpEdit.Size = new Size(450, 20);
            lookUpEdit.TabIndex = 0;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(lookUpEdit);
            Name = "FieldEditReferenceLookupComboEx";
            Size = new Size(450, 55);
            ((System.ComponentModel.ISupportInitialize)lookUpEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }

    #region CloseUpEventArgs extended (NewDataRecord with OriginalDataRecord)

    public class CloseUpEventArgsExtended : CloseUpEventArgs
    {
        /// <summary>
        /// Copies Value, AcceptValue and CloseMode from the given args and adds the records before
        /// and after the selection.
        /// </summary>
        public CloseUpEventArgsExtended(
            CloseUpEventArgs ea,
            IDataRecordSource originalDataRecord,
            IDataRecordSource newDataRecord)
            : base(ea.Value, ea.AcceptValue, ea.CloseMode)
        {
            OriginalDataRecord = originalDataRecord;
            NewDataRecord = newDataRecord;
        }

        public IDataRecordSource OriginalDataRecord { get; protected set; }

        public IDataRecordSource NewDataRecord { get; protected set; }
    }

    #endregion

    #region GetNotInListValueEventArgs extended (DataRecord)

    public class GetNotInListValueEventArgsExtended : GetNotInListValueEventArgs
    {
        /// <summary>
        /// Copies FieldName and RecordIndex from the given args and attaches the matching record.
        /// </summary>
        public GetNotInListValueEventArgsExtended(
            GetNotInListValueEventArgs ea,
            IDataRecordSource dataRecord)
            : base(ea.FieldName, ea.RecordIndex)
        {
            DataRecord = dataRecord;
        }

        public IDataRecordSource DataRecord { get; protected set; }
    }

    #endregion

    #region Filter Data

    /// <summary>
    /// Handlers may assign DataTableSource; AfterLoadData reads the property back and binds
    /// whatever it then holds.
    /// </summary>
    public class FilterLookupDataSourceEventArgs : EventArgs
    {
        public FilterLookupDataSourceEventArgs(IDataTableSource dataTableSource)
        {
            DataTableSource = dataTableSource;
        }

        public IDataTableSource DataTableSource { get; set; }
    }

    #endregion
}
