/*
 * Binds a DevExpress grid view to one data class, adding edit, create, delete, reload, export,
 * layout and drag actions, with subclasses supplying the actual row data and query execution.
 * Textual action keys from bar item tags, popup items and alias names are mapped to public
 * parameterless methods. Those methods are found by reflection on the runtime type, and an
 * optional "<method>Enabled" method decides whether each one is available. The lifecycle has a
 * fixed order: properties are assigned, EndInit calls Init and InitializeAll, which subscribe to
 * the grid, storage, detail editor and host form. The host's Load event then optionally loads data
 * and builds the settings submenu, and Dispose calls FinalizeAll to write state and unsubscribe.
 * Loading runs inside a reload lock that starts closed, so no reload happens until LoadData has
 * run once or an EndFilterManipulation brings the lock to zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid        ;
using Tortadex.Application;
using Tortadex.Application.StateStorage;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Zenrilin.Utils;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq;
using Zenrilin.Windows.Forms.DevExpress;
using Centaur.Data;
using Tortadex.Application.DetailEditors;
using DetailEditorAction=Tortadex.Application.DetailEditors.DetailEditorAction;
using BarManager=DevExpress.XtraBars.BarManager;

namespace Tortadex.CentaurClient
{
   /// <summary>
   /// Subclasses own the data source: they fetch rows, map grid row handles to row objects, supply
   /// key parameters for editing, and react to focus changes and to item updates.
   /// </summary>
   public abstract class TableViewManagerBase : System.ComponentModel.Component, ISupportInitialize, IFilteredView
   {
      /// <summary>
      /// Looked up from TortadexApplication.DetailEditors by DataClass in InitializeAll. When it is
      /// null, the default edit, create and delete paths never open an editor, and only the Custom*
      /// events can act.
      /// </summary>
      private DetailEditorInfo _DetailEditorInfo;

      /// <summary>
      /// Runs for every grid focus change. It also runs once with Int32.MinValue as the previous
      /// handle when the last suppression level ends, which is how a whole data load reports a
      /// single focus change.
      /// </summary>
      protected abstract void ProcessEventFocusedRowChanged(int focusedRowHandle, int prevFocusedRowHandle);
      /// <summary>
      /// Performs the actual fetch. It runs inside BeginDataUpdate, after sub-view parameters have
      /// been merged into the query parameters and after BeforeLoadData.
      /// </summary>
      protected abstract void LoadDataExecuteInternal();
      /// <summary>
      /// Runs after the temporary query parameters have been cleared but still inside the grid data
      /// update. It is skipped when LoadDataExecuteInternal throws.
      /// </summary>
      protected abstract void LoadDataExecuteInternalAfter();
      /// <summary>
      /// LoadDataInternal edits the returned object in place. When it is empty, every sub-view
      /// parameter is copied into it for the load and removed again afterwards.
      /// </summary>
      protected abstract Params GetQueryParams();
      /// <summary>
      /// Used to turn selected or focused row handles into row objects for editing, drag data and
      /// GetFocusedRowObject.
      /// </summary>
      protected internal abstract object GetRowObjectOfRowHandle(int rowHandle);
      /// <summary>
      /// Adds the row's key values to the parameters passed to the update editor. It runs after
      /// SubViewParams have been copied and before any caller-supplied parameters are added.
      /// </summary>
      protected abstract void AssignKeyParamsFromDataObject(NamedParams namedParams, object rowDataObject);

      /// <summary>
      /// Adding itself to the container means the container's disposal disposes this component,
      /// which runs FinalizeAll.
      /// </summary>
      protected TableViewManagerBase(IContainer container)
      {
         container.Add(this);
         CodeInit();
      }

      protected TableViewManagerBase()
      {
         CodeInit();
      }

      /// <summary>
      /// Creates the localized strings and hooks the delayed selection handler exactly once per
      /// instance, whichever constructor ran.
      /// </summary>
      private void CodeInit()
      {
         InitializeComponent();
         _DelayedEventSelectionChanged.Event += DelayedEventSelectionChangedEvent;
      }

      /// <summary>
      /// FinalizeAll runs whether or not disposing is true; its _IsFinalized flag keeps a second
      /// Dispose from repeating the cleanup.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         FinalizeAll();
         base.Dispose(disposing);
      }

      protected DetailEditorInfo DetailEditorInfo
      {
         get { return _DetailEditorInfo; }
      }

      /// <summary>
      /// Must be assigned before Init, because InitializeAll throws when it is null. Its Load event
      /// is hooked only when it is a Form or a UserControl.
      /// </summary>
      private ContainerControl _Form;
      [Category("Tortadex Relations")]
      [DefaultValue(null)]
      public ContainerControl Form
      {
         get { return _Form; }
         set { _Form = value; }
      }

      private GridView _GridView; 
      [Category("Tortadex Relations")]
      [DefaultValue(null)]
      public GridView GridView
      {
         // The layout manager always receives the same view, so layout save, restore and reset act
         // on this grid. Event handlers are attached in InitializeAll to whichever view is set at
         // that moment.
         set
         {
            _GridView = value;
            _GridViewLayout.GridView = _GridView;
         }
         get { return _GridView; }
      }

      /// <summary>
      /// Its read and write events are subscribed in InitializeAll. FinalizeAll forces one last
      /// write before unsubscribing from it.
      /// </summary>
      private IStateStorageContainer _StateStorageContainer;
      [Category("Tortadex Relations")]
      [DefaultValue(null)]
      public IStateStorageContainer StateStorageContainer
      {
         set { _StateStorageContainer = value; }
         get { return _StateStorageContainer; }
      }

      private BarManager _BarManager;
      [Category("Tortadex Relations")]
      [DefaultValue(null)]
      public BarManager BarManager
      {
         set { _BarManager = value; }
         get { return _BarManager; }
      }

      /// <summary>
      /// Serves both as the key into TortadexApplication.DetailEditors and as the data class name
      /// passed to every ExecuteDetailEditor call.
      /// </summary>
      private string _DataClass = String.Empty;
      [Category("Tortadex Relations")]
      [DefaultValue("")]
      public string DataClass
      {
         get { return _DataClass; }
         set { _DataClass = value; }
      }

      /// <summary>
      /// Attached to the grid control as its context menu in InitializeAll, through the menu's own
      /// manager.
      /// </summary>
      private PopupMenu _GridContextMenu;
      [Category("Tortadex Relations")]
      [DefaultValue(null)]
      public PopupMenu GridContextMenu
      {
         set { _GridContextMenu = value; }
         get { return _GridContextMenu; }
      }

      /// <summary>
      /// Checked together with the Begin/EndDisableListenToRowsUpdate counter. Either one can stop
      /// detail editor updates from reaching DataClassItemUpdated.
      /// </summary>
      private bool _ListenToRowsUpdate = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool ListenToRowsUpdate
      {
         get { return _ListenToRowsUpdate; }
         set { _ListenToRowsUpdate = value; }
      }

      private bool _SelectCreatedRow = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool SelectCreatedRow
      {
         get { return _SelectCreatedRow; }
         set { _SelectCreatedRow = value; }
      }

      private bool _AllowEdit = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool AllowEdit
      {
         get { return _AllowEdit; }
         set { _AllowEdit = value; }
      }

      private bool _AllowCreate = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool AllowCreate
      {
         get { return _AllowCreate; }
         set { _AllowCreate = value; }
      }

      private bool _AllowDelete = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool AllowDelete
      {
         get { return _AllowDelete; }
         set { _AllowDelete = value; }
      }

      /// <summary>
      /// Lets DetailDelete act on more than one selected row. DetailDeleteEnabled additionally
      /// requires the grid itself to be multiselect.
      /// </summary>
      private bool _AllowDeleteMultiselect = false;
      [Category("Tortadex Options")]
      [DefaultValue(false)]
      public bool AllowDeleteMultiselect
      {
         get { return _AllowDeleteMultiselect; }
         set { _AllowDeleteMultiselect = value; }
      }

      /// <summary>
      /// When true, DetailDelete asks RecordDeleteDialog before deleting; when false, confirmation
      /// is treated as given.
      /// </summary>
      private bool _ConfirmDelete = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool ConfirmDelete
      {
         get { return _ConfirmDelete; }
         set { _ConfirmDelete = value; }
      }

      /// <summary>
      /// Passed unchanged to RecordDeleteDialog.Ask as its style argument.
      /// </summary>
      private bool _ConfirmDeleteStyle = false;
      [Category("Tortadex Options")]
      [DefaultValue(false)]
      public bool ConfirmDeleteStyle
      {
         get { return _ConfirmDeleteStyle; }
         set { _ConfirmDeleteStyle = value; }
      }

      private bool _DblClickEdit = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool DblClickEdit
      {
         get { return _DblClickEdit; }
         set { _DblClickEdit = value; }
      }

      /// <summary>
      /// Gates ExportGridViewData, which is reached from the export hot key and the "export"
      /// action. The settings menu export item is created regardless of this flag.
      /// </summary>
      private bool _ExportEnabled = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool ExportEnabled
      {
         get { return _ExportEnabled; }
         set { _ExportEnabled = value; }
      }

      private bool _SaveGridLayout = true;
      [Category("Tortadex Options State")]
      [DefaultValue(true)]
      public bool SaveGridLayout
      {
         get { return _SaveGridLayout; }
         set { _SaveGridLayout = value; }
      }

      /// <summary>
      /// With None the grid's cell colours are left alone. Any other value makes
      /// GridViewRowCellStyle repaint focused and selected cells from the view's base row colour.
      /// </summary>
      private GridViewColorStyleType _GridViewColorStyle = GridViewColorStyleType.None;
      [Category("Tortadex Options")]
      [DefaultValue(GridViewColorStyleType.None)]
      public GridViewColorStyleType GridViewColorStyle
      {
         get { return _GridViewColorStyle; }
         set { _GridViewColorStyle = value; }
      }

      /// <summary>
      /// Has no backing field here; the value lives in the layout manager and controls what it
      /// saves and restores.
      /// </summary>
      [Category("Tortadex Options State")]
      [DefaultValue(GridViewLayoutStateType.ColumnsOnly)]
      public GridViewLayoutStateType GridViewLayoutStateType
      {
         get { return _GridViewLayout.GridViewLayoutStateType; }
         set { _GridViewLayout.GridViewLayoutStateType = value; }
      }

      private bool _AllowFieldsCustomize = true;
      [Category("Tortadex Options")]
      [DefaultValue(true)]
      public bool AllowFieldsCustomize
      {
         get { return _AllowFieldsCustomize; }
         set { _AllowFieldsCustomize = value; }
      }

      /// <summary>
      /// Gates only the GridGroupBy hot key toggle. ShowGridGroupPanel and HideGridGroupPanel
      /// ignore it.
      /// </summary>
      private bool _AllowGridGroupPanel = false;
      [Category("Tortadex Options")]
      [DefaultValue(false)]
      public bool AllowGridGroupPanel
      {
         get { return _AllowGridGroupPanel; }
         set { _AllowGridGroupPanel = value; }
      }

      /// <summary>
      /// When true, data is loaded in the host's Load handler, just before the settings submenu is
      /// built.
      /// </summary>
      private bool _AutoLoadDataOnInit = false;
      [Category("Tortadex Options Data")]
      [DefaultValue(false)]
      public bool AutoLoadDataOnInit
      {
         get { return _AutoLoadDataOnInit; }
         set { _AutoLoadDataOnInit = value; }
      }

      /// <summary>
      /// When false, the bar manager is neither configured nor refreshed, and
      /// BarManagerBuildSubMenuSettings adds no items.
      /// </summary>
      private bool _AttachBarManager = true;
      [Category("Tortadex Options BarManager")]
      [DefaultValue(true)]
      public bool AttachBarManager
      {
         get { return _AttachBarManager; }
         set { _AttachBarManager = value; }
      }

      private bool _BarItemCustomizeFields = true;
      [Category("Tortadex Options BarManager")]
      [DefaultValue(true)]
      public bool BarItemCustomizeFields
      {
         get { return _BarItemCustomizeFields; }
         set { _BarItemCustomizeFields = value; }
      }

      private bool _BarItemResetTableLayout = true;
      [Category("Tortadex Options BarManager")]
      [DefaultValue(true)]
      public bool BarItemResetTableLayout
      {
         get { return _BarItemResetTableLayout; }
         set { _BarItemResetTableLayout = value; }
      }

      #region DevExpress.Sub menu

      /// <summary>
      /// These images are static, so all instances share them, and they are loaded lazily the first
      /// time a settings submenu is built.
      /// </summary>
      private static Image _ImageCustomizeFields;
      private static Image _ImageResetLayout;
      private static Image _ImageExport;
      private LocalizableStringsControl localizable;
      private LocalizableString Lang_SelectTableColumns;
      private LocalizableString Lang_ResetTableLayout;
      private LocalizableString Lang_ExportData;
      private LocalizableString Lang_RemoveError;
      private LocalizableString Lang_RemoveErrorAll;

      /// <summary>
      /// Only the first image is used as the "already loaded" marker. If it failed to load, all
      /// three loads are tried again on the next call. A missing resource makes Image.FromStream
      /// throw, the empty catch swallows it, and the menu item simply has no glyph.
      /// </summary>
      private static void BarManagerSubMenuInitImages()
      {
         if (_ImageCustomizeFields != null)
         {
            return;
         }

         try
         {
            _ImageCustomizeFields = Image.FromStream(typeof(TableViewManager).Assembly.GetManifestResourceStream("Tortadex.CentaurClient.DataManagers.iconCustomizeFields.png"));
         }
         catch
         {
         }

         try
         {
            _ImageResetLayout = Image.FromStream(typeof(TableViewManager).Assembly.GetManifestResourceStream("Tortadex.CentaurClient.DataManagers.iconResetLayout.png"));
         }
         catch
         {
         }


         try
         {
            _ImageExport = Image.FromStream(typeof(TableViewManager).Assembly.GetManifestResourceStream("Tortadex.CentaurClient.DataManagers.iconExport.png"));
         }
         catch
         {
         }
      }

      /// <summary>
      /// Each item's Tag is an action key that pit_OnExecute sends through ActionExecuteByName, so
      /// the items obey the same enabled checks as bar buttons. Overrides can add further items to
      /// aMenuItems.
      /// </summary>
      protected virtual void BarManagerBuildSubMenuSettings(PopupMenuItems aMenuItems)
      {
         BarManagerSubMenuInitImages();

         if (_AttachBarManager)
         {
            if (_BarItemCustomizeFields)
            {
               PopupMenuItem it = aMenuItems.CreateItem((string)Lang_SelectTableColumns);
               it.Tag = "customize_fields";
               it.OnExecute += pit_OnExecute;
               it.Glyph = _ImageCustomizeFields;
            }
         }
         if (_AttachBarManager)
         {
            if (_BarItemResetTableLayout)
            {
               PopupMenuItem it = aMenuItems.CreateItem((string)Lang_ResetTableLayout);
               it.Tag = "reset_layout";
               it.OnExecute += pit_OnExecute;
               it.Glyph = _ImageResetLayout;
            }
         }
         if (_AttachBarManager)
         {
            PopupMenuItem it = aMenuItems.CreateItem((string)Lang_ExportData);
            it.Tag = "export";
            it.OnExecute += pit_OnExecute;
            it.Glyph = _ImageExport;
            // Separates export from the layout items above it inside the generated group.
            it.DividerBefore = true;
         }
      }

      private BarSubItem _BarSubMenuSettings;

      /// <summary>
      /// Called by BarManagerInitialize for every bar item tagged "menu:&lt;name&gt;", with the
      /// prefix already removed. Only the name "settings", in any letter case, is remembered.
      /// </summary>
      protected virtual void BarManagerSubMenuFound(string aMenuName, BarSubItem aSubMenu)
      {
         if (String.Compare(aMenuName, "settings", StringComparison.OrdinalIgnoreCase) == 0)
         {
            _BarSubMenuSettings = aSubMenu;
         }
      }

      /// <summary>
      /// Runs from the host's Load handler. Items this code generated earlier are first cleared
      /// from the submenu links, and the new popup is then built into them, all inside
      /// Begin/EndUpdate so the bar repaints once.
      /// </summary>
      protected virtual void BarManagerBuildMenus()
      {
         if (_BarSubMenuSettings != null)
         {
            _BarSubMenuSettings.BeginUpdate();
            try
            {
               PopupMenuDevExpress.ClearAllGeneratedItems(_BarSubMenuSettings.ItemLinks);

               PopupMenuDevExpress popup = new PopupMenuDevExpress();
               this.BarManagerBuildSubMenuSettings(popup);
               // The divider on the first generated item sets the whole group apart from the
               // submenu's designer-defined items.
               if (popup.Count > 0)
               {
                  popup[0].DividerBefore = true;
               }
               popup.ConstructMenuIntoDevExpress(_BarSubMenuSettings.ItemLinks);
            }
            finally
            {
               _BarSubMenuSettings.EndUpdate();
            }
         }
      }

      #endregion

      #region Actions

      /// <summary>
      /// Keys are normalised with NotNull and Trim, and the lookup ignores case through the
      /// dictionary's comparer. For example, " Refresh " gives "Reload", while an unknown key gives
      /// null, which every caller treats as "no action".
      /// </summary>
      protected string GetActionMethod(string actionKey)
      {
         string result;
         aliases.TryGetValue(actionKey.NotNull().Trim(), out result);
         return result;
      }

      /// <summary>
      /// Overwrites any existing mapping for the key, so subclasses can redirect a standard key to
      /// their own method after calling the base ActionsListInit.
      /// </summary>
      protected void AddActionMethodAlias(string actionKey, string actionMethodName)
      {
         this.aliases[actionKey] = actionMethodName;
      }

      /// <summary>
      /// Keys are compared with InvariantCultureIgnoreCase, so "Edit", "EDIT" and "edit" are the
      /// same alias.
      /// </summary>
      private readonly Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

      /// <summary>
      /// Called from InitializeAll before BarManagerInitialize, which needs these keys to decide
      /// which bar items to show. Each value is a method name resolved later with
      /// GetType().GetMethod, so a name the runtime type does not expose publicly makes that action
      /// count as unhandled and disabled.
      /// </summary>
      protected virtual void ActionsListInit()
      {
         string s;
         s = "DetailEdit";
         AddActionMethodAlias("edit", s);
         AddActionMethodAlias("update", s);
         AddActionMethodAlias("change", s);

         s = "DetailCreate";
         AddActionMethodAlias("new", s);
         AddActionMethodAlias("insert", s);
         AddActionMethodAlias("create", s);
         AddActionMethodAlias("add", s);

         s = "DetailDelete";
         AddActionMethodAlias("delete", s);
         AddActionMethodAlias("erase", s);

         s = "Reload";
         AddActionMethodAlias("reload", s);
         AddActionMethodAlias("refresh", s);

         s = "GridViewLayoutReset";
         AddActionMethodAlias("reset_layout", s);
         AddActionMethodAlias("layout_reset", s);

         s = "CustomizeFields";
         AddActionMethodAlias("customize_fields", s);

         s = "ExportGridViewData";
         AddActionMethodAlias("export", s);

         // "MultiselectActionItem" and "OneRowActionItem" are pseudo actions: executing them does
         // nothing. They exist only so bar items tagged "multi" or "single" get enabled by the
         // selection count through the matching *Enabled methods.
         s = "MultiselectActionItem";
         AddActionMethodAlias("multi", s);
         AddActionMethodAlias("multiselect", s);
         
         s = "OneRowActionItem";
         AddActionMethodAlias("single", s);
         AddActionMethodAlias("onerow", s);
      }

      /// <summary>
      /// Used for Tag values. Convert.ToString of null gives an empty string, which matches no
      /// alias, so nothing runs.
      /// </summary>
      public void ActionExecuteByName(object actionKey)
      {
         ActionExecuteByName(Convert.ToString(actionKey));
      }

      /// <summary>
      /// The order is fixed: enabled check, then alias lookup, then pseudo-action exit, then
      /// reflective invoke with no arguments. The target must be a public method with a single
      /// overload and no parameters, otherwise GetMethod or Invoke throws. Exceptions from the
      /// invoked method arrive wrapped by reflection, and action states are refreshed in the
      /// finally block even then.
      /// </summary>
      public virtual void ActionExecuteByName(string actionKey)
      {
         if (this.ActionIsEnabled(actionKey))
         {
            string s = GetActionMethod(actionKey);
            if (!String.IsNullOrEmpty(s))
            {
               if (s == "MultiselectActionItem" || s == "OneRowActionItem")
               {
                  return;
               }

               System.Reflection.MethodInfo m = this.GetType().GetMethod(s);
               if (m != null)
               {
                  try
                  {
                     m.Invoke(this, new object[0]);
                  }
                  finally
                  {
                     ActionsRefreshStates();
                  }
               }
            }
         }
      }

      /// <summary>
      /// The existence of the target method gives the default answer, and a public parameterless
      /// "&lt;method&gt;Enabled" returning bool overrides it. For example, "delete" resolves to
      /// "DetailDelete", so DetailDeleteEnabled decides. For "multi" with three selected rows,
      /// MultiselectActionItemEnabled returns true, while "single" returns false.
      /// </summary>
      public virtual bool ActionIsEnabled(string actionKey)
      {
         bool result = false;

         string s = GetActionMethod(actionKey);
         if (!String.IsNullOrEmpty(s))
         {
            result = (this.GetType().GetMethod(s) != null);

            System.Reflection.MethodInfo m = this.GetType().GetMethod(s + "Enabled");
            if (m != null)
            {
               result = (bool)m.Invoke(this, new object[0]);
            }
         }

         return result;
      }

      public bool MultiselectActionItemEnabled()
      {
         return SelectedRowsCount >= 1;
      }

      public bool OneRowActionItemEnabled()
      {
         return SelectedRowsCount == 1;
      }
      /// <summary>
      /// Decides bar item visibility in BarManagerInitialize. Pseudo actions always count as
      /// handled; any other key is handled only if the runtime type exposes its target method.
      /// </summary>
      public virtual bool ActionIsHandled(string actionKey)
      {
         string s = GetActionMethod(actionKey);
         if (!String.IsNullOrEmpty(s))
         {
            if (s == "MultiselectActionItem" || s == "OneRowActionItem")
            {
               return true;
            }

            return this.GetType().GetMethod(s) != null;
         }
         return false;
      }

      /// <summary>
      /// Returns the alias keys, such as "edit" or "refresh", not the method names behind them.
      /// </summary>
      public string[] GetActionsNames()
      {
         return aliases.Keys.ToArray();
      }

      /// <summary>
      /// Unlike GetActionMethod this does not trim, so " edit" is not found here, though letter
      /// case is still ignored.
      /// </summary>
      public bool ActionExists(string actionKey)
      {
         return aliases.ContainsKey(actionKey);
      }

      /// <summary>
      /// Recognises two tag forms. A plain string tag not starting with "menu:" is an action key
      /// and is updated only if the alias exists. A PopupMenuItem tag is updated from that item's
      /// own string Tag, and an unknown key there disables the item because ActionIsEnabled returns
      /// false.
      /// </summary>
      public void BarManagerRefreshStates()
      {
         if (_BarManager != null && _AttachBarManager)
         {
            _BarManager.BeginUpdate();
            try
            {
               foreach (BarItem it in _BarManager.Items)
               {
                  if (it.Tag is string && !Convert.ToString(it.Tag).StartsWith("menu:"))
                  {
                     String action = Convert.ToString(it.Tag);
                     if (ActionExists(action))
                     {
                        it.Enabled = ActionIsEnabled(action);
                     }
                  }

                  PopupMenuItem popup = it.Tag as PopupMenuItem;
                  if (popup != null)
                  {
                     if (popup.Tag is string)
                     {
                        string action = Convert.ToString(popup.Tag);
                        it.Enabled = ActionIsEnabled(action);
                     }
                  }
               }
            }
            finally
            {
               _BarManager.EndUpdate();
            }
         }
      }

      /// <summary>
      /// The public event fires before bar items are updated, so handlers can refresh their own
      /// controls in the same pass.
      /// </summary>
      public virtual void ActionsRefreshStates()
      {
         DoRefreshActionsOnSelectionChange();
         BarManagerRefreshStates();
      }

      #endregion

      #region 
      /// <summary>
      /// Execution handler for the popup items created in BarManagerBuildSubMenuSettings; the
      /// item's string Tag is the action key.
      /// </summary>
      protected void pit_OnExecute(IPopupMenuItem aPopupMenuItem)
      {
         if (aPopupMenuItem != null && aPopupMenuItem.Tag is string)
         {
            this.ActionExecuteByName(aPopupMenuItem.Tag);
         }
      }
      #endregion

      /// <summary>
      /// Subscribed in BarManagerInitialize only for bar items whose action key is handled.
      /// </summary>
      private void it_ItemClick(object sender, ItemClickEventArgs e)
      {
         if (e.Item != null && e.Item.Tag is string)
         {
            this.ActionExecuteByName(e.Item.Tag);
         }
      }

      #region GridView stuffs
      [Browsable(false)]
      public bool GridViewMultiselect
      {
         // Reads false and ignores writes while no grid view is assigned.
         get { return _GridView != null && _GridView.OptionsSelection.MultiSelect; }
         set { if (_GridView != null) _GridView.OptionsSelection.MultiSelect = value; }
      }


      public void CustomizeFields()
      {
         CustomizeFieldsInternal(false);
      }

      private bool _CustomizeFormVisible;

      /// <summary>
      /// With toggle false the customization form is always shown. With toggle true, which the
      /// field chooser hot key uses, an open form is closed instead. The form is placed against the
      /// grid's bottom-right corner: a grid of 800x600 whose corner maps to screen point (900,650)
      /// gives bounds (580,500,317,147).
      /// </summary>
      private void CustomizeFieldsInternal(bool toggle)
      {
         if (_AllowFieldsCustomize && GridView != null)
         {
            if (!_CustomizeFormVisible || (!toggle))
            {
               Point customizeFormSize = new Point(320, 150);
               Point p = new Point(GridView.GridControl.Width, GridView.GridControl.Height);
               p = GridView.GridControl.PointToScreen(p);
               GridView.CustomizationFormBounds = new Rectangle(p.X - customizeFormSize.X, p.Y - customizeFormSize.Y, customizeFormSize.X - 3, customizeFormSize.Y - 3);

               GridView.ColumnsCustomization();
            }
            else
            {
               GridView.DestroyCustomization();
            }
         }
      }

      /// <summary>
      /// Hiding the panel also clears grouping, so rows are not left grouped with no panel to undo
      /// it.
      /// </summary>
      protected virtual void ToggleGridGroupPanel()
      {
         if (GridView != null && AllowGridGroupPanel)
         {
            GridView.OptionsView.ShowGroupPanel = !GridView.OptionsView.ShowGroupPanel;
            if (!GridView.OptionsView.ShowGroupPanel)
            {
               GridView.ClearGrouping();
            }
         }
      }

      /// <summary>
      /// Needs GridView to be set; unlike the toggle, this does not check AllowGridGroupPanel.
      /// </summary>
      public virtual void ShowGridGroupPanel()
      {
         GridView.OptionsView.ShowGroupPanel = true;
      }

      public virtual void HideGridGroupPanel()
      {
         GridView.OptionsView.ShowGroupPanel = false;
      }

      /// <summary>
      /// Keys already handled elsewhere are skipped. Create, Edit and Delete call their methods
      /// directly, bypassing ActionIsEnabled, but each method checks its own Allow flag. Every
      /// recognised key marks the event handled, except GridGroupBy when grouping is not allowed,
      /// so that key still reaches the grid.
      /// </summary>
      private void GridViewKeyDown(object sender, KeyEventArgs e)
      {
         if (e.Handled)
         {
            return;
         }

         switch (HotKeyUtils.GetHotKey(e))
         {
            case HotKey.Create:
               DetailCreate();
               e.Handled = true;
               break;
            case HotKey.Edit:
               DetailEdit();
               e.Handled = true;
               break;
            case HotKey.CopyCell:
               if (GridView != null)
               {
                  Clipboard.SetDataObject(GridView.GetFocusedDisplayText());
               }
               e.Handled = true;
               break;
            case HotKey.CopyRow:
               if (GridView != null)
               {
                  GridView.CopyToClipboard();
               }
               e.Handled = true;
               break;
            case HotKey.Delete:
               DetailDelete();
               e.Handled = true;
               break;
            case HotKey.Export:
               ExportGridViewData();
               e.Handled = true;
               break;
            case HotKey.Refresh:
               ReloadData();
               e.Handled = true;
               break;
            case HotKey.GridFieldChooser:
               CustomizeFieldsInternal(true);
               e.Handled = true;
               break;
            case HotKey.LayoutReset:
               GridViewLayout.LayoutReset();
               e.Handled = true;
               break;
            case HotKey.GridGroupBy:
               {
                  if (_AllowGridGroupPanel)
                  {
                     this.ToggleGridGroupPanel();
                     e.Handled = true;
                  }
               }
               break;
         }
      }

      private void GridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
      {
         ProcessEventFocusedRowChanged(e.FocusedRowHandle, e.PrevFocusedRowHandle);
      }

      /// <summary>
      /// Counts nested suppression levels. LoadDataInternal holds one level for the whole load, so
      /// row-by-row focus changes do not each trigger the subclass's focus processing.
      /// </summary>
      private int _SuppressProcessEventFocusedRowChangedTrigger = 0;
      protected int SuppressProcessEventFocusedRowChangedTrigger
      {
         get { return _SuppressProcessEventFocusedRowChangedTrigger; }
      }
      protected void BeginSuppressProcessEventFocusedRowChangedTrigger()
      {
         _SuppressProcessEventFocusedRowChangedTrigger++;
      }
      /// <summary>
      /// The counter is clamped at zero. Reaching zero, including on an unmatched End call, reports
      /// the current focused row once with Int32.MinValue as the previous handle. GridView must be
      /// set at this point.
      /// </summary>
      protected void EndSuppressProcessEventFocusedRowChangedTrigger()
      {
         _SuppressProcessEventFocusedRowChangedTrigger--;
         if (_SuppressProcessEventFocusedRowChangedTrigger < 0)
         {
            _SuppressProcessEventFocusedRowChangedTrigger = 0;
         }

         if (_SuppressProcessEventFocusedRowChangedTrigger == 0)
         {
            ProcessEventFocusedRowChanged(_GridView.FocusedRowHandle, Int32.MinValue);
         }
      }

      /// <summary>
      /// Only a double-click on a row cell edits; clicks on headers, the group panel or empty space
      /// return early. When the sender is not a GridView, no hit test is done and DblClickEdit
      /// alone decides.
      /// </summary>
      private void GridViewDoubleClick(object sender, EventArgs e)
      {
         GridView gridView = sender as GridView;
         if (gridView != null)
         {
            DevExpress.Utils.DXMouseEventArgs ea = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(gridView.GridControl, e);
            if (gridView.CalcHitInfo(new Point(ea.X, ea.Y)).HitTest != GridHitTest.RowCell)
            {
               return;
            }
         }

         if (DblClickEdit)
         {
            DetailEdit();
         }
      }

      /// <summary>
      /// Together with the hide handler, this tracks whether the customization form is open, which
      /// the toggle path of CustomizeFieldsInternal needs.
      /// </summary>
      private void GridViewShowCustomizationForm(object sender, EventArgs e)
      {
         _CustomizeFormVisible = true;
      }

      private void GridViewHideCustomizationForm(object sender, EventArgs e)
      {
         _CustomizeFormVisible = false;
      }

      #endregion

      #region SubView

      /// <summary>
      /// Read-only instance, so references held elsewhere stay valid. The setter copies the given
      /// pairs into it, and null just clears it. These values are merged into every load and copied
      /// into every editor call.
      /// </summary>
      private readonly NamedParams _SubViewParams = new NamedParams();
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public NamedParams SubViewParams
      {
         get { return _SubViewParams; }
         set
         {
            _SubViewParams.Clear();
            if (value != null)
            {
               foreach(var pair in value)
                  _SubViewParams.Add(pair.Key, pair.Value);
            }
         }
      }

      #endregion

      #region ReloadLock

      /// <summary>
      /// Each call raises the reload lock, and ReloadData does nothing while the lock is above
      /// zero.
      /// </summary>
      public void BeginFilterManipulation()
      {
         _ReloadLock++;
      }

      /// <summary>
      /// A call with the lock already at zero does nothing. The call that brings the lock to zero
      /// performs one reload, so Begin, FilterSetItem("A"), FilterSetItem("B"), End gives a single
      /// reload.
      /// </summary>
      public void EndFilterManipulation()
      {
         if (_ReloadLock > 0)
         {
            _ReloadLock--;
            if (_ReloadLock == 0)
            {
               ReloadData();
            }
         }
      }

      #endregion

      #region Events

      [Category("Tortadex")]
      public event EventHandler SelectionChanged;
      /// <summary>
      /// Fires SelectionChanged immediately, queues SelectionChangedDelayed, and refreshes action
      /// states. States are therefore refreshed twice: now and again when the delayed event fires.
      /// </summary>
      private void DoSelectionChanged()
      {
         if (SelectionChanged != null)
         {
            SelectionChanged(this, EventArgs.Empty);
         }
         _DelayedEventSelectionChanged.DoEvent(null, null);

         ActionsRefreshStates();
      }
      
      #region BeforeEventHandler

      [Category("Actions")]
      public event BeforeActionHandler BeforeEdit;
      /// <summary>
      /// With no subscribers editing proceeds. Otherwise any handler that sets Cancel stops it.
      /// </summary>
      private bool DoBeforeEdit()
      {
         if (BeforeEdit != null)
         {
            TableViewBeforeActionEventArgs ea = new TableViewBeforeActionEventArgs(this);
            BeforeEdit(ea);
            return !ea.Cancel;
         }
         return true;
      }

      #endregion

      #region CustomEventHandler

      [Category("Actions")]
      public event CustomActionHandler CustomEdit;
      /// <summary>
      /// Returns true, meaning the default edit is skipped, when handlers leave
      /// ExecuteDefaultAction false. With no subscribers it returns false and the default path
      /// runs.
      /// </summary>
      private bool DoCustomEdit()
      {
         if (CustomEdit != null)
         {
            TableViewCustomActionEventArgs ea = new TableViewCustomActionEventArgs(this);
            CustomEdit(ea);
            return !ea.ExecuteDefaultAction;
         }
         return false;
      }

      #endregion

      #region BeforeEventHandler

      [Category("Actions")]
      public event BeforeActionHandler BeforeCreate;
      /// <summary>
      /// Same contract as DoBeforeEdit: no subscribers means proceed, and Cancel stops creation.
      /// </summary>
      protected bool DoBeforeCreate()
      {
         if (BeforeCreate != null)
         {
            TableViewBeforeActionEventArgs ea = new TableViewBeforeActionEventArgs(this);
            BeforeCreate(ea);
            return !ea.Cancel;
         }
         return true;
      }

      #endregion

      #region CustomEventHandler

      [Category("Actions")]
      public event CustomActionHandler CustomCreate;
      /// <summary>
      /// Same contract as DoCustomEdit: a true result means a handler replaced the default create.
      /// </summary>
      protected bool DoCustomCreate()
      {
         if (CustomCreate != null)
         {
            TableViewCustomActionEventArgs ea = new TableViewCustomActionEventArgs(this);
            CustomCreate(ea);
            return !ea.ExecuteDefaultAction;
         }
         return false;
      }

      #endregion

      #region BeforeEventHandler

      [Category("Actions")]
      public event BeforeActionHandler BeforeDelete;
      /// <summary>
      /// Same contract as DoBeforeEdit, raised after the row-count check and before the
      /// confirmation dialog.
      /// </summary>
      protected bool DoBeforeDelete()
      {
         if (BeforeDelete != null)
         {
            TableViewBeforeActionEventArgs ea = new TableViewBeforeActionEventArgs(this);
            BeforeDelete(ea);
            return !ea.Cancel;
         }
         return true;
      }

      #endregion

      #region CustomEventHandler

      [Category("Actions")]
      public event CustomActionHandler CustomDelete;
      /// <summary>
      /// Lets DetailDelete proceed without a detail editor when a custom delete handler can do the
      /// work.
      /// </summary>
      protected bool CustomDeleteAssigned
      { get { return CustomDelete != null; } }
      /// <summary>
      /// Raised only after the user confirmed, because DetailDelete evaluates it after the confirm
      /// flag. A true result skips DeltailDeleteExecuteInternal.
      /// </summary>
      protected bool DoCustomDelete()
      {
         if (CustomDelete != null)
         {
            TableViewCustomActionEventArgs ea = new TableViewCustomActionEventArgs(this);
            CustomDelete(ea);
            return !ea.ExecuteDefaultAction;
         }
         return false;
      }

      #endregion

      #region BeforeEventHandler

      [Category("Actions")]
      public event BeforeActionHandler BeforeReload;
      /// <summary>
      /// Raised by ReloadData only when the reload lock is zero, so no Before event fires while
      /// filters are being changed.
      /// </summary>
      protected bool DoBeforeReload()
      {
         if (BeforeReload != null)
         {
            TableViewBeforeActionEventArgs ea = new TableViewBeforeActionEventArgs(this);
            BeforeReload(ea);
            return !ea.Cancel;
         }
         return true;
      }

      #endregion

      #region CustomEventHandler

      [Category("Actions")]
      public event CustomActionHandler CustomReload;
      /// <summary>
      /// A true result means a handler reloaded the data itself, and LoadDataInternal is skipped.
      /// </summary>
      protected bool DoCustomReload()
      {
         if (CustomReload != null)
         {
            TableViewCustomActionEventArgs ea = new TableViewCustomActionEventArgs(this);
            CustomReload(ea);
            return !ea.ExecuteDefaultAction;
         }
         return false;
      }
      #endregion

      #region BeforeLoadDataEventHandler

      [Category("Actions")]
      public event EventHandler BeforeLoadData;
      /// <summary>
      /// Raised inside the grid data update, after sub-view parameters are merged into the query
      /// and just before LoadDataExecuteInternal.
      /// </summary>
      protected void DoBeforeLoadData()
      {
         if (BeforeLoadData != null)
         {
            BeforeLoadData(this, EventArgs.Empty);
         }
      }

      #endregion

      #region AfterLoadDataEventHandler

      [Category("Actions")]
      public event EventHandler AfterLoadData;
      /// <summary>
      /// Raised last in LoadDataInternal, after the focused row has been chosen and action states
      /// refreshed.
      /// </summary>
      protected void DoAfterLoadData()
      {
         if (AfterLoadData != null)
         {
            AfterLoadData(this, EventArgs.Empty);
         }
      }

      #endregion

      #region RefreshActionsOnSelectionChange

      [Category("Actions")]
      public event EventHandler RefreshActionsOnSelectionChange;
      /// <summary>
      /// Raised by every ActionsRefreshStates call, before the bar manager items are updated.
      /// </summary>
      protected void DoRefreshActionsOnSelectionChange()
      {
         if (RefreshActionsOnSelectionChange != null)
         {
            RefreshActionsOnSelectionChange(this, EventArgs.Empty);
         }
      }

      #endregion

      #region RowCellStyle

      [Category("Tortadex")]
      public event RowCellStyleEventHandler RowCellStyle;

      /// <summary>
      /// Forwards the grid's own sender and arguments, so handlers can change e.Appearance before
      /// the colour style tint is applied.
      /// </summary>
      protected void DoRowCellStyleEvent(object sender, RowCellStyleEventArgs e)
      {
         if (RowCellStyle != null)
         {
            RowCellStyle(sender, e);
         }
      }

      #endregion

      #region DelayedEventsDelay property
      /// <summary>
      /// Batches selection changes: SelectionChangedDelayed and the state refresh run once after
      /// the delay, using 200 as the default delay.
      /// </summary>
      private readonly DelayedEvent _DelayedEventSelectionChanged = new DelayedEvent(200);

      /// <summary>
      /// The handler runs later than the change that queued it, so it returns without doing
      /// anything when the host form is already being disposed.
      /// </summary>
      private void DelayedEventSelectionChangedEvent(object sender, object data)
      {
         if (Form != null && Form.Disposing)
         {
            return;
         }

         if (SelectionChangedDelayed != null)
         {
            SelectionChangedDelayed(this, EventArgs.Empty);
         }
         ActionsRefreshStates();
      }

      [Category("Tortadex")]
      [DefaultValue(200)]
      public virtual int DelayedEventsDelay
      {
         get { return this._DelayedEventSelectionChanged.Delay; }
         set { this._DelayedEventSelectionChanged.Delay = value; }
      }

      [Category("Tortadex")]
      public event EventHandler SelectionChangedDelayed;
      #endregion

      #endregion

      #region DevExpress.XtraGrid export
      /// <summary>
      /// The export is performed by XtraGridViewExport on the assigned GridView; it is skipped when
      /// ExportEnabled is false.
      /// </summary>
      public void ExportGridViewData()
      {
         if (ExportEnabled)
         {
             XtraGridViewExport.ExecuteExport(this.GridView);
         }
      }

      #endregion

      #region Load data

      /// <summary>
      /// Does nothing in design mode. The finally block resets the reload lock to zero even when
      /// loading throws. That opens the lock, which starts at 1, and drops any pending
      /// Begin/EndFilterManipulation nesting, so later ReloadData calls take effect.
      /// </summary>
      public void LoadData()
      {
         if (TortadexApplication.DesignMode)
         {
            return;
         }

         try
         {
            LoadDataInternal(false);
         }
         finally
         {
            _ReloadLock = 0;
         }
      }

      /// <summary>
      /// Created per instance and never replaced, so the null checks in the layout state methods
      /// always pass.
      /// </summary>
      private readonly TableViewLayoutStateManager _GridViewLayout = new TableViewLayoutStateManager();

      /// <summary>
      /// The base versions capture and restore nothing. Subclasses override them so that reloads
      /// with preserveSelection keep the user's selection.
      /// </summary>
      protected virtual ITableViewManagerSelection GetSelectionDataInternal()
      {
         return null;
      }
      protected virtual void ApplySelectionDataInternal(ITableViewManagerSelection selectionData)
      {
      }
      /// <summary>
      /// Order matters: the selection and scroll position are captured before the query runs, and
      /// all row changes happen inside BeginSelection, suppressed focus processing and
      /// BeginDataUpdate, so the grid and subclasses see a single change.
      /// </summary>
      protected virtual void LoadDataInternal(bool preserveSelection)
      {
         ITableViewManagerSelection selectionData = null;
         if (preserveSelection)
         {
            selectionData = GetSelectionDataInternal();
         }
         int topRowIndex = GridView.TopRowIndex;
         

         Params queryParams = GetQueryParams();

         GridView.BeginSelection();
         BeginSuppressProcessEventFocusedRowChangedTrigger();
         try
         {
            GridView.BeginDataUpdate();
            try
            {
               // If GetQueryParams returned no parameters, each sub-view parameter is added and
               // later removed. Otherwise only parameters already present are overwritten. For
               // example, with query {Status} and sub-view {Status=1, Owner=5}, Status becomes 1
               // and Owner is ignored; with an empty query both are added for this load only.
               bool queryParamsClearInsteadOfFind = queryParams.Count == 0;
               try
               {
                  foreach (var pair in SubViewParams)
                  {
                     // Keys are trimmed, and keys that are blank after trimming are skipped.
                     string s = pair.Key.Trim();
                     if (s != String.Empty)
                     {
                        if (queryParamsClearInsteadOfFind)
                        {
                           queryParams[s] = pair.Value;
                        }
                        else
                        {
                           var p = queryParams.FindParam(s);
                           if (p != null)
                           {
                              p.Value = pair.Value;
                           }
                        }
                     }
                  }

                  DoBeforeLoadData();
                  LoadDataExecuteInternal();
                  // Set only when the fetch returned normally. A throwing fetch leaves the flag as
                  // it was.
                  IsLoaded = true;
               }
               finally
               {
                  // Removes the temporarily added parameters even on failure, so they do not
                  // linger in the query object GetQueryParams returns.
                  if (queryParamsClearInsteadOfFind)
                  {
                     queryParams.Clear();
                  }
               }
               LoadDataExecuteInternalAfter();
            }
            finally
            {
               GridView.EndDataUpdate();
            }
         }
         finally
         {
            // Ending the suppression here raises one ProcessEventFocusedRowChanged for the whole
            // load, after the grid has finished updating.
            GridView.EndSelection();
            EndSuppressProcessEventFocusedRowChangedTrigger();
         }

         // find focused row
         bool notSelectionFound = false;
         // The flag is set when a selection exists after restoring; only then is the earlier
         // scroll position reapplied, and a failure to set it is ignored.
         if (preserveSelection)
         {
            ApplySelectionDataInternal(selectionData);
            if (GridView.SelectedRowsCount > 0)
            {
               try
               {
                  GridView.TopRowIndex = topRowIndex;
               }
               catch
               {
               }
               notSelectionFound = true;
            }
         }

         // Without a restored selection the first row is focused. In multiselect mode it is also
         // selected, so SelectedRowsCount becomes 1 and single-row actions are enabled right after
         // loading.
         if (!notSelectionFound && GridView.RowCount > 0)
         {
            GridView.MoveFirst();
            if (GridView.IsMultiSelect)
            {
               GridView.SelectRow(GridView.FocusedRowHandle);
            }
         }

         ActionsRefreshStates();

         DoAfterLoadData();
      }

      /// <summary>
      /// Set by LoadDataInternal after a successful fetch; it is also publicly settable.
      /// </summary>
      [Browsable(false)]
      public bool IsLoaded { get; set; }

      /// <summary>
      /// Parameterless target for the "reload" and "refresh" aliases; reflection invoke needs a
      /// method without parameters.
      /// </summary>
      public void Reload()
      {
         ReloadData();
      }

      /// <summary>
      /// The lock check comes first and short-circuits, so BeforeReload and CustomReload are not
      /// raised while the lock is held. Before the first LoadData the lock is 1, so this does
      /// nothing.
      /// </summary>
      public virtual void ReloadData(bool preserveSelection = false)
      {
         if (_ReloadLock == 0 && DoBeforeReload() && !DoCustomReload())
         {
            LoadDataInternal(preserveSelection);
         }
      }

      #endregion

      #region Edit Methods

      /// <summary>
      /// Editujici metoda pro volani editace datove tridy s explicitnimi parametry pro kazdy radek
      /// </summary>
      public void DetailEdit()
      {
         DetailEditWithParams(null);
      }

      /// <summary>
      /// Needs exactly one selected row, because GetSelectedRowObject returns null otherwise. The
      /// editor parameters are built in layers: SubViewParams first, then the row's key values,
      /// then the caller's extra parameters. When only CustomEdit is assigned, the handler runs but
      /// no editor opens.
      /// </summary>
      public void DetailEditWithParams(NamedParams namedParams)
      {
         if (_AllowEdit)
         {
            if (_DetailEditorInfo != null || CustomEdit != null)
            {
               object aRowObject = GetSelectedRowObject();
               if (aRowObject != null && DoBeforeEdit() && !DoCustomEdit())
               {
                  if (_DetailEditorInfo != null)
                  {
                     NamedParams ar = new NamedParams();
                     ar.AssignFrom(SubViewParams);
                     AssignKeyParamsFromDataObject(ar, aRowObject);
                     if (namedParams != null)
                     {
                        ar.AddFrom(namedParams);
                     }

                     TortadexApplication.ExecuteDetailEditor(_DataClass, DetailEditorAction.Update, ar);
                  }
               }
            }
         }
      }

      /// <summary>
      /// One object per selected handle, in the order the grid reports them.
      /// </summary>
      public virtual object[] GetSelectedRowObjects()
      {
         return GridView.GetSelectedRows().Select(rh => GetRowObjectOfRowHandle(rh)).ToArray();
      }

      /// <summary>
      /// Returns 0 whenever the selection is not exactly one row, including when nothing is
      /// selected.
      /// </summary>
      public virtual int GetSelectedRowHandle()
      {
         int[] selectedRowHandles = GridView.GetSelectedRows();
         if (selectedRowHandles != null && selectedRowHandles.Length == 1)
         {
            return selectedRowHandles[0];
         }

         return 0;
      }

      /// <summary>
      /// Returns null for zero or several selected rows, which makes DetailEditWithParams do
      /// nothing in those cases.
      /// </summary>
      public virtual object GetSelectedRowObject()
      {
         object[] selectedRowObjects = GetSelectedRowObjects();
         if (selectedRowObjects != null && selectedRowObjects.Length == 1)
         {
            return selectedRowObjects[0];
         }
         return null;
      }

      public virtual object GetFocusedRowObject()
      {
         return GetRowObjectOfRowHandle(GridView.FocusedRowHandle);
      }

      /// <summary>
      /// Editujici metoda pro volani datantove tridy s explicitnimi parametry
      /// </summary>
      ///
      public void ExecuteDetailEditor(DetailEditorAction action, NamedParams namedParams)
      {
         ExecuteDetailEditor(action, namedParams, true);
      }

      /// <summary>
      /// Throws when DataClass has no detail editor or when namedParams is null. With
      /// aSetSubViewParams true, the sub-view pairs are added into the caller's own namedParams
      /// object, which is then passed to the editor.
      /// </summary>
      public void ExecuteDetailEditor(DetailEditorAction action, NamedParams namedParams, bool aSetSubViewParams)
      {
         if (_DetailEditorInfo == null)
         {
            throw new TortadexException(String.Format("Detail editor of data class '{0}' not found!", _DataClass));
         }
         if (namedParams == null)
         {
            throw new TortadexException("Params parameter must be not null!");
         }

         if (aSetSubViewParams)
         {
            foreach(var pair in SubViewParams)
               namedParams.Add(Convert.ToString(pair.Key), pair.Value);
         }

         TortadexApplication.ExecuteDetailEditor(_DataClass, action, namedParams);
      }

      /// <summary>
      /// Picked up by ActionIsEnabled for the edit, update and change aliases through the "Enabled"
      /// suffix. It requires a non-empty grid with exactly one selected row.
      /// </summary>
      public bool DetailEditEnabled()
      {
         return _AllowEdit && GridView != null && !GridView.IsEmpty && SelectedRowsCount == 1;
      }

      #endregion

      #region Create Methods

      /// <summary>
      /// Nove metoda pro volani datatove tridy s explicitnimi parametry pro kazdy radek
      /// </summary>
      public void DetailCreate()
      {
         DetailCreateWithParams(null);
      }

      /// <summary>
      /// Needs no selected row. The editor receives SubViewParams plus any caller parameters, but
      /// no row keys.
      /// </summary>
      public void DetailCreateWithParams(NamedParams namedParams)
      {
         if (_AllowCreate)
         {
            if (_DetailEditorInfo != null || CustomCreate != null)
            {
               if (DoBeforeCreate() && !DoCustomCreate())
               {
                  NamedParams ar = new NamedParams();
                  ar.AssignFrom(SubViewParams);

                  if (namedParams != null)
                  {
                     ar.AddFrom(namedParams);
                  }

                  TortadexApplication.ExecuteDetailEditor(_DataClass, DetailEditorAction.Create, ar);
               }
            }
         }
      }

      /// <summary>
      /// Reflects only the AllowCreate flag, so the create action counts as enabled even when no
      /// detail editor exists.
      /// </summary>
      public bool DetailCreateEnabled()
      {
         return _AllowCreate;
      }

      #endregion

      #region Delete Methods

      /// <summary>
      /// Mazaci metoda pro volani spojena s editaci pro kazdy radek odlisne
      /// </summary>
      public void DetailDelete()
      {
         // The count is read once, up front, and reused for the row-count check, the dialog text
         // and the choice of error message.
         int rowCount = SelectedRowsCount;
         
         if (AllowDelete)
         {
            if (DetailEditorInfo != null || CustomDeleteAssigned)
            {
               // Zero selected rows do nothing. Several rows need AllowDeleteMultiselect; unlike
               // DetailDeleteEnabled, this path does not check whether the grid is multiselect.
               if (rowCount == 1 || (rowCount > 1 && AllowDeleteMultiselect))
               {
                  if (DoBeforeDelete())
                  {
                     try
                     {

                        bool confirm = true;
                        if (ConfirmDelete)
                        {
                           confirm = Tortadex.Application.Dialogs.RecordDeleteDialog.Ask(
                              this.DetailEditorInfo == null ? "" : this.DetailEditorInfo.DisplayName, 
                              rowCount,
                              _ConfirmDeleteStyle);
                        }

                        // Short-circuit order: CustomDelete is raised only after confirmation, and
                        // the built-in delete runs only when no handler took over and a detail
                        // editor exists.
                        if (confirm &&
                            (!DoCustomDelete()) &&
                            (DetailEditorInfo != null))
                        {
                           DeltailDeleteExecuteInternal();
                        }
                     }
                     catch (Exception exc)
                     {
                        // Failures from the dialog, the custom handler or the delete itself are
                        // shown to the user rather than rethrown, with one message for a single
                        // row and another for several.
                        if (rowCount == 1)
                        {
                           Tortadex.Application.ErrorHandlingManager.ShowErrorBox((string)Lang_RemoveError, exc);
                        }
                        else
                        {
                           Tortadex.Application.ErrorHandlingManager.ShowErrorBox((string)Lang_RemoveErrorAll, exc);
                        }
                     }
                  }
               }
            }
         }
         // Action states are refreshed on every path, including when nothing was deleted.
         ActionsRefreshStates();
      }

      /// <summary>
      /// The base does nothing; subclasses delete the selected rows here. It is reached only after
      /// confirmation and only when a detail editor exists.
      /// </summary>
      protected virtual void DeltailDeleteExecuteInternal()
      {
      }

      /// <summary>
      /// For example, three selected rows with a multiselect grid but AllowDeleteMultiselect false
      /// gives false, while one selected row in a non-empty grid gives true when AllowDelete is
      /// set.
      /// </summary>
      public bool DetailDeleteEnabled()
      {
         return AllowDelete && GridView != null && !GridView.IsEmpty && (SelectedRowsCount == 1 || (SelectedRowsCount > 1 && GridViewMultiselect && AllowDeleteMultiselect));
      }

      #endregion

      #region Common property

      [Browsable(false)]
      public int SelectedRowsCount
      {
         // GridView must be assigned; there is no null check, unlike GridViewMultiselect.
         get
         {
            return _GridView.SelectedRowsCount;
         }
      }
      #endregion

      #region OnLoadForm / OnInitializeAll

      /// <summary>
      /// Subscribed in InitializeAll to the host's Load event. Data is loaded before the settings
      /// submenu is built.
      /// </summary>
      private void TableViewManager_Load(object sender, EventArgs e)
      {
         if (_AutoLoadDataOnInit)
         {
            this.LoadData();
         }

         BarManagerBuildMenus();
      }

      #endregion

      #region  ISupportInitialize Members

      void ISupportInitialize.BeginInit()
      {

      }

      /// <summary>
      /// Designer code calls EndInit after assigning all properties, so Init runs once every
      /// relation is available.
      /// </summary>
      void ISupportInitialize.EndInit()
      {
         Init();
      }

      #endregion

      /// <summary>
      /// Does nothing in design mode. Each call adds another set of event subscriptions, so Init
      /// should run only once per instance.
      /// </summary>
      public void Init()
      {
         if (!TortadexApplication.DesignMode)
         {
            InitializeAll();
         }
      }


      /// <summary>
      /// ActionsListInit must come before BarManagerInitialize, which relies on the alias table to
      /// show, hide and hook bar items. The grid and storage subscriptions are made before the Form
      /// check, so they are already in place when the missing-form exception is thrown. The default
      /// layout is serialized last, after the grid is fully wired.
      /// </summary>
      protected virtual void InitializeAll()
      {
         if (TortadexApplication.DesignMode)
         {
            return;
         }

         _DetailEditorInfo = TortadexApplication.DetailEditors[_DataClass];

         ActionsListInit();

         InitializeEvents();

         if (DetailEditorInfo != null)
         {
            DetailEditorInfo.ItemUpdated += DoDataClassItemUpdated;
         }

         if (_GridView != null)
         {
            _GridView.MouseMove += GridViewMouseMove;
            _GridView.MouseDown += GridViewMouseDown;
            _GridView.KeyDown += GridViewKeyDown;
            _GridView.DoubleClick += GridViewDoubleClick;
            _GridView.FocusedRowChanged += GridViewFocusedRowChanged;
            _GridView.SelectionChanged += GridViewSelectionChanged;
            _GridView.ShowCustomizationForm += GridViewShowCustomizationForm;
            _GridView.HideCustomizationForm += GridViewHideCustomizationForm;
            _GridView.RowCellStyle += GridViewRowCellStyle;
            if (_GridContextMenu != null)
            {
               _GridContextMenu.Manager.SetPopupContextMenu(_GridView.GridControl, _GridContextMenu);
            }
         }

         if (_StateStorageContainer != null)
         {
            _StateStorageContainer.OnStateRead += StateStorageContainer_OnStateRead;
            _StateStorageContainer.OnStateWrite += StateStorageContainer_OnStateWrite;

         }

         if (_Form != null)
         {
            {
               System.Windows.Forms.Form ff = _Form as System.Windows.Forms.Form;
               if (ff != null)
               {
                  ff.Load += this.TableViewManager_Load;
               }
            }


            {
               UserControl ff = _Form as UserControl;
               if (ff != null)
               {
                  ff.Load += this.TableViewManager_Load;
               }
            }

         }
         else
         {
            throw new TortadexException("TableViewManager: Form property is null!");
         }

         // Prepare custom property
         BarManagerInitialize();

         // DevExpress.XtraGrid userLayout
         GridViewLayout.LayoutSerializeDefault();
      }

      protected virtual void InitializeEvents()
      {
      }


      /// <summary>
      /// Chooses the foreground colour from the current background, so it must be called after the
      /// back colour is final.
      /// </summary>
      public static void SetForeColorAuto(AppearanceObject appearance)
      {
         appearance.ForeColor = ColorUtils.GetForeColorAuto(appearance.BackColor);
      }

      /// <summary>
      /// With a colour style active, the back colour is first reset to the view's "Row" appearance.
      /// Handlers then adjust it, and the result is tinted by state: 0.4 for the focused cell, 0.3
      /// for other cells of the focused row, 0.2 for selected rows, lighter for SelectedLighter and
      /// darker otherwise. For example, under SelectedLighter a non-focused cell of the focused row
      /// gets Lighter(back, 0.3f).
      /// </summary>
      private void GridViewRowCellStyle(object sender, RowCellStyleEventArgs e)
      {
         if (GridViewColorStyle != GridViewColorStyleType.None)
         {
            e.Appearance.BackColor = e.Column.View.Appearance.GetAppearance("Row").BackColor;
         }

         DoRowCellStyleEvent(sender, e);
         DoRowCellStyleWithDataEvent(sender, e);

         if (GridViewColorStyle != GridViewColorStyleType.None)
         {
            bool light = GridViewColorStyle == GridViewColorStyleType.SelectedLighter; 

            Color back = e.Appearance.BackColor;
            bool focused = e.Column.View.FocusedRowHandle == e.RowHandle;
            if (focused && e.Column.View.FocusedColumn == e.Column)
            {
               back = (light) ? ColorUtils.Lighter(back, 0.4f) : ColorUtils.Darker(back, 0.4f);
            }
            else
            {
               var selected = e.Column.View.IsRowSelected(e.RowHandle);
               if (focused)
               {
                  back = (light) ? ColorUtils.Lighter(back, 0.3f) : ColorUtils.Darker(back, 0.3f);
               }
               else if (selected)
               {
                  back = (light) ? ColorUtils.Lighter(back, 0.2f) : ColorUtils.Darker(back, 0.2f);
               } 
            }
            e.Appearance.BackColor = back;
            SetForeColorAuto(e.Appearance);
         }
      }

      /// <summary>
      /// Subclass hook that runs after the public RowCellStyle event and before the colour style
      /// tint.
      /// </summary>
      protected virtual void DoRowCellStyleWithDataEvent(object sender, RowCellStyleEventArgs e)
      {
         
      }
      #region BarManager
      /// <summary>
      /// Locks the bar layout against user customization. Each known action tag is shown and
      /// click-hooked when handled, and hidden otherwise; unknown string tags are left as they are.
      /// A "menu:&lt;name&gt;" tag is passed on without its five-character prefix, so
      /// "menu:settings" gives "settings", and such an item must be a BarSubItem or the cast
      /// throws.
      /// </summary>
      private void BarManagerInitialize()
      {
         if (_BarManager != null && _AttachBarManager)
         {
            _BarManager.BeginUpdate();
            try
            {
               _BarManager.AllowCustomization = false;
               _BarManager.AllowMoveBarOnToolbar = false;
               _BarManager.AllowQuickCustomization = false;
               _BarManager.AllowShowToolbarsPopup = false;

               foreach (BarItem it in _BarManager.Items)
               {
                  if (it.Tag is string && !Convert.ToString(it.Tag).StartsWith("menu:"))
                  {
                     String action = Convert.ToString(it.Tag);
                     if (ActionExists(action))
                     {
                        if (ActionIsHandled(action))
                        {
                           it.Visibility = BarItemVisibility.Always;
                           it.ItemClick += it_ItemClick;
                        }
                        else
                        {
                           it.Visibility = BarItemVisibility.Never;
                        }
                     }
                  }

                  if (it.Tag is string && ((string)it.Tag).StartsWith("menu:"))
                  {
                     BarManagerSubMenuFound(((string)it.Tag).Substring(5), (BarSubItem)it);
                  }
               }
            }
            finally
            {
               _BarManager.EndUpdate();
            }
         }
      }

      #endregion

      /// <summary>
      /// Set in a finally block, so cleanup runs at most once even if it throws part-way. It also
      /// blocks any later layout writes.
      /// </summary>
      private bool _IsFinalized;

      /// <summary>
      /// The state is written before unsubscribing and before _IsFinalized is set, because
      /// StateStorageContainerDoStateWrite ignores writes once finalization is complete.
      /// </summary>
      protected virtual void FinalizeAll()
      {
         if (_IsFinalized || TortadexApplication.DesignMode)
         {
            return;
         }

         try
         {
            FinalizeEvents();

            if (DetailEditorInfo != null)
            {
               DetailEditorInfo.ItemUpdated -= DoDataClassItemUpdated;
            }

            if (_GridView != null)
            {
               _GridView.MouseMove -= GridViewMouseMove;
               _GridView.MouseDown -= GridViewMouseDown;
               _GridView.KeyDown -= GridViewKeyDown;
               _GridView.DoubleClick -= GridViewDoubleClick;
               _GridView.FocusedRowChanged -= GridViewFocusedRowChanged;
               _GridView.SelectionChanged -= GridViewSelectionChanged;
               _GridView.ShowCustomizationForm -= GridViewShowCustomizationForm;
               _GridView.HideCustomizationForm -= GridViewHideCustomizationForm;
               _GridView.RowCellStyle -= GridViewRowCellStyle;
            }
            if (_StateStorageContainer != null)
            {
               StateForceWrite();
               _StateStorageContainer.OnStateRead -= StateStorageContainer_OnStateRead;
               _StateStorageContainer.OnStateWrite -= StateStorageContainer_OnStateWrite;
            }

            if (_Form != null)
            {
               if (_Form is System.Windows.Forms.Form)
               {
                  ((System.Windows.Forms.Form)_Form).Load -= this.TableViewManager_Load;
               }

               if (_Form is System.Windows.Forms.UserControl)
               {
                  ((System.Windows.Forms.UserControl)_Form).Load -= this.TableViewManager_Load;
               }
            }

            // Prepare custom property
            BarManagerFinalize();
         }
         finally
         {
            _IsFinalized = true;
         }

      }

      protected virtual void FinalizeEvents()
      {
      }

      /// <summary>
      /// Removes the click handler from every plain action-tagged item, including items that were
      /// hidden and never hooked; removing a handler that was never added has no effect.
      /// </summary>
      private void BarManagerFinalize()
      {
         if (_BarManager != null && _AttachBarManager)
         {
            foreach (BarItem it in _BarManager.Items)
            {
               if (it.Tag is string && !Convert.ToString(it.Tag).StartsWith("menu:"))
               {
                  it.ItemClick -= it_ItemClick;
               }
            }

         }
      }

      [Browsable(false)]
      public TableViewLayoutStateManager GridViewLayout
      {
         get
         {
            return _GridViewLayout;
         }
      }

      /// <summary>
      /// Writes nothing once finalization has completed, so a storage write arriving after Dispose
      /// does not touch the grid layout.
      /// </summary>
      protected virtual void StateStorageContainerDoStateWrite(IStateReadWrite stateReadWrite)
      {
         if (SaveGridLayout && !_IsFinalized)
         {
               _GridViewLayout.LayoutWrite(stateReadWrite);
         }
      }

      protected virtual void StateStorageContainerDoStateRead(IStateReadWrite stateReadWrite)
      {
         if (SaveGridLayout)
         {
               _GridViewLayout.LayoutRead(stateReadWrite);
         }
      }

      /// <summary>
      /// Builds a fresh state object from the container and ignores SaveGridLayout, so layout can
      /// be restored on demand even when automatic saving is off.
      /// </summary>
      public void GridViewLayoutStateRead()
      {
         if (_StateStorageContainer != null && _GridViewLayout != null)
         {
            IStateReadWrite srw = _StateStorageContainer.CreateStateReadWriteClass();
               _GridViewLayout.LayoutRead(srw);
         }
      }

      /// <summary>
      /// The write counterpart of GridViewLayoutStateRead, also independent of SaveGridLayout.
      /// </summary>
      public void GridViewLayoutStateWrite()
      {
         if (_StateStorageContainer != null && _GridViewLayout != null)
         {
            IStateReadWrite srw = _StateStorageContainer.CreateStateReadWriteClass();
               _GridViewLayout.LayoutWrite(srw);
         }
      }

      /// <summary>
      /// Goes through StateStorageContainerDoStateWrite, so it respects both SaveGridLayout and the
      /// finalized flag.
      /// </summary>
      public void StateForceWrite()
      {
         if (_StateStorageContainer != null)
         {
            IStateReadWrite srw = _StateStorageContainer.CreateStateReadWriteClass();
            this.StateStorageContainerDoStateWrite(srw);
         }
      }

      protected virtual void StateStorageContainer_OnStateRead(StateReadWriteEventArgs e)
      {
         StateStorageContainerDoStateRead(e.StateReadWrite);
      }

      private void StateStorageContainer_OnStateWrite(StateReadWriteEventArgs e)
      {
         StateStorageContainerDoStateWrite(e.StateReadWrite);
      }

      #region Filter handling
      /// <summary>
      /// Every call triggers ReloadData, so several changes should be wrapped in
      /// Begin/EndFilterManipulation to get a single reload.
      /// </summary>
      public void FilterSetItem(string aFieldName, object aValue)
      {
         _SubViewParams[aFieldName] = aValue;
         ReloadData();
      }

      public object FilterGetItem(string aFieldName)
      {
         return _SubViewParams[aFieldName];
      }

      /// <summary>
      /// Starts at 1, so ReloadData and FilterSetItem do not load anything until LoadData has run
      /// or an EndFilterManipulation brings the lock to zero.
      /// </summary>
      private int _ReloadLock = 1;
      #endregion

      private void GridViewSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
      {
         DoSelectionChanged();
      }

      /// <summary>
      /// Nesting counter: while it is above zero, detail editor update notifications are ignored.
      /// EndDisableListenToRowsUpdate clamps it at zero.
      /// </summary>
      private int _DisableListenToRowsUpdate;

      public void BeginDisableListenToRowsUpdate()
      {
         _DisableListenToRowsUpdate++;
      }

      public void EndDisableListenToRowsUpdate()
      {
         _DisableListenToRowsUpdate--;
         if (_DisableListenToRowsUpdate < 0)
         {
            _DisableListenToRowsUpdate = 0;
         }
      }

      #region CustomUpdateBehaviour

      [Category("Tortadex")]
      public event TableViewCustomUpdateBehaviourHandler CustomUpdateBehaviour;
      /// <summary>
      /// A handler that sets Handled replaces the default DataClassItemUpdated processing for that
      /// notification.
      /// </summary>
      protected virtual bool DoCustomUpdateBehaviour(DetailEditorInfo detailEditor, DataClassItemUpdatedEventArgs updatedEventArgs)
      {
         if (CustomUpdateBehaviour != null)
         {
            TableViewCustomUpdateBehaviourEventArgs ea = new TableViewCustomUpdateBehaviourEventArgs(this, detailEditor, updatedEventArgs);
            CustomUpdateBehaviour(ea);
            return ea.Handled;
         }
         return false;
      }

      #endregion

      /// <summary>
      /// Subscribed to the detail editor's ItemUpdated event. ListenToRowsUpdate and the disable
      /// counter gate it first, then a custom handler gets the first chance.
      /// </summary>
      private void DoDataClassItemUpdated(DetailEditorInfo detailEditor, DataClassItemUpdatedEventArgs updatedEventArgs)
      {
         if (ListenToRowsUpdate && _DisableListenToRowsUpdate == 0)
         {
            if (!DoCustomUpdateBehaviour(detailEditor, updatedEventArgs))
            {
               DataClassItemUpdated(detailEditor, updatedEventArgs);
            }
         }
      }

      /// <summary>
      /// The base ignores updates; subclasses refresh or insert the affected rows here.
      /// </summary>
      protected virtual void DataClassItemUpdated(DetailEditorInfo detailEditor, DataClassItemUpdatedEventArgs updatedEventArgs)
      {
      }

      #region DragDrop

      private bool _DragStartEnabled = true;
      private DragDropEffects _DragStartEffects = DragDropEffects.All;
      private string _DragDataTypeIdentifier = String.Empty;
      /// <summary>
      /// Set on a plain left-button press and cleared when a drag starts or on the next press, so
      /// each press can start at most one drag.
      /// </summary>
      private GridHitInfo _DownHitInfo;

      [Category("DragDrop")]
      [DefaultValue(true)]
      public bool DragStartEnabled
      {
         get { return _DragStartEnabled; }
         set { _DragStartEnabled = value; }
      }

      [Category("DragDrop")]
      [DefaultValue(System.Windows.Forms.DragDropEffects.All)]
      public DragDropEffects DragStartEffects
      {
         get { return _DragStartEffects; }
         set { _DragStartEffects = value; }
      }

      [Category("DragDrop")]
      [DefaultValue("")]
      public string DragDataTypeIdentifier
      {
         get { return _DragDataTypeIdentifier; }
         set { _DragDataTypeIdentifier = value; }
      }

      /// <summary>
      /// The stored hit is reset on every press, and a press with any modifier key held never arms
      /// a drag.
      /// </summary>
      private void GridViewMouseDown(object sender, MouseEventArgs e)
      {
         if (DragStartEnabled)
         {
            GridView targetGridView = sender as GridView;
            if (targetGridView != null)
            {
               _DownHitInfo = null;
               GridHitInfo hitInfo = targetGridView.CalcHitInfo(new Point(e.X, e.Y));

               if (Control.ModifierKeys != Keys.None)
               {
                  return;
               }

               if (e.Button == MouseButtons.Left)
               {
                  _DownHitInfo = hitInfo;
               }
            }
         }
      }

      /// <summary>
      /// A drag starts only after the pointer leaves a SystemInformation.DragSize box centred on
      /// the press point. With a 4x4 size and a press at (100,50) the box is (98,48,4,4), so a move
      /// to (101,50) stays inside and (103,50) starts the drag. A hit row handle of 0 is replaced
      /// by the single selected row's handle.
      /// </summary>
      private void GridViewMouseMove(object sender, MouseEventArgs e)
      {
         if (DragStartEnabled)
         {
            GridView gridView = sender as GridView;
            if (gridView != null && e.Button == MouseButtons.Left && _DownHitInfo != null)
            {
               if (this._DownHitInfo.InRow)
               {
                  Size dragSize = SystemInformation.DragSize;
                  Rectangle dragRect = new Rectangle(new Point(_DownHitInfo.HitPoint.X - dragSize.Width / 2, _DownHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                  if (!dragRect.Contains(new Point(e.X, e.Y)))
                  {
                     // retrive integer value that represents the dragged row 
                     int dragRowHandle = 0; 
                     if (_DownHitInfo.RowHandle != 0)
                     {
                        dragRowHandle = _DownHitInfo.RowHandle;
                     }
                     if (dragRowHandle == 0)
                     {
                        dragRowHandle = GetSelectedRowHandle();
                     }

                     TableViewDragStartArgsBase dragArgs = CreateDragDropArgs(dragRowHandle);
                     dragArgs.Effects = DragStartEffects;
                     DoDragStart(dragArgs);

                     if (dragArgs.Allow)
                     {
                        gridView.GridControl.DoDragDrop(dragArgs.Data, dragArgs.Effects);
                     }

                     // Clearing the hit stops further moves during the same press from starting a
                     // second drag, and marking the event handled keeps the grid from reacting to
                     // the move.
                     _DownHitInfo = null; 
                     DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                  }
               }
            }
         }
      }


      /// <summary>
      /// Overrides can return derived argument types carrying extra drag data.
      /// </summary>
      protected virtual TableViewDragStartArgsBase CreateDragDropArgs(int rowHandleHit)
      {
         return new TableViewDragStartArgsBase(this, rowHandleHit);
      }

      /// <summary>
      /// Returns at once if the args were already handled. With one selected row the payload is the
      /// args' RowObject; otherwise it is every selected row object, and the drag is allowed in
      /// both cases.
      /// </summary>
      protected virtual void DoDragStart(TableViewDragStartArgsBase e)
      {
         if (!e.Handled)
         {
            e.Handled = true;
            if (SelectedRowsCount == 1)
            {
               e.Allow = true;
               e.Data = new DragDropDataObjectInfo(DragDataTypeIdentifier, e.RowObject);
            }
            else
            {
               // Toto nechavam bez kontroly na Multiselect, tudiz v pripade, ze
               // uzivatel neasigne multiselect k prohlizeci, tak pretahovanim
               // radku si pretahne cely mnozinu ... treba vymyslet jak to poresit
               e.Allow = true;
               object[] rows = GetSelectedRowObjects();
               e.Data = new DragDropDataObjectsInfo(DragDataTypeIdentifier, rows);
               
            }
         }
      }

      #endregion

      /// <summary>
      /// Loads five localized texts from the component's resources under their own names. It runs
      /// from the constructor, so the menu captions and delete error messages are ready before any
      /// menu or delete is used.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(TableViewManagerBase));
         this.localizable = new LocalizableStringsControl();
         this.Lang_SelectTableColumns = new LocalizableString();
         this.Lang_ResetTableLayout = new LocalizableString();
         this.Lang_ExportData = new LocalizableString();
         this.Lang_RemoveError = new LocalizableString();
         this.Lang_RemoveErrorAll = new LocalizableString();
         this.localizable.Strings.Add(this.Lang_SelectTableColumns);
         this.localizable.Strings.Add(this.Lang_ResetTableLayout);
         this.localizable.Strings.Add(this.Lang_ExportData);
         this.localizable.Strings.Add(this.Lang_RemoveError);
         this.localizable.Strings.Add(this.Lang_RemoveErrorAll);
         resources.ApplyResources(this.Lang_SelectTableColumns, "Lang_SelectTableColumns");
         resources.ApplyResources(this.Lang_ResetTableLayout, "Lang_ResetTableLayout");
         resources.ApplyResources(this.Lang_ExportData, "Lang_ExportData");
         resources.ApplyResources(this.Lang_RemoveError, "Lang_RemoveError");
         resources.ApplyResources(this.Lang_RemoveErrorAll, "Lang_RemoveErrorAll");
      }
   }
}
