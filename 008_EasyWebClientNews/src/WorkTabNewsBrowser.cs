/*
 * Shows the news list as a singleton plug-in work tab; a TableViewManager fills the grid by
 * running a QX query. Before loading, the "only own" check is copied into the query's only_own
 * parameter, and each loaded row gets a localized StatusName and a plain-text TextStripped column.
 * Selection changes recompute which buttons and in-grid edits are allowed from category
 * permissions, ownership and status. Status changes and enabling detail run server commands, then
 * refresh only the selected row. The content editor and the URL map dialog open through the
 * project tree node of the row's Id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Tortadex.Application;
using Tortadex.CentaurClient;
using Zenrilin.Windows.Forms.DevExpress;

using Zenrilin.Utils;

using EasyWeb.Client.News.Properties;
using Centaur.Client;
using Centaur.Data;

namespace EasyWeb.Client.News
{
    /// <summary>
    /// WorkTab which implements listing screen for news.
    /// </summary>
    [PluginForm(Singleton = true)]
    [PluginActionServer("{77ADD97F-CBAE-41cb-9266-260C7904D68A}")]
    [PluginActionIcon("icon_news", typeof(Properties.Resources), MainIcon = true)]
    [PluginActionIcon("png48_news", typeof(Properties.Resources))]
    public partial class WorkTabNewsBrowser : ExecuteWorkTab
    {
        #region -- Form dsigner code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies the shared bar controller applied in the Load handler.
        /// </summary>
        private ModuleIndex moduleIndex;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit standardCheck;
        private Centaur.Client.Qx.QxQuery qxQuery;
        private System.Data.DataTable tableGrid;
        private System.Data.DataSet dataSet;
        private System.Windows.Forms.BindingSource bsData;
        private Tortadex.CentaurClient.TableViewManager tableViewManager;
        private DevExpress.XtraBars.PopupMenu popupMenuGrid;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusName;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colLang;
        private DevExpress.XtraGrid.Columns.GridColumn colIsPublished;
        private DevExpress.XtraGrid.Columns.GridColumn colPriority;
        private DevExpress.XtraGrid.Columns.GridColumn colUserOwner;
        private DevExpress.XtraGrid.Columns.GridColumn colUserPublish;
        private DevExpress.XtraGrid.Columns.GridColumn colUserData1;
        private DevExpress.XtraGrid.Columns.GridColumn colUserData2;
        private DevExpress.XtraGrid.Columns.GridColumn colTsActiveFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colTsActiveTo;
        private DevExpress.XtraGrid.Columns.GridColumn colKeyWords;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private Bar toolBar;
        private BarButtonItem btnRefresh;
        private BarButtonItem btnInsert;
        private BarButtonItem btnEdit;
        private BarButtonItem btnDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colItemId;
        private BarButtonItem btn_CopyGuildToClipboard;
        private BarButtonItem btn_EditContent;
        private DevExpress.XtraGrid.Columns.GridColumn colShowLinkToDetail;
        private BarCheckItem check_ShowTexts;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private BarButtonItem btn_StatusPublished;
        private BarButtonItem btn_StatusTo_Publish;
        private BarButtonItem btn_StatusInactive;
        private BarSubItem smenu_Statuses;
        private BarCheckItem check_ShowOnlyOwn;
        private FilterControlYear filterYear;
        private BarEditItem filter_Year;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editYear;
        private DataColumn tableGrid_Id;
        private DataColumn tableGrid_ItemId;
        private DataColumn tableGrid_EwNwsCategoryId;
        private DataColumn tableGrid_Title;
        private DataColumn tableGrid_SysUserOwnerId;
        private DataColumn tableGrid_TsActiveFrom;
        private DataColumn tableGrid_TsActiveTo;
        private DataColumn tableGrid_Status;
        private DataColumn tableGrid_ItemDate;
        private DataColumn tableGrid_Year;
        private DataColumn tableGrid_Lang;
        private DataColumn tableGrid_Priority;
        private DataColumn tableGrid_KeyWords;
        private DataColumn tableGrid_Text;
        private DataColumn tableGrid_Sufix;
        private DataColumn tableGrid_IsPublished;
        private DataColumn tableGrid_SysUserPublishId;
        private DataColumn tableGrid_UserData1;
        private DataColumn tableGrid_UserData2;
        private DataColumn tableGrid_ShowLinkToDetail;
        private DataColumn tableGrid_CategoryName;
        /// <summary>
        /// IsMy is cast to bool in the selection handler to tell the user's own items from others.
        /// </summary>
        private DataColumn tableGrid_IsMy;
        private DataColumn tableGrid_StatusName;
        private DataColumn tableGrid_UserOwner;
        private DataColumn tableGrid_UserPublish;
        private DataColumn dataColumn1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
        private BarButtonItem menu_UrlMapsDialog;
        private EasyWeb.Client.Components.Shared.WorkTabHeader workTabHeader;

        #endregion

        #region Constructors

        public WorkTabNewsBrowser()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        #endregion

        #region Form events

        private void TestWorkTab_Load(object sender, EventArgs e)
        {
            // Runs on load: the shared controller is set up and the preview mode applied before
            // the first data load.
            menu_UrlMapsDialog.Glyph = EasyWeb.Client.Icons.ActionImages.Link;

            // barManager Controller
            barManager.Controller = moduleIndex.SharedResources.BarAndDockingControllerMain;
            // Also publishes the same controller under the key "barManager_Controller" in the
            // project's object table.
            Project.Instance.Objects["barManager_Controller"] = moduleIndex.SharedResources.BarAndDockingControllerMain;

            this.UpdateGridShowTexts();
            // Data is loaded only after the bar controller and preview option are in place.
            this.tableViewManager.LoadData();
        }

        public override string TabName
        {
            get
            {
                return Properties.Resources.WorkTabNewsBrowser_TabName_News;
            }
        }

        public override string TabNameFull
        {
            get
            {
                return Properties.Resources.WorkTabNewsBrowser_TabNameFull_NewsList;
            }
        }

        #endregion

        #region -- Actions --------------------------

        #region Copy Guid to Clipboard

        private void btn_CopyGuildToClipboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Does nothing without a selection; the Id column is copied in its string form.
            DataRow wRow = tableViewManager.GetSelectedRow();
            if (wRow != null)
            {
                Clipboard.SetText(Convert.ToString(wRow["Id"]));
            }
        }

        #endregion

        #region Edit Content

        private void btn_EditContent_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow wRow = tableViewManager.GetSelectedRow();

            // Becomes true only if the item already has detail in the project or the user agrees
            // to enable it.
            bool wExecuteEditor = false;
            //
            if (wRow != null)
            {
                Guid wNewsGuid = (Guid)wRow["Id"];

                Params wParams;
                // ItemExists reports whether the news item already has detail in the project; the
                // returned wParams is not used here.
                if (Project.Instance.ItemExists(wNewsGuid, out wParams))
                {
                    wExecuteEditor = true;
                }
                else
                {
                    // Only Yes proceeds; No and Cancel leave wExecuteEditor false and send nothing
                    // to the server.
                    if (MessageBox.Show(Properties.Resources.WorkTabNewsBrowser_btn_EditContent_ItemClick_MessageBoxText, Properties.Resources.WorkTabNewsBrowser_btn_EditContent_ItemClick_MessageBoxQuestion, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        Params wEnableDetailParams = new Params();
                        wEnableDetailParams.Add("Id", DataType.Guid, wNewsGuid);
                        // The server command enables the detail for this Id; refreshing the
                        // selected row then reloads it before the editor opens.
                        CentaurParamsService.Execute(CentaurProvider.Connection, "ew_news:news_item_enable_detail", wEnableDetailParams);
                        tableViewManager.RefreshSelectedRow();
                        wExecuteEditor = true;
                    }
                }

                //
                if (wExecuteEditor)
                {
                    // GetOrLoadItemTreeNode may return null, and the editor opens only if the node
                    // lists at least one version; the first one is used with the row's Lang.
                    IProjectTreeNode wProjectTreeNode = Project.Instance.GetOrLoadItemTreeNode(wNewsGuid);
                    if (wProjectTreeNode != null)
                    {
                        Guid[] wVersionGuidList = wProjectTreeNode.GetVersionGuidList();
                        if (wVersionGuidList.Length > 0)
                        {
                            Project.Instance.ExecuteEditor(wNewsGuid, wVersionGuidList[0], Convert.ToString(wRow["Lang"]));
                        }
                    }
                }
            }
        }

        #endregion

        #region ShowTexts

        private void check_ShowTexts_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            UpdateGridShowTexts();
        }

        private void UpdateGridShowTexts()
        {
            // Matches the grid's preview rows to the check item state.
            if (check_ShowTexts.Checked)
                this.gridViewMain.OptionsView.ShowPreview = true;
            else
                this.gridViewMain.OptionsView.ShowPreview = false;
        }

        #endregion

        #endregion

        #region -- Popup menu ------------------------------

        #region Grid events

        private void tableViewManager_CalcDataRow(TableViewRowEventArgs e)
        {
            // Runs for each loaded row. It maps the status code to a display name and fills
            // TextStripped from Text by compressing the HTML and then extracting its text.
            e.DataRow["StatusName"] = GetStatusName(Convert.ToString(e.DataRow["Status"]));

            e.DataRow["TextStripped"] = StringUtils.ExtractTextFromHtml(StringUtils.HtmlCompress(Convert.ToString(e.DataRow["Text"])));
        }

        private object GetStatusName(string aStatus)
        {
            // Unknown codes fall through the switch and are returned unchanged, e.g. "archived"
            // stays "archived"; only the four known codes get localized names.
            string wResult = aStatus;

            switch (aStatus)
            {
                case "new":
                    wResult = Properties.Resources.WorkTabNewsBrowser_GetStatusName_New;
                    break;
                case "to_publish":
                    wResult = Properties.Resources.WorkTabNewsBrowser_GetStatusName_ToPublish;
                    break;
                case "published":
                    wResult = Properties.Resources.WorkTabNewsBrowser_GetStatusName_Publish;
                    break;
                case "inactive":
                    wResult = Properties.Resources.WorkTabNewsBrowser_GetStatusName_Inactive;
                    break;
            }
            return wResult;
        }

        #endregion

        #region Set new Status

        private void btn_StatusChange_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow wRow = tableViewManager.GetSelectedRow();
            //
            if (wRow != null)
            {
                // The status is the item name without its first 10 characters, lowercased. For
                // example, "btn_StatusPublished" gives "published" and "btn_StatusTo_Publish"
                // gives "to_publish".
                string wStatus = Convert.ToString(e.Item.Name.Substring(10).Trim().ToLower());
                // A name that is exactly the 10-character prefix leaves an empty string, which
                // falls back to "inactive".
                if (wStatus == string.Empty)
                    wStatus = "inactive";

                //
                Params wParams = new Params();
                wParams.Add("Id", DataType.Guid, (Guid)wRow["Id"]);
                wParams.Add("Status", DataType.String, wStatus);
                //
                CentaurParamsService.Execute(CentaurProvider.Connection, "ew_news:news_item_set_status", wParams);
                // Only the selected row is reloaded after the status command, not the whole list.
                tableViewManager.RefreshSelectedRow();
            }
        }

        #endregion

        private void check_ShowOnlyOwn_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Reloads the grid after the check changes; the check state reaches the query as
            // only_own in tableViewManager_BeforeLoadData.
            tableViewManager.ReloadData(false);
        }

        private void tableViewManager_BeforeLoadData(object sender, EventArgs e)
        {
            // Copies the current check state into the query parameter each time this handler runs.
            qxQuery.Params["only_own"] = check_ShowOnlyOwn.Checked;
        }

        private void tableViewManager_RefreshActionsOnSelectionChange(object sender, EventArgs e)
        {
            #region  -- Permissions

            DataRow wSelectedRow = tableViewManager.GetSelectedRow();
            if (wSelectedRow != null)
            {
                // tests edit and delete permissions for category which news belongs to
                bool wPermsCatEdit = CentaurProvider.Instance.CheckPermTemplateContext("ew_news:category_edit", Convert.ToString(wSelectedRow["EwNwsCategoryId"]));
                // Each permission is checked with the row's category id as the template context.
                bool wPermsCatCorEdit = CentaurProvider.Instance.CheckPermTemplateContext("ew_news:category_correct", Convert.ToString(wSelectedRow["EwNwsCategoryId"]));
                bool wPermsCatDelete = CentaurProvider.Instance.CheckPermTemplateContext("ew_news:category_delete", Convert.ToString(wSelectedRow["EwNwsCategoryId"]));
                bool wPermsCatPublish = CentaurProvider.Instance.CheckPermTemplateContext("ew_news:category_publish", Convert.ToString(wSelectedRow["EwNwsCategoryId"]));

                bool wPermsEdit = wPermsCatEdit;
                // Own items need only category edit rights, while others also need the correct
                // permission. A published item also needs publish rights. Example: another user's
                // published item, with edit and correct but no publish rights, ends with
                // wPermsEdit false.
                if ((bool)wSelectedRow["IsMy"] == false)
                    wPermsEdit = wPermsCatCorEdit && wPermsCatEdit;
                if (wPermsEdit && Convert.ToString(wSelectedRow["Status"]) == "published")
                    wPermsEdit = wPermsCatPublish;

                // Publishing needs wPermsEdit plus publish rights and deleting needs wPermsEdit
                // plus delete rights; the other actions follow wPermsEdit alone.
                btn_StatusPublished.Enabled = wPermsEdit && wPermsCatPublish;
                btn_StatusTo_Publish.Enabled = wPermsEdit;
                btn_StatusInactive.Enabled = wPermsEdit;
                smenu_Statuses.Enabled = wPermsEdit;
                btnEdit.Enabled = wPermsEdit;
                btn_EditContent.Enabled = wPermsEdit;
                btnDelete.Enabled = wPermsEdit && wPermsCatDelete;

                // The same flags gate in-grid editing and deletion through the view manager, not
                // only the toolbar buttons.
                this.tableViewManager.AllowEdit = wPermsEdit;
                this.tableViewManager.AllowDelete = wPermsEdit && wPermsCatDelete;
            }
            else
            {
                // Without a selection the status, edit, content and delete actions and in-grid
                // edit and delete are all turned off.
                btn_StatusTo_Publish.Enabled = false;
                btn_StatusInactive.Enabled = false;
                btn_StatusPublished.Enabled = false;
                btn_EditContent.Enabled = false;
                btnEdit.Enabled = false;
                smenu_Statuses.Enabled = false;
                btnDelete.Enabled = false;
                this.tableViewManager.AllowEdit = false;
                this.tableViewManager.AllowDelete = false;
            }
            #endregion

        }

        #endregion

        #region -- Filter ------------------------------

        private void WorkTab_NewsBrowser_OnStateRead(StateReadWriteEventArgs e)
        {
            // Stored as the text "true" or "false"; the default "false" and any other stored text
            // leave the check unchecked.
            check_ShowOnlyOwn.Checked = e.StateReadWrite.ReadString("settings", "show_only_my_items", "false") == "true";
        }

        private void WorkTab_NewsBrowser_OnStateWrite(StateReadWriteEventArgs e)
        {
            // Written in the same "true"/"false" form that the read handler compares against.
            e.StateReadWrite.Write("settings", "show_only_my_items", check_ShowOnlyOwn.Checked ? "true" : "false");
        }

        #endregion

        private void popupMenuGrid_Popup(object sender, EventArgs e)
        {
            // test if selected row has localized detail to edit
            bool wDetailExists = false;
            DataRow wRow = tableViewManager.GetSelectedRow();
            if (wRow != null)
            {
                Guid wNewsGuid = (Guid)wRow["Id"];

                Params wParams;
                // The URL map item is enabled only when a row is selected and its item has detail
                // in the project.
                wDetailExists = Project.Instance.ItemExists(wNewsGuid, out wParams);
            }
            menu_UrlMapsDialog.Enabled = wDetailExists;
        }

        private void menu_UrlMapsDialog_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow wRow = tableViewManager.GetSelectedRow();
            if (wRow != null)
            {
                // test if selected row has localized detail to edit
                Guid wNewsGuid = (Guid)wRow["Id"];

                Params wParams;
                // Existence is checked again on click, so the dialog opens only for an item with
                // detail and a loadable tree node. The dialog is limited to the row's language.
                if (Project.Instance.ItemExists(wNewsGuid, out wParams))
                {
                    IProjectTreeNode wProjectTreeNode = Project.Instance.GetOrLoadItemTreeNode(wNewsGuid);

                    if (wProjectTreeNode != null)
                    {
                        FormItemUrlMapsEditorDialog.ExecuteUrlMapDialogForOnlyOneLanguage(wProjectTreeNode, Convert.ToString(wRow["Lang"]));
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
