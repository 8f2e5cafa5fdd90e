/*
 * Edits URL routing data through two views of one in-memory model: a tree of routing items and a
 * priority grid of routes built from the same data. Loading creates the schema and routing data
 * objects, wraps them in a TreeListRoutingHelper bound to the tree, and fills whichever tab page
 * is selected; switching tabs or toggling the show-unused button fills it again. Edits, additions
 * and deletions act on the helper's selected item or the grid's selected row and set IsModified,
 * whose setter refreshes the toolbar. Saving serializes the model to XML for a module call; adding
 * a context sends the XML out and rebuilds everything from the XML that comes back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Centaur.Client;
using Centaur.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using EasyWeb.Client.Components.Shared;
using EasyWeb.Client.Icons;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Windows.Forms;
using DevExpress.XtraTreeList;
using System.Xml.Linq;
using DevExpress.XtraTreeList.Nodes;

namespace EasyWeb.Client.Forms.EwRouting
{
    [PluginForm(Singleton = true)]
    [PluginActionServer("{8BC811F7-29C8-4692-BFF3-9319ED809B47}")]
    [PluginActionIcon("icon_ew_routing", typeof(ResourceIcons), MainIcon = true)]
    [PluginActionIcon("png48_ew_routing", typeof(ResourceIcons))]
    public class WorkTab_EwRoutingData : ExecuteWorkTab
    {
        /// <summary>
        /// Survives XML reloads: ReloadDataFromXml attaches this same schema to the new data
        /// object, while ClearData drops it so LoadData creates a fresh one.
        /// </summary>
        private EwRoutingSchemaData _routingSchema;
        private EwRoutingData _routingData;

        /// <summary>
        /// Null until LoadData runs; ReloadActiveViewData, RefreshActions and every tree handler
        /// dereference it, so they depend on the Load event having fired first.
        /// </summary>
        TreeListRoutingHelper _treeListHelper;

        public WorkTab_EwRoutingData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also detaches the grid's data source, so the priority grid stays empty until
        /// ReloadActiveViewData binds a new table.
        /// </summary>
        private void ClearData()
        {
            _routingData = null;
            _routingSchema = null;

            gridControlPriority.DataSource = null;
        }

        private void WorkTab_EwRoutingData_Load(object sender, EventArgs e)
        {
            LoadDataToUi();
        }

        /// <summary>
        /// ClearData must run first so that LoadData's null checks create new schema and data
        /// objects; the try/finally pairs BeginUpdate and SuspendLayout with their resume calls
        /// even if loading throws.
        /// </summary>
        private void LoadDataToUi()
        {
            ClearData();

            SuspendLayout();
            treeRouting.BeginUpdate();
            try
            {
                LoadData();
            }
            finally
            {
                treeRouting.EndUpdate();
                ResumeLayout();
            }
        }

        /// <summary>
        /// The schema is assigned on every call so data and schema stay linked, and the helper is
        /// recreated because it keeps a reference to the current data instance.
        /// </summary>
        private void LoadData()
        {
            if (_routingSchema == null)
            {
                _routingSchema = new EwRoutingSchemaData();
            }

            if (_routingData == null)
            {
                _routingData = new EwRoutingData();
            }

            _routingData.Schema = _routingSchema;

            _treeListHelper = new TreeListRoutingHelper(treeRouting, _routingData);
            ReloadActiveViewData();
        }

        /// <summary>
        /// Replaces the whole data model with one built from the document but keeps the current
        /// schema; the old helper is dropped because it still pointed at the previous data object.
        /// </summary>
        private void ReloadDataFromXml(XDocument xdoc)
        {
            _routingData = new EwRoutingData(xdoc);
            _routingData.Schema = _routingSchema;

            _treeListHelper = new TreeListRoutingHelper(treeRouting, _routingData);
            ReloadActiveViewData();
        }

        /// <summary>
        /// Only the visible page is refilled, and the toggle's Down state is passed to either path.
        /// The grid gets a freshly built DataTable, and MoveFirst focuses the top row, which under
        /// the grid's descending Priority then SubPriority sort is the highest-priority route.
        /// </summary>
        private void ReloadActiveViewData()
        {
            if (tabControl.SelectedTabPage == tabPagePriority)
            {
                gridControlPriority.DataSource = null;

                var dt = _treeListHelper.BuildDataTableOfRoutes(btn_ShowUnusedData.Down);
                gridControlPriority.DataSource = dt;
                gridViewPriority.MoveFirst();
            }
            else
            {
                _treeListHelper.LoadTree(btn_ShowUnusedData.Down);
            }

            // Button states depend on the new selection, so they are recomputed after every
            // refill.
            RefreshActions();
        }

        private void btn_SaveData_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveRoutingData();
        }

        /// <summary>
        /// Reached from the save button and from Ctrl+S in the tree. IsModified is cleared only
        /// after ExecuteParams returns, so an exception from the call leaves the tab marked as
        /// modified.
        /// </summary>
        void SaveRoutingData()
        {
            if (!IsModified)
                return;

            var atParams = new Params();
            atParams["xml"] = _routingData.CreateXDocument().ToString();

            moduleIndex.QxModule.ExecuteParams("ew_routing:routing_xml_meta_save", atParams);

            IsModified = false;
        }

        private void btnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditNode();
        }

        /// <summary>
        /// Returns null unless exactly one row is selected; the grid allows multi-select, so with
        /// two rows selected editing is disabled.
        /// </summary>
        private DataRow PriorityTableGetSelectedRow()
        {
            var rowHandles = gridViewPriority.GetSelectedRows();
            if ((rowHandles == null) || (rowHandles.Length != 1))
                return null;

            return gridViewPriority.GetDataRow(rowHandles[0]);
        }

        private DataRow[] PriorityTableGetSeleectedRows()
        {
            var aRows = new List<DataRow>();

            var rowHandles = gridViewPriority.GetSelectedRows();
            if ((rowHandles == null) || (rowHandles.Length < 1))
                return null;

            foreach (int rowHandle in rowHandles)
            {
                aRows.Add(gridViewPriority.GetDataRow(rowHandle));
            }

            return aRows.ToArray();
        }

        /// <summary>
        /// On the tree page every state comes from the focused item; with no item all flags stay
        /// false, so Edit and Add are disabled and the three delete/clean-up buttons are hidden. On
        /// the grid page only Edit can be enabled.
        /// </summary>
        private void RefreshActions()
        {
            if (tabControl.SelectedTabPage != tabPagePriority)
            {
                bool canDelete = false;
                bool canCleanUp = false;

                TreeListItemData itemData = _treeListHelper.SelectedTreeItemData;
                TreeListItemDataType itemType = TreeListItemDataType.None;
                if (itemData != null)
                {
                    itemType = itemData.ItemDataType;
                    canDelete = itemData.CanDelete;
                    // Clean-up is offered only for items the data marks as not used.
                    canCleanUp = !itemData.IsUsed;
                }

                //
                // btnEdit
                bool canEdit = false;
                if (itemData != null)
                {
                    // None and ContextGroupLang items are never editable, whatever their CanEdit
                    // flag says.
                    switch (itemType)
                    {
                        case TreeListItemDataType.None:
                        case TreeListItemDataType.ContextGroupLang:
                            canEdit = false;
                            break;
                        default:
                            canEdit = itemData.CanEdit;
                            break;
                    }
                }

                btnEdit.Enabled = canEdit;

                //
                // btn_AddContext
                bool canAddContext = false;

                if (itemType == TreeListItemDataType.Module)
                {
                    if (itemData != null)
                    {
                        // The cast relies on a Module item type always being backed by a
                        // TreeListItemDataModule.
                        canAddContext = ((TreeListItemDataModule)itemData).CanAddContextGroup;
                    }
                }

                btn_AddContext.Enabled = canAddContext;

                //
                // btnDeleteContext
                btnDeleteContext.Visibility =
                    (canDelete && (itemType == TreeListItemDataType.ContextGroup)) ?
                         BarItemVisibility.Always : BarItemVisibility.Never;

                //
                // btnDeleteContextLang
                btnDeleteContextLang.Visibility =
                    (canDelete && (itemType == TreeListItemDataType.ContextGroupLang)) ?
                         BarItemVisibility.Always : BarItemVisibility.Never;

                //
                // btnCleanUpInactiveModule
                btnCleanUpInactiveModule.Visibility =
                    (canCleanUp && (itemType == TreeListItemDataType.Module)) ?
                         BarItemVisibility.Always : BarItemVisibility.Never;
            }
            else
            {
                var dr = PriorityTableGetSelectedRow();
                // A null IsCustomRoute falls back to true, so a row with no value counts as custom
                // and cannot be edited; for example IsCustomRoute false gives true ?? ... then
                // negated to enabled, DBNull gives disabled.
                btnEdit.Enabled = ((dr != null) && !(DataUtils.GetNullable<bool>(dr["IsCustomRoute"]) ?? true));

                btn_AddContext.Enabled = false;
            }

            // Reads the backing field directly; the save button follows the modified flag on both
            // pages.
            btn_SaveData.Enabled = _IsModified;
        }

        /// <summary>
        /// A grid row is edited only if its TreeDataItem column holds a TreeListItemData; the row
        /// itself is passed along so it can be updated afterwards, while the tree path passes no
        /// row.
        /// </summary>
        void EditNode()
        {
            if (tabControl.SelectedTabPage == tabPagePriority)
            {
                var dr = PriorityTableGetSelectedRow();
                if (dr != null)
                {
                    var nodeItemData = dr["TreeDataItem"] as TreeListItemData;
                    if (nodeItemData != null)
                    {
                        EditNodeInternal(nodeItemData, dr);
                    }
                }
            }
            else
            {
                EditNodeInternal(_treeListHelper.SelectedTreeItemData, null);
            }
        }

        /// <summary>
        /// Only Section, Keyword, Module and ContextGroup items open the editor, and the tab is
        /// marked modified only when the editor returns true. The tag update and refresh steps
        /// below still run for other types and for a cancelled editor.
        /// </summary>
        void EditNodeInternal(TreeListItemData aItemData, DataRow dr)
        {
            if (aItemData == null)
                return;

            if (!aItemData.CanEdit)
                return;

            var itemData = aItemData.ItemDataType;
            if ((itemData == TreeListItemDataType.Section) ||
                (itemData == TreeListItemDataType.Keyword) ||
                (itemData == TreeListItemDataType.Module) ||
                (itemData == TreeListItemDataType.ContextGroup))
            {
                var namedParams = new NamedParams();
                namedParams["ItemData"] = aItemData; // Pass data to editor form

                if (TortadexApplication.ExecuteForm(typeof(DetailRoutingItemEditor), namedParams))
                {
                    SetIsModified();
                }
            }

            // Updating tags
            aItemData.SetTreeNodeData();

            if (dr != null)
            {
                // Copies the item's values back into the grid row so the grid shows the edit
                // without rebuilding its table.
                _treeListHelper.UpdateDataTableRow(aItemData, dr);
            }

            _treeListHelper.RefreshAllNodesAfterEdit();
        }

        private void SetIsModified()
        {
            IsModified = true;
        }

        /// <summary>
        /// Backing field for IsModified; writes go through the property so the toolbar is refreshed
        /// each time.
        /// </summary>
        private bool _IsModified;

        /// <summary> Flag to see, if some data was modified and not saved yet. </summary>
        /// <value>DataSet changed</value>
        public bool IsModified
        {
            get { return _IsModified; }
            // Refreshing on every set keeps the save button in step with the flag.
            protected set
            {
                _IsModified = value;
                RefreshActions();
            }
        }

        /// <summary> Pokud může úroveň záložek zavřít sama záložku. </summary>
        /// <value>Pokud je true, tak může předek zavřít záložku. Pokud false, tak není schopen.</value>
        public override bool CanCloseByUser
        {
            get { return true; }
        }

        /// <summary> Pokud je záložka zavírána, tak jí má zeptat, zda je možno zavírat.</summary>
        /// <param name="aInteractive"> Uživatel interaktivně požaduje zavření záložky. </param>
        /// <returns> Výraz, zda je povoleno záložku zavřít. Pokud není povoleno,
        /// tak metoda CloseQuery() musí zajistit všechny potřebné reakce od uživatele.</returns>
        public override bool CloseQuery(bool aInteractive)
        {
            // An interactive close may prompt the user; a non-interactive close is simply refused
            // while unsaved changes exist.
            bool result = true;

            if (aInteractive)
            {
                result = AskToDiscardChanges();
            }
            else
            {
                result = !_IsModified;
            }

            return result;
        }

        /// <summary>
        /// With no changes it returns true without a dialog. Otherwise only Yes allows discarding;
        /// No and Cancel, the default button, both keep the tab open.
        /// </summary>
        public bool AskToDiscardChanges()
        {
            if (IsModified && MessageBox.Show((string)Lang_ConfirmClose_Message, (string)Lang_ConfirmClose_Caption,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, 
                MessageBoxDefaultButton.Button3) != DialogResult.Yes)
            {
                return false;
            }

            return true;
        }

        private void treeRouting_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            RefreshActions();
        }

        private void treeRouting_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Fires only for Ctrl+S without Shift or Alt, and only while the tree has focus; the
            // grid has no such handler.
            if ((e.KeyCode == Keys.S) && e.Control && !e.Shift && !e.Alt)
            {
                SaveRoutingData();
            }
        }

        private void treeRouting_DoubleClick(object sender, EventArgs e)
        {
            EditNode();
        }

        /// <summary>
        /// Both this and SelectedPageChanged call the same reload, so one tab switch can refill the
        /// page twice.
        /// </summary>
        private void tabControl_Selected(object sender, TabPageEventArgs e)
        {
            ReloadActiveViewData();
        }

        private void gridViewPriority_DoubleClick(object sender, EventArgs e)
        {
            EditNode();
        }

        /// <summary>
        /// Rows marked not used are darkened by 0.2; used rows that are custom routes get a lighter
        /// 0.05. A null IsUsed counts as used, and a null IsCustomRoute counts as custom, so a row
        /// with both null gets the 0.05 shade.
        /// </summary>
        private void gridViewPriority_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (this.gridViewPriority == null)
                return;

            DataRow row = this.gridViewPriority.GetDataRow(e.RowHandle);
            if (row == null)
                return;

            if ((DataUtils.GetNullable<bool>(row["IsUsed"]) ?? true) != true)
            {
                e.Appearance.BackColor = Zenrilin.Utils.ColorUtils.Darker(e.Appearance.BackColor, 0.2f);
            }
            else if ((DataUtils.GetNullable<bool>(row["IsCustomRoute"]) ?? true) == true)
            {
                e.Appearance.BackColor = Zenrilin.Utils.ColorUtils.Darker(e.Appearance.BackColor, 0.05f);
            }
        }

        /// <summary>
        /// Only a right click opens the popup, placed at the current cursor position rather than
        /// the event's coordinates.
        /// </summary>
        private void treeRouting_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                popupGrid.ShowPopup(Control.MousePosition);
        }

        private void btn_ShowUnusedData_DownChanged(object sender, ItemClickEventArgs e)
        {
            ReloadActiveViewData();
        }

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            ReloadActiveViewData();
        }

        /// <summary>
        /// Same 0.2 darkening as unused grid rows, applied to every cell of an unused node.
        /// </summary>
        private void treeRouting_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (!IsNodeUsed(e.Node))
            {
                e.Appearance.BackColor = Zenrilin.Utils.ColorUtils.Darker(e.Appearance.BackColor, 0.2f);
            }
        }

        /// <summary>
        /// A node whose tag is not a TreeListItemData counts as used, so it is never darkened.
        /// </summary>
        private bool IsNodeUsed(TreeListNode aNode)
        {
            var tagItem = aNode.Tag as TreeListItemData;
            if (tagItem == null)
                return true;

            return tagItem.IsUsed;
        }

        /// <summary>
        /// Runs only on the tree page for an editable module that allows context groups; the dialog
        /// reports its choice through namedParams["Result"], which is read only when the dialog
        /// returns true.
        /// </summary>
        private void btn_AddContext_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tabControl.SelectedTabPage == tabPageNormal)
            {
                TreeListItemData itemData = _treeListHelper.SelectedTreeItemData;
                if (itemData == null)
                    return;

                if (!itemData.CanEdit)
                    return;

                if (itemData.ItemDataType == TreeListItemDataType.Module)
                {
                    var moduleData = (TreeListItemDataModule)itemData;
                    if (moduleData.CanAddContextGroup)
                    {
                        var namedParams = new NamedParams();
                        namedParams["ItemData"] = moduleData; // Pass data to editor form

                        if (TortadexApplication.ExecuteForm(typeof(DialogAddContextGroup), namedParams))
                        {
                            var rs = (DialogAddContextGroup.Result)namedParams["Result"];
                            ExecuteAddContext(rs.ModuleIdentifier, rs.ContextGroupIdentifier, rs.ContextData, rs.Lang);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The server call receives the full current XML plus the chosen identifiers and returns
        /// new XML under the same key. That XML replaces the model and the helper, and the tab is
        /// marked modified because the result is still unsaved.
        /// </summary>
        private void ExecuteAddContext(string aModuleIdentifier, string aContextGroupIdentifier, NamedParams aContextData, string aLang = null)
        {
            string xmlString = _routingData.CreateXDocument().ToString(SaveOptions.None);

            var atParams = new Params()
            {
                { "ModuleIdentifier", DataType.Text, aModuleIdentifier },
                { "ContextGroupIdentifier", DataType.Text, aContextGroupIdentifier },
                { "ContextData", DataType.NamedParams, aContextData },
                { "Lang", DataType.Text, aLang },
                { "xml", DataType.Text, xmlString }
            };

            var outParams = moduleIndex.QxModule.ExecuteParams("ew_routing:routing_xml_meta_add_context", atParams);

            xmlString = Convert.ToString(outParams.Params["xml"]);

            var xdoc = XDocument.Parse(xmlString);
            ReloadDataFromXml(xdoc);
            SetIsModified();
        }

        /// <summary>
        /// Acts only on a deletable ContextGroup focused in the tree; the item's own Delete changes
        /// the model and the tab is then marked modified.
        /// </summary>
        private void btnDeleteContext_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tabControl.SelectedTabPage == tabPageNormal)
            {
                TreeListItemData itemData = _treeListHelper.SelectedTreeItemData;
                if (itemData == null)
                    return;

                if (!itemData.CanDelete)
                    return;

                if (itemData.ItemDataType == TreeListItemDataType.ContextGroup)
                {
                    ((TreeListItemDataContextGroup)itemData).Delete();
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// Same pattern as context deletion, restricted to ContextGroupLang items.
        /// </summary>
        private void btnDeleteContextLang_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tabControl.SelectedTabPage == tabPageNormal)
            {
                TreeListItemData itemData = _treeListHelper.SelectedTreeItemData;
                if (itemData == null)
                    return;

                if (!itemData.CanDelete)
                    return;

                if (itemData.ItemDataType == TreeListItemDataType.ContextGroupLang)
                {
                    ((TreeListItemDataContextGroupLang)itemData).Delete();
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// Unlike the delete handlers this checks IsUsed instead of CanDelete, so any unused module
        /// can be removed.
        /// </summary>
        private void btnCleanUpInactiveModule_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tabControl.SelectedTabPage == tabPageNormal)
            {
                TreeListItemData itemData = _treeListHelper.SelectedTreeItemData;
                if (itemData == null)
                    return;

                if (itemData.IsUsed)
                    return;

                if (itemData.ItemDataType == TreeListItemDataType.Module)
                {
                    ((TreeListItemDataModule)itemData).Delete();
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTab_EwRoutingData));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition4 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.coltEwTemplateTextInherited = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coltItemTemplatNameTextInherited = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colG2EwTemplateTextInherited = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2ItemTemplateNameTextInherited = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2IsCustomRoute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btn_AddContext = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SaveData = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ShowUnusedData = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteContext = new DevExpress.XtraBars.BarButtonItem();
            this.btnCleanUpInactiveModule = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteContextLang = new DevExpress.XtraBars.BarButtonItem();
            this.popupGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageNormal = new DevExpress.XtraTab.XtraTabPage();
            this.treeRouting = new DevExpress.XtraTreeList.TreeList();
            this.coltName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coltUrlTemplate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coltPriority = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageListNodes = new System.Windows.Forms.ImageList(this.components);
            this.tabPagePriority = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlPriority = new DevExpress.XtraGrid.GridControl();
            this.gridViewPriority = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colG2ModuleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2Priority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2SubPriority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2Context = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2LangName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2UrlTemplate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2RouteName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG2IsUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.workTabHeader = new EasyWeb.Client.Components.Shared.WorkTabHeader();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_ConfirmClose_Message = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_ConfirmClose_Caption = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeRouting)).BeginInit();
            this.tabPagePriority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // coltEwTemplateTextInherited
            // 
            resources.ApplyResources(this.coltEwTemplateTextInherited, "coltEwTemplateTextInherited");
            this.coltEwTemplateTextInherited.FieldName = "EwTemplateTextInherited";
            this.coltEwTemplateTextInherited.Name = "coltEwTemplateTextInherited";
            this.coltEwTemplateTextInherited.OptionsColumn.AllowEdit = false;
            this.coltEwTemplateTextInherited.OptionsColumn.AllowMove = false;
            this.coltEwTemplateTextInherited.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.coltEwTemplateTextInherited.OptionsColumn.AllowSize = false;
            this.coltEwTemplateTextInherited.OptionsColumn.AllowSort = false;
            this.coltEwTemplateTextInherited.OptionsColumn.FixedWidth = true;
            this.coltEwTemplateTextInherited.OptionsColumn.ReadOnly = true;
            // 
            // coltItemTemplatNameTextInherited
            // 
            resources.ApplyResources(this.coltItemTemplatNameTextInherited, "coltItemTemplatNameTextInherited");
            this.coltItemTemplatNameTextInherited.FieldName = "ItemTemplatNameTextInherited";
            this.coltItemTemplatNameTextInherited.Name = "coltItemTemplatNameTextInherited";
            this.coltItemTemplatNameTextInherited.OptionsColumn.FixedWidth = true;
            // 
            // colG2EwTemplateTextInherited
            // 
            resources.ApplyResources(this.colG2EwTemplateTextInherited, "colG2EwTemplateTextInherited");
            this.colG2EwTemplateTextInherited.FieldName = "EwTemplateTextInherited";
            this.colG2EwTemplateTextInherited.MinWidth = 100;
            this.colG2EwTemplateTextInherited.Name = "colG2EwTemplateTextInherited";
            this.colG2EwTemplateTextInherited.OptionsColumn.AllowEdit = false;
            this.colG2EwTemplateTextInherited.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2EwTemplateTextInherited.OptionsColumn.AllowMove = false;
            this.colG2EwTemplateTextInherited.OptionsColumn.AllowShowHide = false;
            this.colG2EwTemplateTextInherited.OptionsColumn.ReadOnly = true;
            this.colG2EwTemplateTextInherited.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2EwTemplateTextInherited.OptionsColumn.TabStop = false;
            // 
            // colG2ItemTemplateNameTextInherited
            // 
            resources.ApplyResources(this.colG2ItemTemplateNameTextInherited, "colG2ItemTemplateNameTextInherited");
            this.colG2ItemTemplateNameTextInherited.FieldName = "ItemTemplateNameTextInherited";
            this.colG2ItemTemplateNameTextInherited.Name = "colG2ItemTemplateNameTextInherited";
            // 
            // colG2IsCustomRoute
            // 
            resources.ApplyResources(this.colG2IsCustomRoute, "colG2IsCustomRoute");
            this.colG2IsCustomRoute.FieldName = "IsCustomRoute";
            this.colG2IsCustomRoute.Name = "colG2IsCustomRoute";
            this.colG2IsCustomRoute.OptionsColumn.AllowEdit = false;
            this.colG2IsCustomRoute.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2IsCustomRoute.OptionsColumn.AllowMove = false;
            this.colG2IsCustomRoute.OptionsColumn.AllowShowHide = false;
            this.colG2IsCustomRoute.OptionsColumn.ReadOnly = true;
            this.colG2IsCustomRoute.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2IsCustomRoute.OptionsColumn.TabStop = false;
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
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnEdit,
            this.btnRefresh,
            this.btnDeleteContext,
            this.btn_SaveData,
            this.btn_AddContext,
            this.btnCleanUpInactiveModule,
            this.btn_ShowUnusedData,
            this.btnDeleteContextLang});
            this.barManager.MaxItemId = 12;
            // 
            // toolBar
            // 
            this.toolBar.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("toolBar.BarAppearance.Normal.BackColor")));
            this.toolBar.BarName = "toolBar";
            this.toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_AddContext, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_SaveData, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_ShowUnusedData, true)});
            this.toolBar.OptionsBar.AllowDelete = true;
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.toolBar.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.toolBar, "toolBar");
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Id = 0;
            this.btnEdit.ImageIndex = 2;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEdit.Tag = "edit";
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
            // 
            // btn_AddContext
            // 
            resources.ApplyResources(this.btn_AddContext, "btn_AddContext");
            this.btn_AddContext.Id = 7;
            this.btn_AddContext.ImageIndex = 1;
            this.btn_AddContext.Name = "btn_AddContext";
            this.btn_AddContext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_AddContext_ItemClick);
            // 
            // btn_SaveData
            // 
            resources.ApplyResources(this.btn_SaveData, "btn_SaveData");
            this.btn_SaveData.Id = 6;
            this.btn_SaveData.ImageIndex = 3;
            this.btn_SaveData.Name = "btn_SaveData";
            this.btn_SaveData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_SaveData_ItemClick);
            // 
            // btn_ShowUnusedData
            // 
            this.btn_ShowUnusedData.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_ShowUnusedData, "btn_ShowUnusedData");
            this.btn_ShowUnusedData.Down = true;
            this.btn_ShowUnusedData.Id = 10;
            this.btn_ShowUnusedData.Name = "btn_ShowUnusedData";
            this.btn_ShowUnusedData.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_ShowUnusedData_DownChanged);
            // 
            // standaloneBarDockControl1
            // 
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Id = 2;
            this.btnRefresh.ImageIndex = 0;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Tag = "reload";
            // 
            // btnDeleteContext
            // 
            resources.ApplyResources(this.btnDeleteContext, "btnDeleteContext");
            this.btnDeleteContext.Id = 5;
            this.btnDeleteContext.ImageIndex = 4;
            this.btnDeleteContext.Name = "btnDeleteContext";
            this.btnDeleteContext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteContext_ItemClick);
            // 
            // btnCleanUpInactiveModule
            // 
            resources.ApplyResources(this.btnCleanUpInactiveModule, "btnCleanUpInactiveModule");
            this.btnCleanUpInactiveModule.Id = 9;
            this.btnCleanUpInactiveModule.ImageIndex = 4;
            this.btnCleanUpInactiveModule.Name = "btnCleanUpInactiveModule";
            this.btnCleanUpInactiveModule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCleanUpInactiveModule_ItemClick);
            // 
            // btnDeleteContextLang
            // 
            resources.ApplyResources(this.btnDeleteContextLang, "btnDeleteContextLang");
            this.btnDeleteContextLang.Id = 11;
            this.btnDeleteContextLang.ImageIndex = 4;
            this.btnDeleteContextLang.Name = "btnDeleteContextLang";
            this.btnDeleteContextLang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteContextLang_ItemClick);
            // 
            // popupGrid
            // 
            this.popupGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_AddContext),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_SaveData, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteContext, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteContextLang),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCleanUpInactiveModule),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh, true)});
            this.popupGrid.Manager = this.barManager;
            this.popupGrid.Name = "popupGrid";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageNormal;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageNormal,
            this.tabPagePriority});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            this.tabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.tabControl_Selected);
            // 
            // tabPageNormal
            // 
            this.tabPageNormal.Controls.Add(this.treeRouting);
            this.tabPageNormal.Name = "tabPageNormal";
            resources.ApplyResources(this.tabPageNormal, "tabPageNormal");
            // 
            // treeRouting
            // 
            this.treeRouting.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.Empty.BackColor")));
            this.treeRouting.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.Empty.BackColor2")));
            this.treeRouting.Appearance.Empty.Options.UseBackColor = true;
            this.treeRouting.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.EvenRow.BackColor")));
            this.treeRouting.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.EvenRow.ForeColor")));
            this.treeRouting.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeRouting.Appearance.EvenRow.Options.UseForeColor = true;
            this.treeRouting.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.FocusedCell.BackColor")));
            this.treeRouting.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.FocusedCell.ForeColor")));
            this.treeRouting.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeRouting.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeRouting.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.FocusedRow.BackColor")));
            this.treeRouting.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.FocusedRow.ForeColor")));
            this.treeRouting.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeRouting.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeRouting.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.FooterPanel.BackColor")));
            this.treeRouting.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.FooterPanel.BorderColor")));
            this.treeRouting.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.FooterPanel.ForeColor")));
            this.treeRouting.Appearance.FooterPanel.Options.UseBackColor = true;
            this.treeRouting.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.treeRouting.Appearance.FooterPanel.Options.UseForeColor = true;
            this.treeRouting.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.GroupButton.BackColor")));
            this.treeRouting.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.GroupButton.BorderColor")));
            this.treeRouting.Appearance.GroupButton.Options.UseBackColor = true;
            this.treeRouting.Appearance.GroupButton.Options.UseBorderColor = true;
            this.treeRouting.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.GroupFooter.BackColor")));
            this.treeRouting.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.GroupFooter.BorderColor")));
            this.treeRouting.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.GroupFooter.ForeColor")));
            this.treeRouting.Appearance.GroupFooter.Options.UseBackColor = true;
            this.treeRouting.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.treeRouting.Appearance.GroupFooter.Options.UseForeColor = true;
            this.treeRouting.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.HeaderPanel.BackColor")));
            this.treeRouting.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.HeaderPanel.BorderColor")));
            this.treeRouting.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.HeaderPanel.ForeColor")));
            this.treeRouting.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeRouting.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.treeRouting.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.treeRouting.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.HideSelectionRow.BackColor")));
            this.treeRouting.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.HideSelectionRow.ForeColor")));
            this.treeRouting.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeRouting.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeRouting.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.HorzLine.BackColor")));
            this.treeRouting.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeRouting.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.OddRow.BackColor")));
            this.treeRouting.Appearance.OddRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.OddRow.BorderColor")));
            this.treeRouting.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.OddRow.ForeColor")));
            this.treeRouting.Appearance.OddRow.Options.UseBackColor = true;
            this.treeRouting.Appearance.OddRow.Options.UseBorderColor = true;
            this.treeRouting.Appearance.OddRow.Options.UseForeColor = true;
            this.treeRouting.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.Preview.BackColor")));
            this.treeRouting.Appearance.Preview.Font = ((System.Drawing.Font)(resources.GetObject("treeRouting.Appearance.Preview.Font")));
            this.treeRouting.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.Preview.ForeColor")));
            this.treeRouting.Appearance.Preview.Options.UseBackColor = true;
            this.treeRouting.Appearance.Preview.Options.UseFont = true;
            this.treeRouting.Appearance.Preview.Options.UseForeColor = true;
            this.treeRouting.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.Row.BackColor")));
            this.treeRouting.Appearance.Row.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.Row.BorderColor")));
            this.treeRouting.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.Row.ForeColor")));
            this.treeRouting.Appearance.Row.Options.UseBackColor = true;
            this.treeRouting.Appearance.Row.Options.UseBorderColor = true;
            this.treeRouting.Appearance.Row.Options.UseForeColor = true;
            this.treeRouting.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.SelectedRow.BackColor")));
            this.treeRouting.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.SelectedRow.ForeColor")));
            this.treeRouting.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeRouting.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeRouting.Appearance.TreeLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.TreeLine.BackColor")));
            this.treeRouting.Appearance.TreeLine.Options.UseBackColor = true;
            this.treeRouting.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeRouting.Appearance.VertLine.BackColor")));
            this.treeRouting.Appearance.VertLine.Options.UseBackColor = true;
            this.treeRouting.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.coltName,
            this.coltUrlTemplate,
            this.coltEwTemplateTextInherited,
            this.coltItemTemplatNameTextInherited,
            this.coltPriority});
            resources.ApplyResources(this.treeRouting, "treeRouting");
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.Column = this.coltEwTemplateTextInherited;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition1.Expression = "[EwTemplateTextInherited] Like \'>%\'";
            styleFormatCondition2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.Column = this.coltItemTemplatNameTextInherited;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition2.Expression = "[ItemTemplatNameTextInherited] Like \'>%\'";
            this.treeRouting.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.treeRouting.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.treeRouting.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeRouting.Name = "treeRouting";
            this.treeRouting.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeRouting.OptionsBehavior.Editable = false;
            this.treeRouting.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeRouting.OptionsView.EnableAppearanceEvenRow = true;
            this.treeRouting.OptionsView.EnableAppearanceOddRow = true;
            this.treeRouting.StateImageList = this.imageListNodes;
            this.treeRouting.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeRouting_NodeCellStyle);
            this.treeRouting.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeRouting_FocusedNodeChanged);
            this.treeRouting.DoubleClick += new System.EventHandler(this.treeRouting_DoubleClick);
            this.treeRouting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeRouting_MouseDown);
            this.treeRouting.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.treeRouting_PreviewKeyDown);
            // 
            // coltName
            // 
            resources.ApplyResources(this.coltName, "coltName");
            this.coltName.FieldName = "Name";
            this.coltName.Name = "coltName";
            this.coltName.OptionsColumn.AllowEdit = false;
            this.coltName.OptionsColumn.AllowMove = false;
            this.coltName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.coltName.OptionsColumn.AllowSort = false;
            this.coltName.OptionsColumn.ReadOnly = true;
            // 
            // coltUrlTemplate
            // 
            resources.ApplyResources(this.coltUrlTemplate, "coltUrlTemplate");
            this.coltUrlTemplate.FieldName = "UrlTemplate";
            this.coltUrlTemplate.Name = "coltUrlTemplate";
            this.coltUrlTemplate.OptionsColumn.AllowEdit = false;
            this.coltUrlTemplate.OptionsColumn.AllowMove = false;
            this.coltUrlTemplate.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.coltUrlTemplate.OptionsColumn.AllowSize = false;
            this.coltUrlTemplate.OptionsColumn.AllowSort = false;
            this.coltUrlTemplate.OptionsColumn.FixedWidth = true;
            this.coltUrlTemplate.OptionsColumn.ReadOnly = true;
            // 
            // coltPriority
            // 
            resources.ApplyResources(this.coltPriority, "coltPriority");
            this.coltPriority.FieldName = "Priority";
            this.coltPriority.Name = "coltPriority";
            this.coltPriority.OptionsColumn.AllowEdit = false;
            this.coltPriority.OptionsColumn.AllowMove = false;
            this.coltPriority.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.coltPriority.OptionsColumn.AllowSize = false;
            this.coltPriority.OptionsColumn.AllowSort = false;
            this.coltPriority.OptionsColumn.FixedWidth = true;
            this.coltPriority.OptionsColumn.ReadOnly = true;
            // 
            // imageListNodes
            // 
            this.imageListNodes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNodes.ImageStream")));
            this.imageListNodes.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListNodes.Images.SetKeyName(0, "icon_ew_routing.ico");
            this.imageListNodes.Images.SetKeyName(1, "icon_sections.ico");
            this.imageListNodes.Images.SetKeyName(2, "icon_keywords.ico");
            this.imageListNodes.Images.SetKeyName(3, "icon_languages.ico");
            // 
            // tabPagePriority
            // 
            this.tabPagePriority.Controls.Add(this.gridControlPriority);
            this.tabPagePriority.Name = "tabPagePriority";
            resources.ApplyResources(this.tabPagePriority, "tabPagePriority");
            // 
            // gridControlPriority
            // 
            resources.ApplyResources(this.gridControlPriority, "gridControlPriority");
            this.gridControlPriority.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControlPriority.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControlPriority.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControlPriority.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControlPriority.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControlPriority.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gridControlPriority.MainView = this.gridViewPriority;
            this.gridControlPriority.Name = "gridControlPriority";
            this.gridControlPriority.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControlPriority.UseEmbeddedNavigator = true;
            this.gridControlPriority.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPriority});
            // 
            // gridViewPriority
            // 
            this.gridViewPriority.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.ColumnFilterButton.BackColor")));
            this.gridViewPriority.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.ColumnFilterButton.BackColor2")));
            this.gridViewPriority.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.ColumnFilterButton.BorderColor")));
            this.gridViewPriority.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.ColumnFilterButton.ForeColor")));
            this.gridViewPriority.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewPriority.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.ColumnFilterButtonActive.BackColor")));
            this.gridViewPriority.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.ColumnFilterButtonActive.BackColor2")));
            this.gridViewPriority.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.gridViewPriority.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewPriority.Appearance.DetailTip.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.DetailTip.BackColor")));
            this.gridViewPriority.Appearance.DetailTip.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.DetailTip.ForeColor")));
            this.gridViewPriority.Appearance.DetailTip.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.DetailTip.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.Empty.BackColor")));
            this.gridViewPriority.Appearance.Empty.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.Empty.ForeColor")));
            this.gridViewPriority.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.Empty.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.EvenRow.BackColor")));
            this.gridViewPriority.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.EvenRow.ForeColor")));
            this.gridViewPriority.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewPriority.Appearance.EvenRow.GradientMode")));
            this.gridViewPriority.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FilterCloseButton.BackColor")));
            this.gridViewPriority.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FilterCloseButton.BorderColor")));
            this.gridViewPriority.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FilterCloseButton.ForeColor")));
            this.gridViewPriority.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewPriority.Appearance.FilterCloseButton.GradientMode")));
            this.gridViewPriority.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewPriority.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FilterPanel.BackColor")));
            this.gridViewPriority.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FilterPanel.ForeColor")));
            this.gridViewPriority.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FixedLine.BackColor")));
            this.gridViewPriority.Appearance.FixedLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FixedLine.ForeColor")));
            this.gridViewPriority.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.FixedLine.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FocusedCell.BackColor")));
            this.gridViewPriority.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FocusedCell.ForeColor")));
            this.gridViewPriority.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FocusedRow.BackColor")));
            this.gridViewPriority.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FocusedRow.ForeColor")));
            this.gridViewPriority.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FooterPanel.BackColor")));
            this.gridViewPriority.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FooterPanel.BorderColor")));
            this.gridViewPriority.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.FooterPanel.ForeColor")));
            this.gridViewPriority.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewPriority.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupButton.BackColor")));
            this.gridViewPriority.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupButton.BorderColor")));
            this.gridViewPriority.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupButton.ForeColor")));
            this.gridViewPriority.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewPriority.Appearance.GroupButton.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupFooter.BackColor")));
            this.gridViewPriority.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupFooter.BorderColor")));
            this.gridViewPriority.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupFooter.ForeColor")));
            this.gridViewPriority.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewPriority.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupPanel.BackColor")));
            this.gridViewPriority.Appearance.GroupPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupPanel.BackColor2")));
            this.gridViewPriority.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupPanel.ForeColor")));
            this.gridViewPriority.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupRow.BackColor")));
            this.gridViewPriority.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.GroupRow.ForeColor")));
            this.gridViewPriority.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.HeaderPanel.BackColor")));
            this.gridViewPriority.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.HeaderPanel.BorderColor")));
            this.gridViewPriority.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.HeaderPanel.ForeColor")));
            this.gridViewPriority.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewPriority.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.HideSelectionRow.BackColor")));
            this.gridViewPriority.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewPriority.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.HorzLine.BackColor")));
            this.gridViewPriority.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.HorzLine.ForeColor")));
            this.gridViewPriority.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.OddRow.BackColor")));
            this.gridViewPriority.Appearance.OddRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.OddRow.BackColor2")));
            this.gridViewPriority.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.OddRow.ForeColor")));
            this.gridViewPriority.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewPriority.Appearance.OddRow.GradientMode")));
            this.gridViewPriority.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.Preview.BackColor")));
            this.gridViewPriority.Appearance.Preview.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.Preview.BackColor2")));
            this.gridViewPriority.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.Preview.ForeColor")));
            this.gridViewPriority.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.Row.BackColor")));
            this.gridViewPriority.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.Row.ForeColor")));
            this.gridViewPriority.Appearance.Row.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.Row.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.RowSeparator.BackColor")));
            this.gridViewPriority.Appearance.RowSeparator.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.RowSeparator.BackColor2")));
            this.gridViewPriority.Appearance.RowSeparator.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.RowSeparator.ForeColor")));
            this.gridViewPriority.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.RowSeparator.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.SelectedRow.BackColor")));
            this.gridViewPriority.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.SelectedRow.ForeColor")));
            this.gridViewPriority.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewPriority.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.VertLine.BackColor")));
            this.gridViewPriority.Appearance.VertLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPriority.Appearance.VertLine.ForeColor")));
            this.gridViewPriority.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewPriority.Appearance.VertLine.Options.UseForeColor = true;
            this.gridViewPriority.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colG2ModuleName,
            this.colG2Priority,
            this.colG2SubPriority,
            this.colG2Context,
            this.colG2LangName,
            this.colG2UrlTemplate,
            this.colG2EwTemplateTextInherited,
            this.colG2RouteName,
            this.colG2IsCustomRoute,
            this.colG2IsUsed,
            this.colG2ItemTemplateNameTextInherited});
            this.gridViewPriority.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            styleFormatCondition3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor2")));
            styleFormatCondition3.Appearance.Options.UseForeColor = true;
            styleFormatCondition3.Column = this.colG2EwTemplateTextInherited;
            styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition3.Expression = "[EwTemplateTextInherited] Like \'>%\'";
            styleFormatCondition4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor3")));
            styleFormatCondition4.Appearance.Options.UseForeColor = true;
            styleFormatCondition4.Column = this.colG2ItemTemplateNameTextInherited;
            styleFormatCondition4.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition4.Expression = "[ItemTemplateNameTextInherited] Like \'>%\'";
            this.gridViewPriority.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition3,
            styleFormatCondition4});
            this.gridViewPriority.GridControl = this.gridControlPriority;
            this.gridViewPriority.Name = "gridViewPriority";
            this.gridViewPriority.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewPriority.OptionsBehavior.Editable = false;
            this.gridViewPriority.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewPriority.OptionsCustomization.AllowFilter = false;
            this.gridViewPriority.OptionsCustomization.AllowGroup = false;
            this.gridViewPriority.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewPriority.OptionsCustomization.AllowSort = false;
            this.gridViewPriority.OptionsFilter.AllowFilterEditor = false;
            this.gridViewPriority.OptionsMenu.EnableColumnMenu = false;
            this.gridViewPriority.OptionsMenu.EnableFooterMenu = false;
            this.gridViewPriority.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewPriority.OptionsSelection.MultiSelect = true;
            this.gridViewPriority.OptionsView.ColumnAutoWidth = false;
            this.gridViewPriority.OptionsView.ShowGroupPanel = false;
            this.gridViewPriority.PaintStyleName = "Flat";
            this.gridViewPriority.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colG2Priority, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colG2SubPriority, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridViewPriority.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewPriority_RowStyle);
            this.gridViewPriority.DoubleClick += new System.EventHandler(this.gridViewPriority_DoubleClick);
            // 
            // colG2ModuleName
            // 
            resources.ApplyResources(this.colG2ModuleName, "colG2ModuleName");
            this.colG2ModuleName.FieldName = "ModuleName";
            this.colG2ModuleName.Name = "colG2ModuleName";
            this.colG2ModuleName.OptionsColumn.AllowEdit = false;
            this.colG2ModuleName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2ModuleName.OptionsColumn.AllowMove = false;
            this.colG2ModuleName.OptionsColumn.AllowShowHide = false;
            this.colG2ModuleName.OptionsColumn.ReadOnly = true;
            this.colG2ModuleName.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2ModuleName.OptionsColumn.TabStop = false;
            this.colG2ModuleName.OptionsFilter.AllowAutoFilter = false;
            this.colG2ModuleName.OptionsFilter.AllowFilter = false;
            // 
            // colG2Priority
            // 
            resources.ApplyResources(this.colG2Priority, "colG2Priority");
            this.colG2Priority.FieldName = "Priority";
            this.colG2Priority.Name = "colG2Priority";
            this.colG2Priority.OptionsColumn.AllowEdit = false;
            this.colG2Priority.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2Priority.OptionsColumn.AllowMove = false;
            this.colG2Priority.OptionsColumn.AllowShowHide = false;
            this.colG2Priority.OptionsColumn.ReadOnly = true;
            this.colG2Priority.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2Priority.OptionsColumn.TabStop = false;
            // 
            // colG2SubPriority
            // 
            resources.ApplyResources(this.colG2SubPriority, "colG2SubPriority");
            this.colG2SubPriority.FieldName = "SubPriority";
            this.colG2SubPriority.Name = "colG2SubPriority";
            this.colG2SubPriority.OptionsColumn.AllowEdit = false;
            this.colG2SubPriority.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2SubPriority.OptionsColumn.AllowMove = false;
            this.colG2SubPriority.OptionsColumn.AllowShowHide = false;
            this.colG2SubPriority.OptionsColumn.ReadOnly = true;
            this.colG2SubPriority.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2SubPriority.OptionsColumn.TabStop = false;
            // 
            // colG2Context
            // 
            resources.ApplyResources(this.colG2Context, "colG2Context");
            this.colG2Context.FieldName = "ContextGroupDescription";
            this.colG2Context.Name = "colG2Context";
            this.colG2Context.OptionsColumn.AllowEdit = false;
            this.colG2Context.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2Context.OptionsColumn.AllowMove = false;
            this.colG2Context.OptionsColumn.AllowShowHide = false;
            this.colG2Context.OptionsColumn.ReadOnly = true;
            this.colG2Context.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2Context.OptionsColumn.TabStop = false;
            // 
            // colG2LangName
            // 
            resources.ApplyResources(this.colG2LangName, "colG2LangName");
            this.colG2LangName.FieldName = "LangName";
            this.colG2LangName.Name = "colG2LangName";
            this.colG2LangName.OptionsColumn.AllowEdit = false;
            this.colG2LangName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2LangName.OptionsColumn.AllowMove = false;
            this.colG2LangName.OptionsColumn.AllowShowHide = false;
            this.colG2LangName.OptionsColumn.ReadOnly = true;
            this.colG2LangName.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2LangName.OptionsColumn.TabStop = false;
            // 
            // colG2UrlTemplate
            // 
            resources.ApplyResources(this.colG2UrlTemplate, "colG2UrlTemplate");
            this.colG2UrlTemplate.FieldName = "UrlTemplate";
            this.colG2UrlTemplate.MinWidth = 150;
            this.colG2UrlTemplate.Name = "colG2UrlTemplate";
            this.colG2UrlTemplate.OptionsColumn.AllowEdit = false;
            this.colG2UrlTemplate.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2UrlTemplate.OptionsColumn.AllowMove = false;
            this.colG2UrlTemplate.OptionsColumn.AllowShowHide = false;
            this.colG2UrlTemplate.OptionsColumn.ReadOnly = true;
            this.colG2UrlTemplate.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2UrlTemplate.OptionsColumn.TabStop = false;
            // 
            // colG2RouteName
            // 
            resources.ApplyResources(this.colG2RouteName, "colG2RouteName");
            this.colG2RouteName.FieldName = "RouteName";
            this.colG2RouteName.Name = "colG2RouteName";
            this.colG2RouteName.OptionsColumn.AllowEdit = false;
            this.colG2RouteName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2RouteName.OptionsColumn.AllowMove = false;
            this.colG2RouteName.OptionsColumn.AllowShowHide = false;
            this.colG2RouteName.OptionsColumn.ReadOnly = true;
            this.colG2RouteName.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2RouteName.OptionsColumn.TabStop = false;
            // 
            // colG2IsUsed
            // 
            resources.ApplyResources(this.colG2IsUsed, "colG2IsUsed");
            this.colG2IsUsed.FieldName = "IsUsed";
            this.colG2IsUsed.Name = "colG2IsUsed";
            this.colG2IsUsed.OptionsColumn.AllowEdit = false;
            this.colG2IsUsed.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colG2IsUsed.OptionsColumn.AllowMove = false;
            this.colG2IsUsed.OptionsColumn.AllowShowHide = false;
            this.colG2IsUsed.OptionsColumn.ReadOnly = true;
            this.colG2IsUsed.OptionsColumn.ShowInCustomizationForm = false;
            this.colG2IsUsed.OptionsColumn.TabStop = false;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // workTabHeader
            // 
            resources.ApplyResources(this.workTabHeader, "workTabHeader");
            this.workTabHeader.Image = global::EasyWeb.Client.Icons.ResourceIcons.png48_ew_routing;
            this.workTabHeader.Name = "workTabHeader";
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_ConfirmClose_Message);
            this.localizable.Strings.Add(this.Lang_ConfirmClose_Caption);
            // 
            // Lang_ConfirmClose_Message
            // 
            resources.ApplyResources(this.Lang_ConfirmClose_Message, "Lang_ConfirmClose_Message");
            // 
            // Lang_ConfirmClose_Caption
            // 
            resources.ApplyResources(this.Lang_ConfirmClose_Caption, "Lang_ConfirmClose_Caption");
            // 
            // WorkTab_EwRoutingData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.workTabHeader);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "WorkTab_EwRoutingData";
            this.TabName = "Routing";
            this.TabNameFull = "Nastavení URL routingu";
            this.Load += new System.EventHandler(this.WorkTab_EwRoutingData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeRouting)).EndInit();
            this.tabPagePriority.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarButtonItem btnEdit;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem btnDeleteContext;
        private DevExpress.XtraBars.PopupMenu popupGrid;
        /// <summary>
        /// Supplies QxModule for the save and add-context calls, and the shared bar controller and
        /// images used by barManager.
        /// </summary>
        private ModuleIndex moduleIndex;
        private DevExpress.XtraBars.BarButtonItem btn_SaveData;
        private DevExpress.XtraBars.BarButtonItem btn_AddContext;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageNormal;
        private DevExpress.XtraTab.XtraTabPage tabPagePriority;
        private DevExpress.XtraGrid.GridControl gridControlPriority;
        /// <summary>
        /// Read-only, multi-select, sorted descending by Priority then SubPriority; its RowStyle
        /// and DoubleClick events drive shading and editing.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPriority;
        private DevExpress.XtraGrid.Columns.GridColumn colG2ModuleName;
        private DevExpress.XtraGrid.Columns.GridColumn colG2Context;
        private DevExpress.XtraGrid.Columns.GridColumn colG2LangName;
        private DevExpress.XtraGrid.Columns.GridColumn colG2UrlTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn colG2EwTemplateTextInherited;
        private DevExpress.XtraGrid.Columns.GridColumn colG2Priority;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private EasyWeb.Client.Components.Shared.WorkTabHeader workTabHeader;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colG2RouteName;
        /// <summary>
        /// Read-only tree whose NodeCellStyle, FocusedNodeChanged, DoubleClick, MouseDown and
        /// PreviewKeyDown events are handled above.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeRouting;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coltName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coltUrlTemplate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coltEwTemplateTextInherited;
        private System.Windows.Forms.ImageList imageListNodes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coltPriority;
        private DevExpress.XtraGrid.Columns.GridColumn colG2SubPriority;
        private DevExpress.XtraGrid.Columns.GridColumn colG2IsCustomRoute;
        /// <summary>
        /// Check-style button that starts pressed; its Down state is passed to the helper on every
        /// refill and toggling it triggers one.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btn_ShowUnusedData;
        private DevExpress.XtraBars.BarButtonItem btnCleanUpInactiveModule;
        private DevExpress.XtraGrid.Columns.GridColumn colG2IsUsed;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coltItemTemplatNameTextInherited;
        private DevExpress.XtraGrid.Columns.GridColumn colG2ItemTemplateNameTextInherited;
        private DevExpress.XtraBars.BarButtonItem btnDeleteContextLang;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        /// <summary>
        /// Message and caption shown by AskToDiscardChanges, filled from localized resources.
        /// </summary>
        private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmClose_Message;
        private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmClose_Caption;
    }
}
