/*
 * Shows the relation rows of one parent object in a grid and lets the user add, remove, tag and
 * annotate them. `Init` must run first: it reads the placement XML into `_configuration`, may
 * point `qxQuery` at another module query, adds custom columns and builds the batch menu.
 * `SetViewActive` then loads rows through `tableViewManager` only while `IsLoaded` is false.
 * Changing `Lang` reloads only data that is already loaded. Every add or remove goes through
 * `EwObjectsRelationHelper` and then reloads the table. Selection changes re-enable menu items by
 * their tag, and most object lookups are virtual hooks that return empty by default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Data;
using System.Drawing;

using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraBars;

using Tortadex.Application;
using Tortadex.CentaurClient;

using Centaur.Client;
using Centaur.Data;
using Centaur.Client.Qx;

using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

using EasyWeb.Client.Interfaces.SubViews;
using EasyWeb.Interfaces;
using EasyWeb.Client.Components.Edits;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using Zenrilin.Utils;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.EwObjects.EwSysObjectRelation {
    public partial class EwSysObjectRelationParentsControlGrid : UserControlWithState {
        /// <summary>
        /// When this holds two parts joined by a colon, `Init` redirects the query: "modA:queryB"
        /// sets the module name to "modA" and the query identifier to "queryB".
        /// </summary>
        protected string QueryIdentifier { get; set; }
        /// <summary>
        /// Filled in `Init` from `GetCustomGridColumns`; null means no extra columns are built.
        /// </summary>
        public IList<RelationCustomGridColumnsProperties> CustomGridColumns { get; private set; }
        private string _Lang;

        /// <summary>
        /// The setter writes the value into the query's "Lang" parameter and reloads only if data
        /// is already loaded. A value set before the first load is simply picked up by `LoadData`.
        /// Nothing of this runs in designer mode.
        /// </summary>
        public string Lang {
            get {
                return this._Lang;
            }
            set {
                this._Lang = value;
                if(!TortadexApplication.DesignMode) {
                    this.tableViewManager.QxQuery.Params["Lang"] = this.Lang;
                    if(this.tableViewManager.IsLoaded) {
                        this.tableViewManager.ReloadData();
                    }
                }
            }
        }
        /// <summary>
        /// The instance is never replaced, only its `Identifier` is overwritten. `LoadData` skips
        /// loading while its `ObjectId` is blank.
        /// </summary>
        private readonly EwObjectIdentifier _ParentObject = new EwObjectIdentifier();
        /// <summary>
        /// Null until `Init` assigns it. `LoadData`, `AddRelatedObjects` and `StateReadWritePrefix`
        /// all dereference it, so they need `Init` to have run.
        /// </summary>
        private EwSysObjectRelationSubViewControlConfig _configuration;
        protected EwSysObjectRelationSubViewControlConfig Configuration {
            get {
                return this._configuration;
            }
        }
        protected string ParentObjectIdentifier {
            get {
                return this._ParentObject.Identifier;
            }
        }
        public Color RelatedFieldHeaderBackColor { get; set; }
        public Color RelatedFieldColumnBackColor { get; set; }
        /// <summary>
        /// Starting value for `RelatedFieldColumnBackColor`, used by
        /// `tableViewManager_RowCellStyle` for "Relation*" cells.
        /// </summary>
        private readonly Color _relatedFieldColumnBackColorDefault = Color.AliceBlue;
        public ISubViewControlPlacementInfo SubViewControlPlacementInfo { get; private set; }

        public EwSysObjectRelationParentsControlGrid() {
            this.InitializeComponent();
            // The header colour is derived from the designer's header panel colour: 20% darker for
            // the Dark style, 20% lighter otherwise. The designer sets the Light style, so the
            // lighter branch is the usual one.
            this.RelatedFieldHeaderBackColor = this.tableViewManager.GridViewColorStyle == GridViewColorStyleType.Dark ?
                this.gridViewMain.Appearance.HeaderPanel.BackColor.Darker(0.2f) :
                this.gridViewMain.Appearance.HeaderPanel.BackColor.Lighter( 0.2f );
            this.RelatedFieldColumnBackColor = this._relatedFieldColumnBackColorDefault;
            // Routes manager selection changes into the virtual hook, so overrides see every
            // change.
            this.tableViewManager.SelectionChanged += ( object sender, EventArgs args ) => { this.OnSelectionChanged(); };
        }

        /// <summary>
        /// An override that skips the base call stops menu items from being re-enabled on
        /// selection.
        /// </summary>
        protected virtual void OnSelectionChanged() {
            this.RefreshActions();
        }

        private void RefreshActions() {
            var selectedCount = this.tableViewManager.SelectedRowsCount;
            this.UpdatePopupMenuItemsEnabled( this.barManager.Items.OfType<BarItem>(), selectedCount );
            // Also walks the batch submenu's own links, so items reached only through that submenu
            // get the same rule. Setting `Enabled` twice with the same value is harmless.
            this.UpdatePopupMenuItemsEnabled( this.smenu_BatchFunctions.ItemLinks.OfType<BarItemLink>().Select( il => il.Item ), selectedCount );
        }

        /// <summary>
        /// Tag rules, compared case-insensitively: "multi" and "delete" need at least one selected
        /// row, "single" and "edit" need exactly one. With 3 rows selected, multi is on and single
        /// is off; with 0 rows both are off. Items with any other tag, such as "reload" or
        /// "create", keep their state.
        /// </summary>
        private void UpdatePopupMenuItemsEnabled( IEnumerable<BarItem> barItems, int selectedCount ) {
            var isMulti = selectedCount >= 1;
            var isSingle = selectedCount == 1;
            Action<BarItem, object> SetEnabledByProperties = (BarItem bi, object tag) => {
                var t = Convert.ToString( tag );
                if(StringComparer.OrdinalIgnoreCase.Compare( t, "multi" ) == 0) {
                    bi.Enabled = isMulti;
                } else if(StringComparer.OrdinalIgnoreCase.Compare( t, "single" ) == 0) {
                    bi.Enabled = isSingle;
                } else if(StringComparer.OrdinalIgnoreCase.Compare( t, "edit" ) == 0) {
                    bi.Enabled = isSingle;
                } else if(StringComparer.OrdinalIgnoreCase.Compare( t, "delete" ) == 0) {
                    bi.Enabled = isMulti;
                }
            };
            foreach(var item in barItems) {
                // For items whose `Tag` wraps an `IPopupMenuItem`, the rule string is read from
                // that wrapper's own `Tag` instead.
                if(item.Tag is IPopupMenuItem pmi) {
                    SetEnabledByProperties( item, pmi.Tag );
                } else {
                    SetEnabledByProperties( item, item.Tag );
                }
                if(item is BarSubItem subItem) {
                    // Recursion handles submenus at any depth with the same selection count.
                    this.UpdatePopupMenuItemsEnabled( subItem.ItemLinks.OfType<BarItemLink>().Select( il => il.Item ), selectedCount );
                }
            }
        }

        /// <summary>
        /// A null controller leaves `Lang` unchanged. Otherwise the value goes through the `Lang`
        /// setter, which can trigger a reload.
        /// </summary>
        private void SetLangContextController(ILangContextController langContextController) {
            if(langContextController != null) {
                this.Lang = langContextController.Lang;
            }
        }

        protected virtual List<RelationCustomGridColumnsProperties> GetCustomGridColumns() { return null; }
        /// <summary>
        /// Returns a new instance on each access. `Init` reads it once and keeps the result in
        /// `_configuration`.
        /// </summary>
        protected virtual EwSysObjectRelationSubViewControlConfig SubViewConfiguration {
            get {
                return new EwSysObjectRelationSubViewControlConfig();
            }
        }
        protected virtual string DetailDialogTitle { get { return null; } }
        protected virtual void PreInit() { }

        
        /// <summary>
        /// The order matters. The configuration is deserialized before `PreInit` so overrides can
        /// read it, and the query redirect runs after `PreInit` so a `QueryIdentifier` set there
        /// still takes effect. Resetting `IsLoaded` makes the next `SetViewActive` load afresh.
        /// </summary>
        public void Init(ISubViewControlPlacementInfo subViewControlPlacementInfo) {
            this.SubViewControlPlacementInfo = subViewControlPlacementInfo;
            this._configuration = this.SubViewConfiguration;
            this._configuration.Deserialize( this.SubViewControlPlacementInfo.XmlConfig );
            this.PreInit();
            if(!string.IsNullOrWhiteSpace( this.QueryIdentifier )) {
                // `RemoveEmptyEntries` makes "a::b" still yield two parts. Inputs like "a" or
                // "a:b:c" give another count and keep the designer query.
                var strArrParts = this.QueryIdentifier.Trim().Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                if(strArrParts.Length == 2) {
                    // The module provider is cleared so the query is resolved through
                    // `QxModuleName` on the shared connection.
                    this.qxQuery.QxModuleProvider = null;
                    this.qxQuery.Connection = this.moduleIndex.CentaurProvider.CentaurConnection;
                    this.qxQuery.QueryIdentifier = strArrParts[1];
                    this.qxQuery.QxModuleName = strArrParts[0];
                }
            }
            this.CustomGridColumns = this.GetCustomGridColumns();
            this.tableViewManager.IsLoaded = false;
            this.BuildMenuByConfiguration();
            this.BuildCustomGridColumns(this.gridViewMain);
            this.RefreshActions();
        }

        /// <summary>
        /// Each custom field gets both a `DataColumn` (string when no type is given) and a visible
        /// grid column named "column_" plus the field name. Field names must differ from each other
        /// and from the designer's columns, or `DataColumnCollection.Add` throws.
        /// </summary>
        protected virtual void BuildCustomGridColumns(GridView gridView) {
            if(this.CustomGridColumns == null)
                return;
            // Makes sure the grid and its view are set up before columns are added to them.
            gridView.GridControl.ForceInitialize();
            foreach(var gridCustomColumn in this.CustomGridColumns) {
                this.tableGrid.Columns.Add( new DataColumn( gridCustomColumn.FieldName, gridCustomColumn.FieldDataType ?? typeof( string ) ) );
                var newGridColumn = gridView.Columns.Add();
                newGridColumn.Caption = gridCustomColumn.Caption;
                // Only template-designer users see the raw field name in the tooltip, e.g.
                // "Caption" on one line and "[ FieldX ]" on the next.
                if(PermsHelper.UserLevelTemplateDesigner) {
                    newGridColumn.ToolTip = gridCustomColumn.Caption + Environment.NewLine + $"[ {gridCustomColumn.FieldName} ]";
                }
                newGridColumn.FieldName = gridCustomColumn.FieldName;
                newGridColumn.Visible = true;
                newGridColumn.Width = gridCustomColumn.Width;
                newGridColumn.Name = "column_" + gridCustomColumn.FieldName;
                newGridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                newGridColumn.VisibleIndex = gridCustomColumn.VisibleIndex;
                if(gridCustomColumn.HAlignment != null) {
                    newGridColumn.AppearanceCell.TextOptions.HAlignment = gridCustomColumn.HAlignment.Value;
                }
            }
        }

        /// <summary>
        /// Called on every `SetViewActive`, so an override must cope with being run repeatedly.
        /// </summary>
        protected virtual void BuildMenuCustom(DevExpress.XtraBars.Bar toolBarMain, DevExpress.XtraBars.BarItem batchFunctions) { }

        /// <summary>
        /// Each common tag gets a pair of items, set and remove, both sending "TagChange" with
        /// `Add` true or false. The tag goes into the item's `Data`, where `ExecuteBatchCommand`
        /// reads it back. The built list then replaces the batch submenu's links.
        /// </summary>
        protected virtual void BuildMenuByConfiguration() {
            var popupMenuInfo = new Zenrilin.Windows.Forms.PopupMenuDevExpress();
            string[] tags = this.Configuration.CommonTagsArray;
            if(tags != null && tags.Length > 0) {
                popupMenuInfo.CreateDivider();
                string caption = Properties.Resources.MenuItem_SetTag_Caption_Prefix;
                string captionR = Properties.Resources.MenuItem_RemTag_Caption_Prefix;
                foreach(var tag in tags) {
                    popupMenuInfo.CreateItem( caption + tag, ( IPopupMenuItem i ) => { this.ExecuteBatchCommand( i, "TagChange", new Params() { { "Add", DataType.Boolean, true } }, true ); }, "multi" ).Data = tag;
                    popupMenuInfo.CreateItem( captionR + tag, ( IPopupMenuItem i ) => { this.ExecuteBatchCommand( i, "TagChange", new Params() { { "Add", DataType.Boolean, false } }, true ); }, "multi" ).Data = tag;
                }
                popupMenuInfo.CreateDivider();
            }
            popupMenuInfo.CreateDivider();
            popupMenuInfo.CreateItem( Properties.Resources.MenuItem_SetNote, ( IPopupMenuItem i ) => { this.ExecuteBatchCommand( i, "SetNote" ); }, "multi" );
            // rekonštruovanie menu tabuľky
            popupMenuInfo.ReconstructPopupMenu( this.smenu_BatchFunctions.ItemLinks );
        }

        /// <summary>
        /// Reads the int "Id" of each selected row, which is the relation row id, not an object id.
        /// </summary>
        private int[] GetSelectedIdList(){
            var selectedIdList = this.tableViewManager.GetSelectedRows().Select(r => r.Field<int>("Id")).ToArray();
            return selectedIdList;
        }

        protected DataRow[] GetSelectedRows() {
            return this.tableViewManager.GetSelectedRows();
        }

        /// <summary>
        /// Flow: collect the selected ids, build the command-specific parameters, optionally
        /// confirm, append extra parameters, then the ids and command name, execute, and reload.
        /// With no selection, or an unknown command, nothing is sent.
        /// </summary>
        private void ExecuteBatchCommand(IPopupMenuItem menuItem, string aCommand, Params extraParams = null, bool ask = true) {
            var selectedIdList = this.GetSelectedIdList();
            if(selectedIdList.Length == 0) {
                return;
            }

            Params parms = null;
            switch(aCommand) {
                case "SetNote":
                    parms = this.GetNoteParams();
                    break;
                case "TagChange":
                    // The tag text comes from the menu item's `Data`, set in
                    // `BuildMenuByConfiguration`. An empty tag leaves `parms` null, so the command
                    // is dropped.
                    var tag = Convert.ToString( menuItem.Data );
                    if(!string.IsNullOrEmpty( tag ) && AskUserHelper.AskForMultipleRecordsChange( selectedIdList.Length )) {
                        parms = new Params() { { "Tag", DataType.String, tag } };
                    }
                    break;
            }

            // ak operácia nie je podporovaná nastavenie parms na null terminate nish
            if(parms == null) {
                return;
            }

            // potvrdenie akcie užívateľom
            if(ask && !AskUserHelper.AskForMultipleRecordsChange( selectedIdList.Length )) {
                return;
            }

            // pridanie parametrov
            if(extraParams != null && extraParams.Count > 0) {
                // Extra parameters, such as `Add` for "TagChange", are appended after the
                // command-specific ones.
                foreach(var p in extraParams) {
                    parms.Add( p );
                }
            }
            // vykonanie príkazu
            parms.Add( "EwObjectRelationIds", DataType.IntArray, selectedIdList );
            // The ids and the command name are added last, after all optional parameters.
            parms.Add( "Command", DataType.String, aCommand );
            EwObjectsRelationHelper.ExecuteBatchCommand( parms );
            // aktualizácia náhľadu
            this.tableViewManager.ReloadData();
        }

        /// <summary>
        /// With one selected row, the dialog is prefilled with its note, and null is returned if
        /// the trimmed result is unchanged. Example: note "abc" entered as " abc " gives null, so
        /// nothing is sent. With several rows the dialog starts blank and any confirmed text, even
        /// empty, is returned. A cancelled dialog also returns null.
        /// </summary>
        private Params GetNoteParams() {
            var forChange = this.tableViewManager.GetSelectedRows().Select(r => r.Field<string>("RelationNote")).ToList();
            var snote = "";
            var hide = false;
            if(forChange.Count == 1) {
                hide = true;
                snote = forChange[0];
            }
            using(var dlgEditString = new EasyWeb.Client.Dialogs.DialogItemName()) {
                dlgEditString.NameValue = snote;
                if(dlgEditString.Execute()) {
                    var newText = dlgEditString.NameValue.Trim();
                    if(!hide || !string.Equals( snote, newText )) {
                        var param = new Params();
                        param.Add( "Note", DataType.String, newText );
                        return param;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Copies only the identifier and marks the data stale, so the next `SetViewActive` reloads
        /// for the new parent.
        /// </summary>
        private void SetParentObject( EwObjectIdentifier aParentObject ) {
            this._ParentObject.Identifier = aParentObject.Identifier;
            this.tableViewManager.IsLoaded = false;
        }

        /// <summary>
        /// Loading happens at most once until something resets `IsLoaded`, but `BuildMenuCustom`
        /// runs on every activation.
        /// </summary>
        public void SetViewActive() {
            if(!this.tableViewManager.IsLoaded) {
                this.LoadData();
            }
            this.BuildMenuCustom( this.toolBar, this.smenu_BatchFunctions );
        }
        /// <summary>
        /// With a blank parent `ObjectId` nothing is requested. The `SubViewParams` keys "Lang",
        /// "ParentObject" and "RelationTypeIdentifier" match the query parameters declared in the
        /// designer.
        /// </summary>
        private void LoadData() {
            if(string.IsNullOrWhiteSpace( _ParentObject.ObjectId ))
                return;
            this.tableViewManager.SubViewParams["DetailDialogTitle"] = this.DetailDialogTitle;
            this.tableViewManager.SubViewParams["Lang"] = this.Lang;
            this.tableViewManager.SubViewParams["ParentObject"] = this._ParentObject.Identifier;
            this.tableViewManager.SubViewParams["RelationTypeIdentifier"] = this._configuration.Identifier;
            this.tableViewManager.LoadData();
        }

        /// <summary>
        /// Headers of fields starting with "Relation" are tinted: the designer's relation columns
        /// other than "Id", plus any custom field with that prefix.
        /// </summary>
        private void gridViewMain_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e) {
            if(e.Column != null) {
                if(e.Column.FieldName.StartsWith( "Relation" )) {
                    e.Appearance.BackColor = this.RelatedFieldHeaderBackColor;
                }
            }

        }
        /// <summary>
        /// The raw tags value is converted through `TagsHelper` for display only. A null value
        /// reaches it as an empty string through `Convert.ToString`.
        /// </summary>
        private void gridViewMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if(e.Column.Equals( colRelationTags )) {
                e.DisplayText = TagsHelper.ConvertTagsFromDbValue( Convert.ToString( e.Value ) );
            }
        }

        private void tableViewManager_RefreshActionsOnSelectionChange(object sender, EventArgs e) {
            this.RefreshActions();
        }

        /// <summary>
        /// Uses the same "Relation" prefix rule as the header tint, so headers and cells match.
        /// </summary>
        private void tableViewManager_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
            if(e.Column.FieldName.StartsWith( "Relation" )) {
                e.Appearance.BackColor = this.RelatedFieldColumnBackColor;
            }
        }

        /// <summary>
        /// The default returns an empty array, so Create adds nothing unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual EwObjectIdentifier[] GetEwObjectIdentifiersOfObjectsToAddAsRelated(Zenrilin.NamedParams pars) {
            return new EwObjectIdentifier[] { };
        }

        /// <summary>
        /// Throws when no parent is set. Otherwise it passes `Lang` to the selection hook and adds
        /// whatever that hook returns.
        /// </summary>
        private void tableViewManager_CustomCreate( TableViewCustomActionEventArgs e ) {
            var parentObjectIdentifier = this._ParentObject.Identifier;
            if(string.IsNullOrWhiteSpace( parentObjectIdentifier )) {
                throw new CentaurClientException( "Parent object is undefined" );
            }

            Zenrilin.NamedParams pars = new Zenrilin.NamedParams();
            pars.Add( "Lang", this.Lang );

            var selection = GetEwObjectIdentifiersOfObjectsToAddAsRelated( pars );
            if(selection != null  && selection.Length > 0) {
                this.AddRelatedObjects( () => selection );
            }
        }

        /// <summary>
        /// Removes by relation row ids and reloads only when the helper reports success. The
        /// designer disables `ConfirmDelete`, and this handler asks nothing either.
        /// </summary>
        private void tableViewManager_CustomDelete( TableViewCustomActionEventArgs e ) {
            var relatedObjectIds = this.tableViewManager.GetSelectedRows().Select(r => r.Field<int>("Id")).ToArray();

            var removedCount = EwObjectsRelationHelper.RemoveRelatedItems( relatedObjectIds );
            if(removedCount) {
                this.tableViewManager.Reload();
            }
        }

        /// <summary>
        /// Refreshes one row on the server: it sends the query identifier, the current query
        /// parameters and each key field's value, typed from the output table's column type. It
        /// then copies back only the returned parameters that name existing columns.
        /// </summary>
        private void tableViewManager_CustomRefreshDataRow(TableViewRowRefreshEventArgs e) {
            var row = e.DataRow;
            var qSvc = new CentaurParamsService() { Connection = this.qxQuery.GetConnection(), ErrorHandling = Centaur.Client.CentaurErrorHandling.ThrowAndShowErrorMessage, Action = "qx_system:qx_query_refresh_row" };
            qSvc.LinesCollection.Add(this.qxQuery.QxObjectIdentifierFull);
            qSvc.Params.AssignFrom( this.qxQuery.Params );
            foreach(var key in this.qxQuery.GetKeyFields()) {
                var dataValue = row[key];
                var dataColumn = this.qxQuery.OutDataTable.Columns[key];
                qSvc.Params.Add( key, Centaur.Data.DataTypeUtils.SystemDataTypeToDataType( dataColumn.DataType ), dataValue );
            }
            qSvc.ExecuteRequest();
            row.BeginEdit();
            try {
                // Any first response line other than "true" leaves the row values as they were.
                if(qSvc.Response.Lines[0] == "true") {
                    foreach(Param param in qSvc.Response.Params) {
                        if(this.qxQuery.OutDataTable.Columns.Contains( param.ParamName )) {
                            row[param.ParamName] = param.Value;
                        }
                    }
                }
            } finally {
                // Runs even when copying fails. Accepting changes keeps a refreshed row from being
                // marked modified, and detached rows are skipped because they have no row state to
                // accept.
                row.EndEdit();
                if(row.RowState != DataRowState.Detached) {
                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Appends the relation type identifier, so each configured relation type keeps its own
        /// saved grid layout. Needs `Init` first.
        /// </summary>
        public override string StateReadWritePrefix {
            get {
                return base.StateReadWritePrefix + this._configuration.Identifier + "/";
            }
        }

        private void SubViewControl_OnStateRead( StateReadWriteEventArgs e ) {
            this.tableViewManager.GridViewLayoutStateRead();
        }

        private void SubViewControl_OnStateWrite( StateReadWriteEventArgs e ) {
            this.tableViewManager.GridViewLayoutStateWrite();
        }

        /// <summary>
        /// Ctrl+V adds related objects from the clipboard; Shift is not checked there. Ctrl+Shift+C
        /// or Ctrl+O copies the selected objects' identifiers. Alt disables both shortcuts.
        /// </summary>
        private void gridViewMain_KeyDown( object sender, KeyEventArgs e ) {
            if(e.KeyCode == Keys.V &&
                e.Control && !e.Alt) {
                this.AddRelatedObjectsFromClipboard();
                e.Handled = true;
            }
            if((e.KeyCode == Keys.C && e.Shift && e.Control && !e.Alt)
                || (e.KeyCode == Keys.O && e.Control && !e.Shift && !e.Alt)) {
                this.CopySelectedRelatedObjectIdListToClipboard();
                e.Handled = true;
            }
        }

        /// <summary>
        /// The identifiers are fetched only when the delegate is invoked. They are linked to the
        /// single parent under the configured relation type. After a reload, the newly added
        /// relation rows are selected by "Id", with the first one as the reference row.
        /// </summary>
        private void AddRelatedObjects(Func<EwObjectIdentifier[]> getIdentifiers) {
            if(this._ParentObject != null) {
                var ewObjectIdentifiersOfObjectsToBeSetAsRelated = getIdentifiers.Invoke();
                if(ewObjectIdentifiersOfObjectsToBeSetAsRelated != null && ewObjectIdentifiersOfObjectsToBeSetAsRelated.Length > 0) {
                    var added = EwObjectsRelationHelper.AddRelatedItems( new[] { this._ParentObject.Identifier }, ewObjectIdentifiersOfObjectsToBeSetAsRelated, this._configuration.Identifier );
                    if(added != null && added.Length > 0) {
                        this.tableViewManager.Reload();
                        var rows = this.tableViewManager.Table.AsEnumerable().Where( r => added.Contains( r.Field<int>( "Id" ) ) ).ToArray();
                        this.tableViewManager.SelectRows( new TableViewManagerSelectionDataRows( rows, new[] { "Id" }, rows[0] ) );
                    }
                }
            }
        }

        /// <summary>
        /// The default returns an empty array, so paste, remove-from-clipboard and Ctrl+V do
        /// nothing unless overridden.
        /// </summary>
        protected virtual EwObjectIdentifier[] GetRelatedObjectsFromClipBoard() {
            return new EwObjectIdentifier[] { };
        }

        /// <summary>
        /// The default returns null, which makes `CopyRelatedObjectIdToClipboard` do nothing.
        /// </summary>
        protected virtual string GetRelatedObjectId(DataRow getSelectedRow) {
            return null;
        }

        /// <summary>
        /// Copies the trimmed identifier of the selected row. A null or empty id leaves the
        /// clipboard untouched.
        /// </summary>
        private void CopyRelatedObjectIdToClipboard() {
            var id = this.GetRelatedObjectId( this.tableViewManager.GetSelectedRow() );
            if(!string.IsNullOrEmpty( id )) {
                Clipboard.SetText( id.Trim() );
            }
        }

        private void AddRelatedObjectsFromClipboard() {
            var selection = this.GetRelatedObjectsFromClipBoard();
            if(selection != null && selection.Length > 0) {
                this.AddRelatedObjects( () => selection );
            }
        }

        private void btn_AddRelatedFromClipboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.AddRelatedObjectsFromClipboard();
        }

        /// <summary>
        /// Unlinks the objects listed on the clipboard, not the grid selection, from the parent
        /// under the configured relation type, then reloads on success.
        /// </summary>
        private void btn_RemoveRelatedObjects_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            var ewObjectIdentifiersOfObjectsToBeRemovedAsRelated = this.GetRelatedObjectsFromClipBoard();
            if(ewObjectIdentifiersOfObjectsToBeRemovedAsRelated != null && ewObjectIdentifiersOfObjectsToBeRemovedAsRelated.Length > 0) {
                var removed = EwObjectsRelationHelper.RemoveRelatedItems( new[] { this._ParentObject.Identifier }, ewObjectIdentifiersOfObjectsToBeRemovedAsRelated, this._configuration.Identifier );
                if(removed) {
                    this.tableViewManager.Reload();
                }
            }
        }

        private void btn_CopyObjectIdToClipboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.CopyRelatedObjectIdToClipboard();
        }

        private void btn_CopySelectedIdList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.CopySelectedRelatedObjectIdListToClipboard();
        }

        /// <summary>
        /// Returns null when nothing is selected. The sequence is lazy, so each row's
        /// "RelationItemObjectId" is cast to string only when the caller enumerates it.
        /// </summary>
        protected virtual IEnumerable<EwObjectIdentifier> GetSelectedRelatedObjects() {
            IEnumerable<EwObjectIdentifier> returnedList = null;
            var selRows = this.GetSelectedRows();
            if(selRows != null && selRows.Length > 0) {
                returnedList = selRows.Select( dr => new EwObjectIdentifier( ( string )dr["RelationItemObjectId"] ) );
            }
            return returnedList;

        }
        
        /// <summary>
        /// The row check here ensures the helper is only called when `GetSelectedRelatedObjects`
        /// returns a sequence rather than null.
        /// </summary>
        private void CopySelectedRelatedObjectIdListToClipboard() {
            var selRows = this.tableViewManager.GetSelectedRows();
            if(selRows != null && selRows.Length > 0) {
                ClipboardHelper.SetClipboardEwObjectIdentifierList( this.GetSelectedRelatedObjects() );
            }
        }
    }

}
