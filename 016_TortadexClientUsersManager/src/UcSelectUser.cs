/*
 * A drop-down user picker: the text box shows the chosen user's name, and its popup holds a grid
 * bound to sharedData_Select, a user list filtered by UserClass and UserType. The chosen value
 * lives in FSelectedId as either an int ID taken from the ID column or DBNull. Setting SelectedId
 * loads the list, resolves the shown text through UpdateEditValue and raises SelectedIdChanged.
 * Double-click or Return on a grid row picks it, and the null button clears it. Load restores
 * popup size, focused column and grid layout from state storage, and CloseUp writes them back
 * under the same keys.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Tortadex.CentaurClient;
using System.Data;

using Zenrilin.Windows.Forms;
using Tortadex.Application;
using Tortadex.Application.StateStorage;


namespace Tortadex.Client.UsersManager
{
	public class UcSelectUser : RefsUserControl
	{
		public UcSelectUser()
		{
			InitializeComponent();
		}

		#region Value properties and methods

		[Description("Raised when the SelectedId changes")]
		public event EventHandler SelectedIdChanged;

		/// <summary>
		/// Raises SelectedIdChanged with this control as sender, and only when a handler is
		/// attached.
		/// </summary>
		protected virtual void DoValueChanged(EventArgs e)
		{
			if (SelectedIdChanged != null)
			{
				SelectedIdChanged(this, e);
			}
		}

		/// <summary>
		/// Starts as DBNull.Value, which UpdateEditValue shows as the not-selected text.
		/// </summary>
		private object FSelectedId = DBNull.Value;
		[Category("Popup Control"), Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedId
		{
			get { return FSelectedId; }
			// UseData runs first so the table is loaded before the new ID is looked up. The !=
			// compares object references: assigning DBNull.Value twice raises the event once, but
			// a newly boxed int takes the change path even when it holds the same ID.
			set { 
        UseData();
        if (FSelectedId != value)
        {
          FSelectedId = value;
          UpdateEditValue();
          DoValueChanged(EventArgs.Empty);
        }
			}
		}


		/// <summary>
		/// Resolves the editor text in one of three ways: DBNull gives Lang_NotSelected, an ID
		/// found in the table gives its USER_NAME and focuses that grid row, and anything else
		/// gives Lang_UnknownEntry, e.g. a non-int value or an ID that the current filter left out.
		/// </summary>
		private void UpdateEditValue()
		{
        if (FSelectedId is System.DBNull)
        {
          FSelectedId = System.DBNull.Value;
          popupEdit.EditValue = Lang_NotSelected;
        }
        else
        {
          bool vFound;
          string vRowDisplayName = GetRowDisplayNameForId(FSelectedId, out vFound);
          if (vFound)
          {
            popupEdit.EditValue = vRowDisplayName;
            FocusToSelectedId();
          }
          else
          {
            popupEdit.EditValue = Lang_UnknownEntry;
          }
        }
		}

    [Category("Popup Control"), Bindable(true)]
    [DefaultValue("main")]
    public string UserClass
    {
      get { return sharedData_Select.UserClass; }
      // The grid is detached while the list reloads and rebound in finally even if loading throws;
      // the text is then resolved again because the selected ID may not be in the new list.
      set
      {
        sharedData_Select.UserClass = value;
        gridControl.DataSource = null;
        try
        {
          sharedData_Select.DataControler.UseDataNow();
        }
        finally
        {
          gridControl.DataSource = sharedData_Select;
        }
        UpdateEditValue();
      }
    }

    [Category("Popup Control"), Bindable(true)]
    [DefaultValue(Centaur.UID_UserType.Active)]
    public Centaur.UID_UserType UserType
    {
      get { return sharedData_Select.UserType; }
      // Same detach, load, rebind and resolve sequence as UserClass.
      set
      {
        sharedData_Select.UserType = value;

        gridControl.DataSource = null;
        try
        {
          sharedData_Select.DataControler.UseDataNow();
        }
        finally
        {
          gridControl.DataSource = sharedData_Select;
        }
        UpdateEditValue();
      }
    }


		#endregion

		#region Value Properties

		/// <summary>
		/// Returns the editor text, which is a user name or one of the two localized strings, never
		/// the ID.
		/// </summary>
		[Browsable(false)]
    public object SelectedDisplay
		{
			get { return popupEdit.EditValue; }
		}

    private bool _CanSelectNothing = true;
    /// <summary>
    /// Should the control keep the possibility of SelectNull to set null id value?
    /// </summary>
    [Category("Popup Control"), DefaultValue(true)]
    public bool CanSelectNothing
    {
      get { return _CanSelectNothing; }
      // The button is shown or hidden only when the control is not sited, so in the designer it
      // keeps its state; the flag also gates clearing by Delete and Backspace.
      set
      {
        _CanSelectNothing = value;
        if (this.Site == null)
        {//not in desginer
          btnSelectNull.Visibility = _CanSelectNothing ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
      }
    }


		/// <summary>
		/// Linear scan of the loaded rows; only an int ID is searched, any other value returns an
		/// empty string with aFound false. With ID 7 present, returns that row's USER_NAME and sets
		/// aFound.
		/// </summary>
		private string GetRowDisplayNameForId(object aSelectedId, out bool aFound)
		{
      string result = string.Empty;
			aFound = false;
			if (aSelectedId is int)
			{
        foreach (System.Data.DataRow vRow in sharedData_Select.Table.Rows)
        {
					if ((int)vRow["ID"] == (int)aSelectedId)
					{
            result = vRow["USER_NAME"].ToString();
            aFound = true;
						break;
					}
				}
			}
			return result;
		}
		#endregion

		#region	Events

		private void gridControl_DoubleClick(object sender, EventArgs e)
		{
			SelectByActiveRow();
		}

		/// <summary>
		/// The CurrencyManager gives the row under the grid cursor; Position is -1 when the list is
		/// empty, and then the selection is cleared instead of read.
		/// </summary>
		private void SelectByActiveRow()
		{
      CurrencyManager vCurMan = (CurrencyManager)gridControl.BindingContext[gridControl.DataSource];
      if (vCurMan != null && vCurMan.Position >= 0)//setting null for empty lookup
      {
        SelectedId = ((System.Data.DataRowView)vCurMan.Current)["ID"];
      }
      else
      {
        SelectedId = DBNull.Value;
      }
			popupEdit.ClosePopup();
		}

		private void SelectNull()
		{
      SelectedId = DBNull.Value;
      popupEdit.ClosePopup();
		}

    /// <summary>
    /// Skipped in application design mode; otherwise the data controller loads the list now so the
    /// ID lookups see rows.
    /// </summary>
    private void UseData()
    {
      if (!TortadexApplication.DesignMode)
      {
        sharedData_Select.UserClass = UserClass;
        sharedData_Select.UserType = UserType;
        sharedData_Select.DataControler.UseDataNow();
      }
    }

    #region Event handlers

		/// <summary>
		/// Popup and CloseUp handlers are attached here, not in InitializeComponent, so they exist
		/// only outside design mode. Saved width and height default to the current sizes, and an
		/// empty saved column name leaves the focused column unchanged.
		/// </summary>
		private void sel_Select_Load(object sender, EventArgs e)
		{
			if (!TortadexApplication.DesignMode)
			{
        gridControl.DataSource = null;
        try
        {
          UseData();
          popupEdit.CloseUp += new CloseUpEventHandler(popupEdit_CloseUp);
          popupEdit.Popup += new EventHandler(popupEdit_Popup);

          if (ComponentUtils.ComponentInRuntimeMode(this))
          {
            IStateReadWrite sk = new StateSubTreeReadWrite(this);
            popupContainer.Width = sk.ReadInt("popup_size", "width", popupContainer.Width);
            popupContainer.Height = sk.ReadInt("popup_size", "height", popupContainer.Height);
            string activeColumn = sk.ReadString("grid", "active_column", "");
            if (activeColumn != string.Empty)
            {
              gridViewMain.FocusedColumn = gridViewMain.Columns[activeColumn];
            }
            tableViewLayoutStateManager.LayoutRead(sk);
          }
        }
        finally
        {
          gridControl.DataSource = sharedData_Select;
        }
			}
		}

		/// <summary>
		/// Each time the popup opens, the grid cursor moves back to the selected user's row.
		/// </summary>
		private void popupEdit_Popup(object sender, EventArgs e)
		{
			FocusToSelectedId();
		}

		/// <summary>
		/// ReloadDataNow fetches the list again, so the text is resolved afterwards in case the
		/// selected user was renamed or is gone.
		/// </summary>
		private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
      gridControl.DataSource = null;
      try
      {
        sharedData_Select.DataControler.ReloadDataNow();
      }
      finally
      {
        gridControl.DataSource = sharedData_Select;
      }
      UpdateEditValue();
		}

		private void btnSelectNull_ItemClick(object sender, ItemClickEventArgs e)
		{
			SelectNull();
		}

    #endregion

    #endregion

    #region Key events

    private void gridViewMain_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        SelectByActiveRow();
      }
      // Delete and Backspace clear the selection only when CanSelectNothing is true.
      if (_CanSelectNothing && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
      {
        SelectNull();
      }
    }

    #endregion

    #region Popup container manipulations

    /// <summary>
    /// Writes the keys that Load reads. If reading the focused column throws, an empty name is
    /// stored, which Load treats as no column.
    /// </summary>
    private void popupEdit_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
    {
      if (ComponentUtils.ComponentInRuntimeMode(this))
      {
        IStateReadWrite sk = new StateSubTreeReadWrite(this);
        sk.Write("popup_size", "width", popupContainer.Width);
        sk.Write("popup_size", "height", popupContainer.Height);
        try
        {
          sk.Write("grid", "active_column", gridViewMain.FocusedColumn.FieldName);
        }
        catch
        {
          sk.Write("grid", "active_column", "");
        }
        tableViewLayoutStateManager.LayoutWrite(sk);
        sk.Flush();
      }
    }



    /// <summary>
    /// Two passes are needed because the view is sorted by USER_NAME, so table order differs from
    /// row handle order: first the DataRow with the ID is found, then the handles 0 to
    /// DataRowCount-1 are searched for it. If the row is not in the view, focus stays where it was;
    /// a non-int selection moves to the first row.
    /// </summary>
    private void FocusToSelectedId()
    {
      if (FSelectedId is int)
      {
        DataRow vSelectedRow = null;
        foreach (DataRow vDataRow in sharedData_Select.Table.Rows)
        {
          if ((int)vDataRow["ID"] == (int)FSelectedId)
          {
            vSelectedRow = vDataRow;
            break;
          }
        }
        if (vSelectedRow != null)
        {
          for (int i = 0; i < gridViewMain.DataRowCount; i++)
          {
            if (gridViewMain.GetDataRow(i) == vSelectedRow)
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
		#endregion

    #region VIEW
		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

    #region GUI Init

    /// <summary>
    /// The popup container holds the grid and its toolbar and is the PopupControl of popupEdit. The
    /// grid is read-only, sorted ascending by USER_NAME and supports incremental search; Space
    /// closes the popup.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSelectUser));
      this.popupEdit = new DevExpress.XtraEditors.PopupContainerEdit();
      this.popupContainer = new DevExpress.XtraEditors.PopupContainerControl();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.sharedData_Select = new Tortadex.Client.UsersManager.SharedDataSelectUser();
      this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colUSER_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colLOGIN_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colBLOCKED = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Check = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.moduleIndex = new Tortadex.Client.UsersManager.ModuleIndex();
      this.tableViewLayoutStateManager = new Tortadex.CentaurClient.TableViewLayoutStateManager();
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager();
      this.toolBar = new DevExpress.XtraBars.Bar();
      this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
      this.btnSelectNull = new DevExpress.XtraBars.BarButtonItem();
      this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_NotSelected = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_UnknownEntry = new Zenrilin.Windows.Forms.LocalizableString();
      this.localizableStringsControl1 = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      ((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).BeginInit();
      this.popupContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Check)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableViewLayoutStateManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
      this.SuspendLayout();
      // 
      // popupEdit
      // 
      resources.ApplyResources(this.popupEdit, "popupEdit");
      this.popupEdit.Name = "popupEdit";
      this.popupEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.popupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEdit.Properties.Buttons"))))});
      this.popupEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.popupEdit.Properties.PopupControl = this.popupContainer;
      this.popupEdit.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // popupContainer
      // 
      this.popupContainer.Controls.Add(this.gridControl);
      this.popupContainer.Controls.Add(this.barDockControlLeft);
      this.popupContainer.Controls.Add(this.barDockControlRight);
      this.popupContainer.Controls.Add(this.barDockControlBottom);
      this.popupContainer.Controls.Add(this.barDockControlTop);
      resources.ApplyResources(this.popupContainer, "popupContainer");
      this.popupContainer.Name = "popupContainer";
      // 
      // gridControl
      // 
      this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
      this.gridControl.DataSource = this.sharedData_Select;
      resources.ApplyResources(this.gridControl, "gridControl");
      // 
      // gridControl.EmbeddedNavigator
      // 
      this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
      this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
      this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
      this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
      this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
      this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.gridControl.MainView = this.gridViewMain;
      this.gridControl.Name = "gridControl";
      this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.Check});
      this.gridControl.UseEmbeddedNavigator = true;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
      this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
      // 
      // gridViewMain
      // 
      this.gridViewMain.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButton.BackColor")));
      this.gridViewMain.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButton.BackColor2")));
      this.gridViewMain.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButton.BorderColor")));
      this.gridViewMain.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButton.ForeColor")));
      this.gridViewMain.Appearance.ColumnFilterButton.Options.UseBackColor = true;
      this.gridViewMain.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
      this.gridViewMain.Appearance.ColumnFilterButton.Options.UseForeColor = true;
      this.gridViewMain.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.BackColor")));
      this.gridViewMain.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.BackColor2")));
      this.gridViewMain.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.BorderColor")));
      this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
      this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
      this.gridViewMain.Appearance.DetailTip.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.DetailTip.BackColor")));
      this.gridViewMain.Appearance.DetailTip.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.DetailTip.ForeColor")));
      this.gridViewMain.Appearance.DetailTip.Options.UseBackColor = true;
      this.gridViewMain.Appearance.DetailTip.Options.UseForeColor = true;
      this.gridViewMain.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Empty.BackColor")));
      this.gridViewMain.Appearance.Empty.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Empty.ForeColor")));
      this.gridViewMain.Appearance.Empty.Options.UseBackColor = true;
      this.gridViewMain.Appearance.Empty.Options.UseForeColor = true;
      this.gridViewMain.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.EvenRow.BackColor")));
      this.gridViewMain.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.EvenRow.ForeColor")));
      this.gridViewMain.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMain.Appearance.EvenRow.GradientMode")));
      this.gridViewMain.Appearance.EvenRow.Options.UseBackColor = true;
      this.gridViewMain.Appearance.EvenRow.Options.UseForeColor = true;
      this.gridViewMain.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterCloseButton.BackColor")));
      this.gridViewMain.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterCloseButton.BorderColor")));
      this.gridViewMain.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterCloseButton.ForeColor")));
      this.gridViewMain.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMain.Appearance.FilterCloseButton.GradientMode")));
      this.gridViewMain.Appearance.FilterCloseButton.Options.UseBackColor = true;
      this.gridViewMain.Appearance.FilterCloseButton.Options.UseBorderColor = true;
      this.gridViewMain.Appearance.FilterCloseButton.Options.UseForeColor = true;
      this.gridViewMain.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterPanel.BackColor")));
      this.gridViewMain.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterPanel.ForeColor")));
      this.gridViewMain.Appearance.FilterPanel.Options.UseBackColor = true;
      this.gridViewMain.Appearance.FilterPanel.Options.UseForeColor = true;
      this.gridViewMain.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FixedLine.BackColor")));
      this.gridViewMain.Appearance.FixedLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FixedLine.ForeColor")));
      this.gridViewMain.Appearance.FixedLine.Options.UseBackColor = true;
      this.gridViewMain.Appearance.FixedLine.Options.UseForeColor = true;
      this.gridViewMain.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FocusedCell.BackColor")));
      this.gridViewMain.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FocusedCell.ForeColor")));
      this.gridViewMain.Appearance.FocusedCell.Options.UseBackColor = true;
      this.gridViewMain.Appearance.FocusedCell.Options.UseForeColor = true;
      this.gridViewMain.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FocusedRow.BackColor")));
      this.gridViewMain.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FocusedRow.ForeColor")));
      this.gridViewMain.Appearance.FocusedRow.Options.UseBackColor = true;
      this.gridViewMain.Appearance.FocusedRow.Options.UseForeColor = true;
      this.gridViewMain.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FooterPanel.BackColor")));
      this.gridViewMain.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FooterPanel.BorderColor")));
      this.gridViewMain.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FooterPanel.ForeColor")));
      this.gridViewMain.Appearance.FooterPanel.Options.UseBackColor = true;
      this.gridViewMain.Appearance.FooterPanel.Options.UseBorderColor = true;
      this.gridViewMain.Appearance.FooterPanel.Options.UseForeColor = true;
      this.gridViewMain.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupButton.BackColor")));
      this.gridViewMain.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupButton.BorderColor")));
      this.gridViewMain.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupButton.ForeColor")));
      this.gridViewMain.Appearance.GroupButton.Options.UseBackColor = true;
      this.gridViewMain.Appearance.GroupButton.Options.UseBorderColor = true;
      this.gridViewMain.Appearance.GroupButton.Options.UseForeColor = true;
      this.gridViewMain.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupFooter.BackColor")));
      this.gridViewMain.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupFooter.BorderColor")));
      this.gridViewMain.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupFooter.ForeColor")));
      this.gridViewMain.Appearance.GroupFooter.Options.UseBackColor = true;
      this.gridViewMain.Appearance.GroupFooter.Options.UseBorderColor = true;
      this.gridViewMain.Appearance.GroupFooter.Options.UseForeColor = true;
      this.gridViewMain.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupPanel.BackColor")));
      this.gridViewMain.Appearance.GroupPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupPanel.BackColor2")));
      this.gridViewMain.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupPanel.ForeColor")));
      this.gridViewMain.Appearance.GroupPanel.Options.UseBackColor = true;
      this.gridViewMain.Appearance.GroupPanel.Options.UseForeColor = true;
      this.gridViewMain.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupRow.BackColor")));
      this.gridViewMain.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupRow.ForeColor")));
      this.gridViewMain.Appearance.GroupRow.Options.UseBackColor = true;
      this.gridViewMain.Appearance.GroupRow.Options.UseForeColor = true;
      this.gridViewMain.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HeaderPanel.BackColor")));
      this.gridViewMain.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HeaderPanel.BorderColor")));
      this.gridViewMain.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HeaderPanel.ForeColor")));
      this.gridViewMain.Appearance.HeaderPanel.Options.UseBackColor = true;
      this.gridViewMain.Appearance.HeaderPanel.Options.UseBorderColor = true;
      this.gridViewMain.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.gridViewMain.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HideSelectionRow.BackColor")));
      this.gridViewMain.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HideSelectionRow.ForeColor")));
      this.gridViewMain.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.gridViewMain.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.gridViewMain.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HorzLine.BackColor")));
      this.gridViewMain.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HorzLine.ForeColor")));
      this.gridViewMain.Appearance.HorzLine.Options.UseBackColor = true;
      this.gridViewMain.Appearance.HorzLine.Options.UseForeColor = true;
      this.gridViewMain.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.OddRow.BackColor")));
      this.gridViewMain.Appearance.OddRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.OddRow.BackColor2")));
      this.gridViewMain.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.OddRow.ForeColor")));
      this.gridViewMain.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMain.Appearance.OddRow.GradientMode")));
      this.gridViewMain.Appearance.OddRow.Options.UseBackColor = true;
      this.gridViewMain.Appearance.OddRow.Options.UseForeColor = true;
      this.gridViewMain.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Preview.BackColor")));
      this.gridViewMain.Appearance.Preview.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Preview.BackColor2")));
      this.gridViewMain.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Preview.ForeColor")));
      this.gridViewMain.Appearance.Preview.Options.UseBackColor = true;
      this.gridViewMain.Appearance.Preview.Options.UseForeColor = true;
      this.gridViewMain.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Row.BackColor")));
      this.gridViewMain.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Row.ForeColor")));
      this.gridViewMain.Appearance.Row.Options.UseBackColor = true;
      this.gridViewMain.Appearance.Row.Options.UseForeColor = true;
      this.gridViewMain.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.RowSeparator.BackColor")));
      this.gridViewMain.Appearance.RowSeparator.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.RowSeparator.BackColor2")));
      this.gridViewMain.Appearance.RowSeparator.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.RowSeparator.ForeColor")));
      this.gridViewMain.Appearance.RowSeparator.Options.UseBackColor = true;
      this.gridViewMain.Appearance.RowSeparator.Options.UseForeColor = true;
      this.gridViewMain.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.SelectedRow.BackColor")));
      this.gridViewMain.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.SelectedRow.ForeColor")));
      this.gridViewMain.Appearance.SelectedRow.Options.UseBackColor = true;
      this.gridViewMain.Appearance.SelectedRow.Options.UseForeColor = true;
      this.gridViewMain.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.VertLine.BackColor")));
      this.gridViewMain.Appearance.VertLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.VertLine.ForeColor")));
      this.gridViewMain.Appearance.VertLine.Options.UseBackColor = true;
      this.gridViewMain.Appearance.VertLine.Options.UseForeColor = true;
      this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUSER_NAME,
            this.colLOGIN_NAME,
            this.colBLOCKED});
      this.gridViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridViewMain.GridControl = this.gridControl;
      this.gridViewMain.Name = "gridViewMain";
      this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
      this.gridViewMain.OptionsBehavior.Editable = false;
      this.gridViewMain.OptionsView.ColumnAutoWidth = false;
      this.gridViewMain.OptionsView.ShowGroupPanel = false;
      this.gridViewMain.PaintStyleName = "Flat";
      this.gridViewMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colUSER_NAME, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.gridViewMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewMain_KeyDown);
      // 
      // colUSER_NAME
      // 
      resources.ApplyResources(this.colUSER_NAME, "colUSER_NAME");
      this.colUSER_NAME.FieldName = "USER_NAME";
      this.colUSER_NAME.Name = "colUSER_NAME";
      // 
      // colLOGIN_NAME
      // 
      resources.ApplyResources(this.colLOGIN_NAME, "colLOGIN_NAME");
      this.colLOGIN_NAME.FieldName = "LOGIN_NAME";
      this.colLOGIN_NAME.Name = "colLOGIN_NAME";
      // 
      // colBLOCKED
      // 
      resources.ApplyResources(this.colBLOCKED, "colBLOCKED");
      this.colBLOCKED.FieldName = "BLOCKED";
      this.colBLOCKED.Name = "colBLOCKED";
      // 
      // Check
      // 
      resources.ApplyResources(this.Check, "Check");
      this.Check.Name = "Check";
      this.Check.ValueChecked = "1";
      this.Check.ValueUnchecked = "0";
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // tableViewLayoutStateManager
      // 
      this.tableViewLayoutStateManager.GridView = this.gridViewMain;
      // 
      // barManager
      // 
      this.barManager.AllowCustomization = false;
      this.barManager.AllowMoveBarOnToolbar = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.AllowShowToolbarsPopup = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
      this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this.popupContainer;
      this.barManager.HideBarsWhenMerging = false;
      this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRefresh,
            this.btnSelectNull});
      this.barManager.MaxItemId = 26;
      this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox});
      // 
      // toolBar
      // 
      this.toolBar.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("toolBar.BarAppearance.Normal.BackColor")));
      this.toolBar.BarAppearance.Normal.Options.UseBackColor = true;
      this.toolBar.BarName = "toolBar";
      this.toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.toolBar.DockCol = 0;
      this.toolBar.DockRow = 0;
      this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.toolBar.FloatLocation = new System.Drawing.Point(556, 220);
      this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectNull)});
      this.toolBar.OptionsBar.AllowQuickCustomization = false;
      this.toolBar.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(this.toolBar, "toolBar");
      // 
      // btnRefresh
      // 
      resources.ApplyResources(this.btnRefresh, "btnRefresh");
      this.btnRefresh.Id = 2;
      this.btnRefresh.ImageIndex = 0;
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Tag = "reload";
      this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
      // 
      // btnSelectNull
      // 
      resources.ApplyResources(this.btnSelectNull, "btnSelectNull");
      this.btnSelectNull.Id = 19;
      this.btnSelectNull.Name = "btnSelectNull";
      this.btnSelectNull.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.btnSelectNull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectNull_ItemClick);
      // 
      // repositoryItemComboBox
      // 
      this.repositoryItemComboBox.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemComboBox.Appearance.BorderColor")));
      this.repositoryItemComboBox.Appearance.Options.UseBorderColor = true;
      resources.ApplyResources(this.repositoryItemComboBox, "repositoryItemComboBox");
      this.repositoryItemComboBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox.Buttons"))))});
      this.repositoryItemComboBox.Name = "repositoryItemComboBox";
      this.repositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_NotSelected);
      this.localizable.Strings.Add(this.Lang_UnknownEntry);
      // 
      // Lang_NotSelected
      // 
      resources.ApplyResources(this.Lang_NotSelected, "Lang_NotSelected");
      // 
      // Lang_UnknownEntry
      // 
      resources.ApplyResources(this.Lang_UnknownEntry, "Lang_UnknownEntry");
      // 
      // UcSelectUser
      // 
      this.Controls.Add(this.popupContainer);
      this.Controls.Add(this.popupEdit);
      this.Name = "UcSelectUser";
      resources.ApplyResources(this, "$this");
      this.Load += new System.EventHandler(this.sel_Select_Load);
      ((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).EndInit();
      this.popupContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Check)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableViewLayoutStateManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
    #endregion

    #region GUI Elements
    /// <summary>
    /// Its EditValue holds display text only; the ID is kept in FSelectedId.
    /// </summary>
    private DevExpress.XtraEditors.PopupContainerEdit popupEdit;
		private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Check;
    private ModuleIndex moduleIndex;
    private DevExpress.XtraEditors.PopupContainerControl popupContainer;
    private TableViewLayoutStateManager tableViewLayoutStateManager;
    private DevExpress.XtraGrid.Columns.GridColumn colUSER_NAME;
    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private DevExpress.XtraBars.Bar toolBar;
    private DevExpress.XtraBars.BarButtonItem btnRefresh;
    private DevExpress.XtraBars.BarButtonItem btnSelectNull;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    /// <summary>
    /// Shared by the grid binding and by both ID lookups, which read its ID and USER_NAME columns.
    /// </summary>
    private SharedDataSelectUser sharedData_Select;
    private DevExpress.XtraGrid.Columns.GridColumn colLOGIN_NAME;
    private DevExpress.XtraGrid.Columns.GridColumn colBLOCKED;
    private LocalizableStringsControl localizable;
    private LocalizableString Lang_NotSelected;
    private LocalizableString Lang_UnknownEntry;
    #endregion

    private LocalizableStringsControl localizableStringsControl1;
  }
}
