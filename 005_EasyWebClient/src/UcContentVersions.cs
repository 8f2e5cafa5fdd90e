/*
 * Shows the versions of one project item in a grid and manages them through toolbar and
 * right-click popup commands. InitView or Reload call InternalLoadData, which runs qxQueryGrid
 * with the item guid and an optional language, wraps each row in a VersionInfoItem, sorts them and
 * binds the array to the grid. Each selection change goes through DoItemVersionSelectionChanged,
 * which recomputes button states from the focused row and the node's permissions and raises
 * ItemVersionSelectionChanged unless _ChangeTriggerDisable is above zero. Detail-editor updates
 * and version-saved notifications reload the list and restore the focused row. InitView must run
 * first, because GuidItem and ProjectTreeNode read the node it stores.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Zenrilin;
using Zenrilin.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;


namespace EasyWeb.Client
{
    public partial class UcContentVersions : RefsUserControl
    {
        //*********************************************

        private const string cDataClassName = "ew_system:EwSysItemVersion";
        /// <summary>
        /// Rows currently bound to the grid; null until the first load, then replaced by a new
        /// array on every load so GetItemByGuid searches the same set the grid shows.
        /// </summary>
        private VersionInfoItem[] _DataItems = null;
        /// <summary>
        /// A counter rather than a flag so that suppressions nest: a handler raising it to 1 and
        /// InternalLoadData raising it to 2 still leave it at 1 afterwards, and the event fires
        /// again only once it is back to 0.
        /// </summary>
        private int _ChangeTriggerDisable = 0;
        private IProjectTreeNode _ProjectTreeNode = null;
        /// <summary>
        /// True when the node's editor content type is Language; it controls both the language
        /// column's visibility and whether the query is filtered by language.
        /// </summary>
        private bool _IsLanguageContextual = false;
        /// <summary>
        /// Used as a filter only when it is exactly two characters long; any other length loads
        /// every language.
        /// </summary>
        private string _ContextLanguageSelected = string.Empty;

        //*********************************************

        public UcContentVersions()
        {
            InitializeComponent();

            // Subscriptions are skipped in design mode, and Dispose checks the same condition
            // before unsubscribing, so each added handler is removed exactly once.
            if (!TortadexApplication.DesignMode)
            {
                TortadexApplication.DetailEditors[cDataClassName].ItemUpdated += uc_ContentVersions_ItemUpdated;
                ProjectNotifications.ProjectItemVersionSaved += ProjectNotifications_ProjectItemVersionSaved;
            }
        }

        //*********************************************

        private void InternalLoadData(IProjectTreeNode aProjectTreeNode, string aLangContext)
        {
            // Stored before anything else because GuidItem and ProjectTreeNode read this field
            // further down in the same call.
            this._ProjectTreeNode = aProjectTreeNode;
            this._ContextLanguageSelected = aLangContext;
            this._IsLanguageContextual = (this.ProjectTreeNode.ItemEditorType.ContentType == EasyWeb.Interfaces.ItemContentType.Language);

            this.colLanguage.Visible = this._IsLanguageContextual;

            // Rebinding the grid fires FocusedRowChanged; raising the counter keeps that from
            // reaching ItemVersionSelectionChanged while the rows are half loaded.
            this._ChangeTriggerDisable++;
            try
            {

                // The finally block guarantees EndDataUpdate runs even if the query throws, so the
                // grid is never left frozen.
                this.gridViewMain.BeginDataUpdate();
                try
                {

                    this.qxQueryGrid.Params["GuidItem"] = this.GuidItem;
                    // For example "it" adds the Lang parameter, while "" or "ita" removes it; the
                    // removal matters because Params keeps values between calls.
                    if (this._IsLanguageContextual && this._ContextLanguageSelected.Length == 2)
                    {
                        this.qxQueryGrid.Params["Lang"] = this._ContextLanguageSelected;
                    }
                    else
                    {
                        this.qxQueryGrid.Params.Remove("Lang");
                    }
                    List<VersionInfoItem> VersionList = new List<VersionInfoItem>();

                    using (IDataReader vReader = this.qxQueryGrid.ExecuteReader())
                    {
                        while (vReader.Read())
                        {
                            VersionList.Add(new VersionInfoItem(this.GuidItem, vReader));
                        }
                    }

                    // Grid order comes from this comparer, built on the context language, not from
                    // the order the query returns.
                    VersionList.Sort(new VersionInfoItemComparer(this._ContextLanguageSelected));

                    this._DataItems = VersionList.ToArray();

                    this.gridControl.DataSource = this._DataItems;

                }
                finally
                {
                    this.gridViewMain.EndDataUpdate();
                }
            }
            finally
            {
                // Decremented in finally so a failing query cannot leave events suppressed for
                // good.
                this._ChangeTriggerDisable--;
            }
        }

        //*********************************************

        public void InitView(IProjectTreeNode aProjectTreeNode, string aLangContext)
        {
            this.InternalLoadData(aProjectTreeNode, aLangContext);

            // With an empty list no selection update runs, so the buttons keep whatever state they
            // had before.
            if (this._DataItems.Length > 0)
            {
                this.gridViewMain.MoveFirst();
                this.DoItemVersionSelectionChanged();
            }
        }

        void Reload()
        {
            this.InternalLoadData(this.ProjectTreeNode, this._ContextLanguageSelected);

            if (this._DataItems.Length > 0)
            {
                this.gridViewMain.MoveFirst();
            }

            // Runs even when the list is empty, so after the last version is deleted the buttons
            // are reset with no selection.
            this.DoItemVersionSelectionChanged();
        }

        /// <summary>
        /// Leaves focus handling to the caller; the notification handlers use it and then restore
        /// the previous row themselves.
        /// </summary>
        void ReloadWithoutSelect()
        {
            this.InternalLoadData(this.ProjectTreeNode, this._ContextLanguageSelected);
        }

        //*********************************************

        public Guid GuidItem
        {
            // Dereferences the stored node, so it throws NullReferenceException if called before
            // InitView.
            get { return _ProjectTreeNode.GuidItem; }
        }

        public IProjectTreeNode ProjectTreeNode
        {
            get { return _ProjectTreeNode; }
        }

        //*********************************************

        public event ItemVersionSelectionChangedHandler ItemVersionSelectionChanged;

        /// <summary>
        /// Disables every button, then enables them again from the focused row and the node's
        /// permission flags; later assignments override earlier ones.
        /// </summary>
        private void DoItemVersionSelectionChanged()
        {
            this.btnInsert.Enabled = false;
            this.btnEditContent.Enabled = false;
            this.btn_ActiveVersion.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnClone.Enabled = false;
            this.btnCopyGuid.Enabled = false;

            var vItem = this.GetSelectedItem();
            this.btnEditContent.Enabled = (vItem != null);
            this.btn_ActiveVersion.Enabled = (vItem != null);
            // Down shows the check state of the toggle button and follows the focused row's
            // IsActive value.
            this.btn_ActiveVersion.Down = (vItem != null && vItem.IsActive);
            // The edit-content button is shown only when the node has an ItemEditor reporting
            // IsEditable.
            this.btnEditContent.Visibility = (this.ProjectTreeNode.ItemEditor != null && this.ProjectTreeNode.ItemEditor.IsEditable) ? BarItemVisibility.Always : BarItemVisibility.Never;

            if (this._ChangeTriggerDisable == 0 && this.ItemVersionSelectionChanged != null)
            {
                this.ItemVersionSelectionChanged();
            }

            EasyWeb.Interfaces.ItemPermission vPermission = this.ProjectTreeNode.GetItemPermission();

            // Replaces the row-based value set above: the active toggle depends only on Edit
            // permission, even with no row focused.
            this.btn_ActiveVersion.Enabled = (vPermission & EasyWeb.Interfaces.ItemPermission.Edit) > 0;

            if (vItem != null)
            {
                // An active version needs Edit in addition to Write or Delete; for example Write
                // without Edit enables Edit on an inactive version but not on an active one.
                if (vItem.IsActive == true)
                {
                    this.btnEdit.Enabled = ((vPermission & EasyWeb.Interfaces.ItemPermission.Write) > 0) && ((vPermission & EasyWeb.Interfaces.ItemPermission.Edit) > 0);
                    this.btnDelete.Enabled = ((vPermission & EasyWeb.Interfaces.ItemPermission.Delete) > 0) && ((vPermission & EasyWeb.Interfaces.ItemPermission.Edit) > 0);
                }
                else
                {
                    this.btnEdit.Enabled = ((vPermission & EasyWeb.Interfaces.ItemPermission.Write) > 0);
                    this.btnDelete.Enabled = ((vPermission & EasyWeb.Interfaces.ItemPermission.Delete) > 0);

                }

                // Cloning requires the Edit button to be enabled as well as the Clone permission.
                this.btnClone.Enabled = this.btnEdit.Enabled && ((vPermission & EasyWeb.Interfaces.ItemPermission.Clone) > 0);
                this.btnCopyGuid.Enabled = true;
            }

            this.btnInsert.Enabled = (vPermission & EasyWeb.Interfaces.ItemPermission.Clone) > 0;
            // Ends up matching btnEdit, overriding the earlier value based only on whether a row
            // is selected.
            this.btnEditContent.Enabled = this.btnEdit.Enabled;
        }

        private VersionInfoItem GetItemByGuid(string aGuid)
        {
            // A blank or whitespace-only string gives null without parsing; any other text must be
            // a valid guid, or the Guid constructor throws FormatException.
            if (aGuid.Trim() != string.Empty)
            {
                Guid vGuid = new Guid(aGuid);

                foreach (VersionInfoItem vItem in this._DataItems)
                {
                    if (vItem.GuidVersion == vGuid)
                    {
                        return vItem;
                    }
                }
            }

            return null;
        }

        private VersionInfoItem GetSelectedItem()
        {
            // With no focused row the cell value is null, Convert.ToString turns it into an empty
            // string, and the lookup returns null.
            return this.GetItemByGuid(Convert.ToString(this.gridViewMain.GetFocusedRowCellValue("GuidStr")));
        }

        private void gridViewMain_DoubleClick(object sender, EventArgs e)
        {
            this.ExecuteEditor();
        }

        private void btn_EditContent_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExecuteEditor();
        }

        public void ExecuteEditor()
        {
            VersionInfoItem vItem = this.GetSelectedItem();

            if (vItem != null)
            {
                Project.Instance.ExecuteEditor(this.GuidItem, vItem.GuidVersion, this._ContextLanguageSelected);
            }
        }

        /// <summary>
        /// Sends the inverted flag to the project first, then mirrors it on the local item and
        /// repaints the row instead of reloading the list.
        /// </summary>
        private void btn_ActiveVersion_ItemClick(object sender, ItemClickEventArgs e)
        {

            VersionInfoItem vItem = this.GetSelectedItem();

            if (vItem != null)
            {
                Boolean vFlag = vItem.IsActive;

                Project.Instance.SetVersionActiveFlag(vItem.GuidVersion, !vFlag);

                vItem.IsActive = !vFlag;

                this.gridViewMain.UpdateCurrentRow();

            }

        }

        public Guid? SelectedVersion
        {
            get
            {
                VersionInfoItem vItem = this.GetSelectedItem();

                if (vItem != null)
                {
                    return vItem.GuidVersion;
                }

                return null;
            }
        }

        public string SelectedVersionLang
        {
            get
            {
                VersionInfoItem vItem = this.GetSelectedItem();

                if (vItem != null)
                {
                    return vItem.Lang;
                }

                return null;
            }
        }

        private void gridViewMain_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.DoItemVersionSelectionChanged();
        }

        /// <summary>
        /// The new version is not added here; it appears when ItemUpdated reports the Insert and
        /// the handler reloads and focuses it.
        /// </summary>
        private void btnInsert_ItemClick(object sender, ItemClickEventArgs e)
        {
            NamedParams vParams = new NamedParams();

            vParams["EwSysItemId"] = this.GuidItem;
            vParams["lang_contextual"] = this._IsLanguageContextual;
            vParams["lang_default"] = this._ContextLanguageSelected;

            TortadexApplication.DetailEditors[cDataClassName].Execute(DetailEditorAction.Insert, vParams);
        }

        private void btnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.SelectedVersion != null)
            {
                NamedParams vParams = new NamedParams();
                vParams["Id"] = (Guid)this.SelectedVersion;
                vParams["lang_contextual"] = this._IsLanguageContextual;

                TortadexApplication.DetailEditors[cDataClassName].Execute(DetailEditorAction.Edit, vParams);
            }
        }

        /// <summary>
        /// Opens an Insert, not an Edit, passing the source version guid and its version number as
        /// text so the editor can start from that version.
        /// </summary>
        private void btnClone_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.SelectedVersion != null)
            {
                NamedParams vParams = new NamedParams();

                VersionInfoItem vItem = this.GetSelectedItem();

                vParams["Version"] = vItem.Version.ToString();
                vParams["CloneFrom"] = (Guid)vItem.GuidVersion;
                vParams["EwSysItemId"] = (Guid)this.GuidItem;
                vParams["lang_contextual"] = this._IsLanguageContextual;

                TortadexApplication.DetailEditors[cDataClassName].Execute(DetailEditorAction.Insert, vParams);
            }
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Reload();
        }

        private void ProjectNotifications_ProjectItemVersionSaved(ProjectItemNotificationArgs e)
        {
            // Reacts only when the saved version is the one currently focused; other saves leave
            // the grid untouched.
            if (e.GuidVersion == this.SelectedVersion)
            {

                this.gridViewMain.BeginUpdate();
                try
                {
                    Guid? vVersionSelected = this.SelectedVersion;

                    this._ChangeTriggerDisable++;
                    try
                    {
                        this.ReloadWithoutSelect();
                        this.SelectItemByGuid(vVersionSelected);
                    }
                    finally
                    {
                        this._ChangeTriggerDisable--;
                    }

                    // The event is raised only if reloading actually moved the focus, for example
                    // because the saved row is no longer returned by the query.
                    if (vVersionSelected != this.SelectedVersion)
                    {
                        this.DoItemVersionSelectionChanged();
                    }

                }
                finally
                {
                    this.gridViewMain.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Only Insert and Update events whose EwSysItemId matches this item are handled; all other
        /// update types and items are ignored.
        /// </summary>
        void uc_ContentVersions_ItemUpdated(DetailEditorInfo sender, DataClassItemUpdatedEventArgs e)
        {
            switch (e.UpdateType)
            {
                case DataClassItemUpdateType.Insert:
                    if (e.ItemData != null && e.ItemData["EwSysItemId"] != null)
                    {
                        if ((Guid)e.ItemData["EwSysItemId"] == GuidItem)
                        {
                            this.gridViewMain.BeginUpdate();
                            this._ChangeTriggerDisable++;
                            try
                            {
                                this.ReloadWithoutSelect();
                                // Focuses the newly inserted row through its Id, and the selection
                                // event then always fires once the counter is lowered again.
                                SelectItemByGuid((Guid)e.ItemData["Id"]);
                            }
                            finally
                            {
                                this._ChangeTriggerDisable--;
                                this.gridViewMain.EndUpdate();
                            }

                            this.DoItemVersionSelectionChanged();
                        }
                    }
                    break;

                case DataClassItemUpdateType.Update:
                    if (e.ItemData != null && e.ItemData["EwSysItemId"] != null)
                    {
                        if ((Guid)e.ItemData["EwSysItemId"] == GuidItem)
                        {
                            this.gridViewMain.BeginUpdate();
                            try
                            {
                                Guid? vVersionSelected = this.SelectedVersion;

                                this._ChangeTriggerDisable++;
                                try
                                {
                                    this.ReloadWithoutSelect();
                                    SelectItemByGuid(vVersionSelected);
                                }
                                finally
                                {
                                    this._ChangeTriggerDisable--;
                                }

                                if (vVersionSelected != this.SelectedVersion)
                                {
                                    this.DoItemVersionSelectionChanged();
                                }
                            }
                            finally
                            {
                                this.gridViewMain.EndUpdate();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// A null guid focuses the first row; otherwise rows are matched by the text of the guid
        /// column, and if none matches the focus stays where it was.
        /// </summary>
        void SelectItemByGuid(Guid? guid)
        {
            if (!guid.HasValue)
            {
                gridViewMain.MoveFirst();
            }
            else
            {
                // The match works only if the GuidStr column uses the same text form that
                // Guid.ToString produces.
                String vGuidToFind = guid.ToString();

                for (Int32 i = 0; i < gridViewMain.RowCount; i++)
                {
                    Int32 RowHandle = gridViewMain.GetRowHandle(i);

                    if (Convert.ToString(gridViewMain.GetRowCellValue(RowHandle, this.colGuid)) == vGuidToFind)
                    {
                        gridViewMain.FocusedRowHandle = RowHandle;
                        return;
                    }
                }
            }
        }

        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.SelectedVersion != null)
            {
                // After deleting, Reload focuses the first remaining row and refreshes the
                // buttons.
                Project.Instance.VersionDelete((Guid)this.SelectedVersion);
                this.Reload();
            }
        }

        private void btnCopyGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reads the focused row object directly instead of looking it up by guid in
            // _DataItems.
            VersionInfoItem vItem = this.gridViewMain.GetFocusedRow() as VersionInfoItem;

            if (vItem != null)
            {
                Clipboard.SetText(vItem.GuidStr);
            }
        }

        private void gridViewMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Opens the popup at the cursor's screen position; this handler does not move the
                // focused row.
                popupGrid.ShowPopup(Control.MousePosition);
            }
        }

        protected override void Dispose(bool disposing)
        {

            // The handlers are attached to shared application objects, so they are removed here;
            // otherwise those objects would keep this control alive and go on calling it after
            // disposal.
            if (!TortadexApplication.DesignMode)
            {
                TortadexApplication.DetailEditors[cDataClassName].ItemUpdated -= uc_ContentVersions_ItemUpdated;
                ProjectNotifications.ProjectItemVersionSaved -= ProjectNotifications_ProjectItemVersionSaved;
            }


            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
