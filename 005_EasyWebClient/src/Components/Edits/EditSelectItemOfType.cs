/*
 * A drop-down selector that lets the user pick one item, identified by a Guid, from a list that
 * the csGetItems service returns for the current ItemType. Each load replaces the rows of
 * tableItems, which feeds the grid inside the popup. Picking a row by double-click or Enter stores
 * its Id in SelectedValue. That setter reloads the list, shows the row's Name, a "not selected"
 * string or an "unknown" string, and raises SelectedValueChanged. Popup size and grid layout are
 * restored on Load and saved on every close-up, and the selection round-trips through
 * ItemComplexData as a string under PropertyPath.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Tortadex.Application;
using Tortadex.Application.StateStorage;
using Centaur.Client;
using Tortadex.CentaurClient;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using DevExpress.Utils.Win;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using EasyWeb.Client;
using EasyWeb.Interfaces;
using DevExpress.XtraEditors.Repository;

namespace EasyWeb.Client.Components.Edits
{
    public partial class EditSelectItemOfType : RefsUserControl, IItemComplexDataMember 
    {
        /// <summary>
        /// Null means nothing is selected; Guid.Empty is never stored, because the setter maps it
        /// to null.
        /// </summary>
        private Guid? _SelectedValue;
        /// <summary>
        /// Sent as the InterfaceType request parameter on every load, so set it before the control
        /// loads or before SelectedValue is assigned.
        /// </summary>
        private string _ItemType = string.Empty;
        /// <summary>
        /// Backs CanSelectNothing, and also decides whether Backspace and Delete clear the
        /// selection in the grid.
        /// </summary>
        private bool _CanSelectNothing = true;
		
        public EditSelectItemOfType()
        {
            InitializeComponent();
        }

        [Category("EasyWeb")]
        public string ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        
        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
            SelectByActiveRow();
        }

        /// <summary>
        /// The Id is cast out of the row before the setter runs, and that order matters because the
        /// setter reloads tableItems. A negative handle, as with an empty list, clears the
        /// selection instead of keeping the old one.
        /// </summary>
        private void SelectByActiveRow()
        {
            int position = gridViewMain.FocusedRowHandle;
            if (position >= 0)
            {
                DataRow row = gridViewMain.GetDataRow(position);
                SelectedValue = (Guid)row["Id"];
            }
            else
            {
                SelectedValue = null;
            }
            popupEdit.ClosePopup();
        }

        private void SelectNull()
        {
            SelectedValue = null;
            popupEdit.ClosePopup();
        }

        /// <summary>
        /// The design-mode guard keeps the designer from calling the service.
        /// </summary>
        void UseData()
        {
            if (!TortadexApplication.DesignMode)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Sets the filter, runs the request and copies each returned row into tableItems, leaving
        /// Path empty. BeginLoadData and EndLoadData wrap the bulk fill. AcceptChanges sits in
        /// finally, so rows added before a failure are still marked unchanged. Focus then moves to
        /// the selected row.
        /// </summary>
        private void LoadData()
        {
            csGetItems.Params["InterfaceType"] = this.ItemType;
            csGetItems.ExecuteRequest();
            tableItems.BeginLoadData();
            try
            {
                // Clearing first makes every load a full replacement rather than an append.
                tableItems.Rows.Clear();
                foreach (DataRow dr in ((DataSet)csGetItems.Response.Params["Data"]).Tables[0].Rows)
                {
                    DataRow newRow = tableItems.NewRow();
                    newRow["Id"] = (Guid)dr["Id"];
                    newRow["Name"] = Convert.ToString(dr["Name"]);
                    newRow["Path"] = string.Empty;
                    newRow["Modified"] = dr["Modified"];
                    newRow["Created"] = dr["Created"];
                    tableItems.Rows.Add(newRow);
                }
            }
            finally
            {
                tableItems.AcceptChanges();
                tableItems.EndLoadData();
            }

            FocusToValue();
        }

        /// <summary>
        /// Loading and layout restore run inside BeginDataUpdate/EndDataUpdate so the grid updates
        /// once. The popup handlers are attached here rather than in the designer, so they exist
        /// only at runtime.
        /// </summary>
        private void sel_Select_Load(object sender, EventArgs e)
        {
            if (!TortadexApplication.DesignMode)
            {
                this.gridViewMain.BeginDataUpdate();
                try
                {
                    UseData();
                    this.popupEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.popupEdit_CloseUp);
                    this.popupEdit.Popup += new EventHandler(this.popupEdit_Popup);

                    //----  nahodnout velikost okna a layout
                    if (!TortadexApplication.DesignMode)
                    {
                        IStateReadWrite rw = new StateSubTreeReadWrite(this, null);
                        // A stored width of 0 means none was saved, so the width is computed from
                        // the grid columns. The height falls back to the designer's PopupFormSize
                        // height. Example: stored width 400 with no stored height gives a 400 by
                        // designer-height popup.
                        int width = rw.ReadInt("popup_size", "width", 0);
                        int height = rw.ReadInt("popup_size", "height", this.popupEdit.Properties.PopupFormSize.Height);
                        if (width == 0)
                        {
                            width = DevExpressHelper.CalculatePopupWidth(gridViewMain.Columns);
                        }
                        this.popupEdit.Properties.PopupFormSize = new Size(width, height);
                        this.tableViewLayoutStateManager.LayoutRead(rw);
                    }
                }
                finally
                {
                    this.gridViewMain.EndDataUpdate();
                }
            }    
        }
                
        private void popupEdit_Popup(object sender, EventArgs e)
        {
            FocusToValue();
        }

        private void buttonSelectNull_Click(object sender, EventArgs e)
        {
            SelectNull();
        }

        [Description("Raised when the SelectedId changes")]
        public event EventHandler SelectedValueChanged;

        protected virtual void DoValueChanged(EventArgs e)
        {
            if (SelectedValueChanged != null)
            {
                SelectedValueChanged(this, e);
            }
        }

        [Category("EasyWeb"), Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get
            {
                return _SelectedValue;
            }
            // Any value that cannot be unboxed to Guid becomes null through the catch. A Guid
            // written as a string, for example, is not parsed here, which is why
            // LoadFromComplexData parses it first.
            set
            {
                UseData();
                Guid? NewGuid;
                try
                {
                    NewGuid = (Guid)value;
                }
                catch
                {
                    NewGuid = null;
                }
                if ((NewGuid == null) || (NewGuid.Value == Guid.Empty))
                {
                    NewGuid = null;
                }
                // Only a real change updates the text and raises events, though the list was
                // already reloaded above. Example: with nothing selected, assigning Guid.Empty
                // yields null, finds no change and raises nothing.
                if (_SelectedValue != NewGuid)
                {
                    _SelectedValue = NewGuid;
                    if (!_SelectedValue.HasValue)
                    {
                        // The LocalizableString object itself becomes the edit value, and
                        // SelectedDisplay later converts it with Convert.ToString. Changing
                        // EditValue runs popupEdit_EditValueChanged, so MemberDataChanged fires
                        // before SelectedValueChanged.
                        popupEdit.EditValue = Lang_NotSelected;
                    }
                    else
                    {
                        bool found;
                        string DisplayText = GetRowDisplayNameForId(_SelectedValue, out found);
                        if (found)
                        {
                            popupEdit.EditValue = DisplayText;
                        }
                        else
                        {
                            // The Guid is kept even when it is missing from the loaded list, for
                            // instance when it belongs to another ItemType; only the text shows
                            // Unknown.
                            popupEdit.EditValue = Lang_Unknown;
                        }
                    }
                    DoValueChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// A typed view of the same field; its setter goes through SelectedValue, so the same null
        /// and Guid.Empty rules apply.
        /// </summary>
        [Category("EasyWeb"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid? SelectedGuid
        {
            get
            {
                return _SelectedValue;
            }
            set
            {
                this.SelectedValue = value;
            }
        }

        /// <summary>
        /// May return the not-selected or unknown text instead of an item name.
        /// </summary>
        [Browsable(false)]
        public string SelectedDisplay
        {
            get
            {
                return Convert.ToString(popupEdit.EditValue);
            }
        }
        
        [Category("EasyWeb")]
        public event MemberDataChangedHandler MemberDataChanged;

        protected void DoMemberDataChanged()
        {
            if (MemberDataChanged != null)
                MemberDataChanged(this);
        }
 
        [Category("EasyWeb"), DefaultValue(true)]
        public bool CanSelectNothing
        {
            get
            {
                return _CanSelectNothing;
            }
            // The panel is shown or hidden only when the control has no Site, which leaves the
            // designer view unchanged. The panel also holds the refresh button, so hiding it hides
            // refresh too.
            set
            {
                _CanSelectNothing = value;
                if (this.Site == null)
                {
                    this.panelCanSelectNothing.Visible = _CanSelectNothing;
                }
            }
        }

        /// <summary>
        /// Linear scan where the first matching Id wins; a null Guid returns an empty string with
        /// aFound false.
        /// </summary>
        private string GetRowDisplayNameForId(Guid? aSelectedGuid, out bool aFound)
        {
            string Result = string.Empty;
            aFound = false;
            if (aSelectedGuid.HasValue)
            {
                foreach (DataRow row in tableItems.Rows)
                {
                    Guid RowValue = (Guid)row["Id"];
                    if (RowValue == aSelectedGuid.Value)
                    {
                        Result = row["Name"].ToString();
                        aFound = true;
                        break;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Used by the refresh button and Ctrl+R. The selected value survives the reload, and
        /// LoadData focuses it again.
        /// </summary>
        private void DataReload()
        {
            this.gridViewMain.BeginDataUpdate();
            try
            {
                this.LoadData();
            }
            finally
            {
                this.gridViewMain.EndDataUpdate();
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            DataReload();
        }

        private void gridViewMain_KeyDown(object sender, KeyEventArgs e)
        {
            // After Enter selects, the same key still goes through the checks below.
            if (e.KeyCode == Keys.Return)
            {
                this.SelectByActiveRow();
            }
            // Backspace and Delete clear the selection, whatever row is focused, only when
            // CanSelectNothing is true.
            if (_CanSelectNothing && ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete)))
            {
                this.SelectNull();
            }
            switch (HotKeyUtils.GetHotKey(e))
            {
                case HotKey.CtrlR:
                    this.DataReload();
                    break;
                case HotKey.CtrlF10:
                    this.tableViewLayoutStateManager.LayoutReset();
                    break;
            }
        }

        /// <summary>
        /// Runs only at runtime and only when a popup window exists. The size is taken from the
        /// window and written with the grid layout under the same state subtree that Load reads;
        /// Flush commits it.
        /// </summary>
        private void popupEdit_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (ComponentUtils.ComponentInRuntimeMode(this))
            {
                Control PopupControl = ((IPopupControl)sender).PopupWindow;
                if (PopupControl != null)
                {
                    Size PopupSize = DevExpressHelper.GetPopupSize(this.popupEdit, PopupControl.Size);
                    IStateReadWrite cs = new StateSubTreeReadWrite(this, null);
                    cs.Write("popup_size", "width", PopupSize.Width);
                    cs.Write("popup_size", "height", PopupSize.Height);
                    tableViewLayoutStateManager.LayoutWrite(cs);
                    cs.Flush();
                }
            }
        }

        /// <summary>
        /// First finds the table row with the selected Id, then scans the view's data rows to find
        /// that row's handle in the Name-sorted order. With no selection, focus goes to the first
        /// row.
        /// </summary>
        private void FocusToValue()
        {
            if (_SelectedValue.HasValue)
            {
                DataRow FocusedRow = null;
                foreach (DataRow r in tableItems.Rows)
                {
                    if ((Guid)r["Id"] == _SelectedValue.Value)
                    {
                        FocusedRow = r;
                        break;
                    }
                }
                if (FocusedRow != null)
                {
                    for (int i = 0; i < gridViewMain.DataRowCount; i++)
                    {
                        if (gridViewMain.GetDataRow(i) == FocusedRow)
                        {
                            gridViewMain.FocusedRowHandle = i;
                        }
                    }
                }
            }
            else
            {
                gridViewMain.MoveFirst();
            }
        }

        // ------------------------------------
        // IItemComplexDataMember
        // ------------------------------------

        [Category("EasyWeb Data")]
        public string PropertyPath
        {
            get
            {
                return _PropertyPath;
            }
            set
            {
                _PropertyPath = value;
            }
        }

        private string _PropertyPath = string.Empty;
        /// <summary>
        /// A null selection is written as an empty string, which LoadFromComplexData reads back as
        /// null.
        /// </summary>
        public void SaveToComplexData(ItemComplexData complexData)
        {
            if (_PropertyPath != string.Empty)
            {
                complexData.Properties[_PropertyPath] = Convert.ToString(this.SelectedValue);
            }
        }

        public void LoadFromComplexData(ItemComplexData complexData)
        {
            if (_PropertyPath != string.Empty)
            {
                string StringValue = complexData.Properties[_PropertyPath];
                // Whitespace-only counts as empty; anything else must be a valid Guid string, or
                // the Guid constructor throws.
                if (StringValue.Trim() != string.Empty)
                {
                    SelectedValue = new Guid(StringValue);
                }
                else
                {
                    SelectedValue = null;
                }
            }
        }

        public Boolean ComplexDataRecurseControls
        {
            get { return false; }
        }

        public void SetLangContext(string aLangContext)
        {
        }


        /// <summary>
        /// Every edit-value change, including those made by the SelectedValue setter, is passed on
        /// as MemberDataChanged.
        /// </summary>
        private void popupEdit_EditValueChanged(object sender, EventArgs e)
        {
            DoMemberDataChanged();
        }
    }
}
