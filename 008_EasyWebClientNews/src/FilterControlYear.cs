/*
 * Supplies a year filter for a DevExpress bar editor. When initialization ends, the designer-built
 * combo box item is registered with the bar editor's manager, filled with ten years, and its
 * events are hooked. Typed input is normalized while it changes, and the clear button resets the
 * value to DBNull. Each accepted change goes through DoValueChanged, which raises ValueChanged and
 * passes FieldName and the value to the connected IFilteredView. An attached state storage
 * container loads and saves the value as a database integer under StateStoragePath and FieldName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zenrilin.Windows.Forms;
using Tortadex.CentaurClient;
using Tortadex.Application;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using System.Windows.Forms;

namespace EasyWeb.Client.News
{
    /// <summary>
    /// Component for choosing of news year.
    /// </summary>
    public class FilterControlYear : RefsComponent, ISupportInitialize, IFilterControl, Tortadex.Application.StateStorage.IStateStorageItem
    {

        /// <summary>
        /// Selector editor
        /// </summary>
        private RepositoryItemComboBox _ComboBoxEdit = null;

        /// <summary>
        /// Editor for editing of link.
        /// </summary>
        private BarEditItem _Editor;
        /// <summary>
        /// Editor for editing of link.
        /// </summary>
        [Category("Filter Control")]
        public BarEditItem Editor
        {
            get { return _Editor; }
            set { _Editor = value; }
        }

        /// <summary>
        /// Backs CanClear; it is read both when the button's visibility is set and in
        /// ComboBoxEdit_ButtonClick.
        /// </summary>
        private bool _CanClear = true;
        /// <summary>
        /// Determines if clear button is visible
        /// </summary>
        [Category("Filter Control")]
        [DefaultValue(true)]
        public bool CanClear
        {
            get { return _CanClear; }
            set
            {
                _CanClear = value;
                // InitializeComponent adds a Combo button and then a Delete button; the setter
                // toggles Buttons[1], the second of those, on the designer item directly.
                repositoryItemComboBox.Buttons[1].Visible = _CanClear;
            }
        }

        /// <summary>
        /// Laods years items to comboBox.
        /// </summary>
        private void LoadData()
        {
            // Does nothing until EditorInit has assigned _ComboBoxEdit, so calling Reload before
            // then leaves the list empty.
            if (_ComboBoxEdit != null)
            {
                _ComboBoxEdit.Items.Clear();
                // With current year Y the loop adds Y+5, Y+4 and so on down to Y-4, ten entries
                // with the newest first; the Clear above keeps repeated calls from stacking
                // duplicates.
                int wIncYear = DateTime.Now.Year + 5;
                for (int wYearNo = 0; wYearNo < 10; wYearNo++)
                {
                    _ComboBoxEdit.Items.Add(wIncYear);
                    wIncYear--;
                }
            }
        }

        /// <summary>
        /// Initializes editor.
        /// </summary>
        private void EditorInit()
        {
            // Skipped in design mode and when no bar editor is assigned; _ComboBoxEdit then stays
            // null and LoadData leaves the list alone.
            if (this.ComponentInDesignMode())
                return;
            if (_Editor == null)
                return;

            _ComboBoxEdit = repositoryItemComboBox;
            // Registers the designer-built item with the bar manager and makes it the bar editor's
            // in-place editor; LoadData then fills this same instance.
            _Editor.Manager.RepositoryItems.Add(_ComboBoxEdit);
            _Editor.Edit = _ComboBoxEdit;

            LoadData();

            if (_ComboBoxEdit != null)
            {
                // Handlers are subscribed only here, once per EditorInit call, so running it again
                // would subscribe them a second time.
                _Editor.EditValueChanged += new EventHandler(Editor_EditValueChanged);
                _ComboBoxEdit.ButtonClick += new ButtonPressedEventHandler(ComboBoxEdit_ButtonClick);
                _ComboBoxEdit.EditValueChanging += new ChangingEventHandler(ComboBoxEdit_EditValueChanging);
            }
        }

        private void Editor_EditValueChanged(object sender, EventArgs e)
        {
            // Forwards each EditValue change of the bar editor to DoValueChanged.
            DoValueChanged();
        }

        private void ComboBoxEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Blank or whitespace input becomes DBNull, the same "no year" value that Value
            // returns.
            if (e.NewValue.ToString().Trim() == string.Empty)
            {
                e.NewValue = DBNull.Value;
                return;
            }

            try
            {
                // check if value is ok
                int wCheckValue = int.Parse(e.NewValue.ToString());
                // Example: "2019" is stored as the int 2019, "0" or "-3" becomes the current year,
                // and "abc" makes int.Parse throw, so the catch restores the previous value.
                if (wCheckValue <= 0)
                    wCheckValue = DateTime.Now.Year;

                e.NewValue = wCheckValue;
            }
            catch { e.NewValue = e.OldValue; }
        }

        private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the predefined Delete button clears, and only while CanClear is true; the clear
            // goes through the Value setter so listeners and the filtered view are notified.
            if (_CanClear && e.Button.Kind == ButtonPredefines.Delete)
                this.Value = DBNull.Value;
        }

        #region ISupportInitialize Members

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            // Editor setup waits for EndInit so that the designer has already assigned Editor;
            // BeginInit has nothing to prepare.
            EditorInit();
        }

        #endregion

        #region IFilterControl Members

        /// <summary>
        /// Used as the key passed to FilteredView.FilterSetItem and as the entry name in state
        /// storage.
        /// </summary>
        private string _FieldName = string.Empty;
        /// <summary>
        /// Name of field by which data will bee filtered.
        /// </summary>
        [Category("Filter Control")]
        [DefaultValue("")]
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        private IFilteredView _FilteredView = null;
        /// <summary>
        /// Connects filter control to application managers (navigator, view managers..)
        /// </summary>
        [Category("Filter Control")]
        [DefaultValue(null)]
        public IFilteredView FilteredView
        {
            get { return _FilteredView; }
            set { _FilteredView = value; }
        }

        /// <summary>
        /// Value of filter control.
        /// </summary>
        [Category("Filter Control")]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public object Value
        {
            get
            {
                // Returns DBNull both when no editor is attached and when the editor holds null,
                // so consumers see one "no filter" value.
                if (_Editor != null)
                {
                    if (_Editor.EditValue == null)
                        return DBNull.Value;
                    else
                        return _Editor.EditValue;
                }
                return DBNull.Value;
            }
            set
            {
                if (_Editor != null)
                {
                    // Changes are applied only when the new value differs from EditValue; the
                    // assignment sits inside the update brackets, and DoValueChanged runs after
                    // EndUpdate.
                    if (value != _Editor.EditValue)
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
                        DoValueChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Initializes filter control.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Reload filter control data.
        /// </summary>
        public void Reload()
        {
            // Rebuilds the ten-year list around the current date.
            LoadData();
        }

        /// <summary>
        /// Occurrs when value of filtered data has been changed.
        /// </summary>
        [Category("Filter Control")]
        public event FilterControlValueChangedHandler ValueChanged;

        /// <summary>
        /// Retrigger event ValueChanged.
        /// </summary>
        protected virtual void DoValueChanged()
        {
            // Event subscribers are notified first, then the filtered view receives FieldName with
            // the current Value, which is DBNull when cleared.
            if (ValueChanged != null)
                ValueChanged(this);

            if (_FilteredView != null)
                _FilteredView.FilterSetItem(_FieldName, this.Value);
        }

        #endregion

        #region IStateStorageItem Members

        /// <summary>
        /// Default path passed to ReadDbInt and WriteDbInt; FieldName names the entry within it.
        /// </summary>
        private string _StateStoragePath = "filter_default";
        /// <summary>
        /// Path to popup menu state storage.
        /// </summary>
        [Category("State storage")]
        [DefaultValue("filter_default")]
        public string StateStoragePath
        {
            get { return _StateStoragePath; }
            set { _StateStoragePath = value; }
        }

        private IStateStorageContainer _StateStorageContainer = null;
        /// <summary>
        /// Ordering state storage container.
        /// </summary>
        [Category("State storage")]
        [DefaultValue(null)]
        public IStateStorageContainer StateStorageContainer
        {
            get { return _StateStorageContainer; }
            set
            {
                // Unsubscribes from the previous container before switching, so only the current
                // one drives reads and writes. Removing with a new delegate works because
                // delegates compare equal by target and method.
                if (_StateStorageContainer != null)
                {
                    _StateStorageContainer.OnStateRead -= new OnStateReadHandler(_StateStorageContainer_OnStateRead);
                    _StateStorageContainer.OnStateWrite -= new OnStateWriteHandler(_StateStorageContainer_OnStateWrite);
                }

                _StateStorageContainer = value;

                if (_StateStorageContainer != null)
                {
                    _StateStorageContainer.OnStateRead += new OnStateReadHandler(_StateStorageContainer_OnStateRead);
                    _StateStorageContainer.OnStateWrite += new OnStateWriteHandler(_StateStorageContainer_OnStateWrite);
                }
            }
        }

        /// <summary>
        /// Reads component configuration.
        /// </summary>
        /// <param name="aStateStorage"></param>
        public void StateRead(Tortadex.Application.StateStorage.IStateReadWrite aStateStorage)
        {
            // The current Value is passed as the default, so a missing entry keeps the filter as
            // it is. The result goes through the Value setter, which notifies only on a change.
            this.Value = aStateStorage.ReadDbInt(StateStoragePath, FieldName, this.Value);
        }

        /// <summary>
        /// Writes component configuration.
        /// </summary>
        /// <param name="aStateStorage"></param>
        public void StateWrite(Tortadex.Application.StateStorage.IStateReadWrite aStateStorage)
        {
            // Stores the current Value as a database integer, DBNull when no year is chosen.
            aStateStorage.WriteDbInt(StateStoragePath, FieldName, this.Value);
        }

        private void _StateStorageContainer_OnStateRead(StateReadWriteEventArgs e)
        {
            this.StateRead(e.StateReadWrite);
        }

        private void _StateStorageContainer_OnStateWrite(StateReadWriteEventArgs e)
        {
            this.StateWrite(e.StateReadWrite);
        }

        #endregion

        #region -- Designer generated code ---------------------------------
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox;

        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Designer
        public FilterControlYear(System.ComponentModel.IContainer container)
        {
            //Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
        }

        public FilterControlYear()
        {
            InitializeComponent();
        }

        //NOTE: The following procedure is required by the Designer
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
            // 
            // repositoryItemComboBox
            // 
            this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemComboBox.DropDownRows = 10;
            this.repositoryItemComboBox.Name = "repositoryItemComboBox";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();

        }
        #endregion

    }

}
