/*
 * Shows, in a read-only multi-select grid, the relation rows that link one parent object to its
 * related items, and lets the user add, remove, tag, annotate and reorder them. Init must run
 * first: it stores the placement info, deserializes the configuration, can point the query at
 * another module, applies caption overrides and builds the batch submenu and any extra columns. A
 * parent is then set through SetViewContext or IDetailEditorSubViewControl.InitView, which marks
 * the data unloaded, and SetViewActive loads it through tableViewManager using qxQuery. Each
 * change goes through EwObjectsRelationHelper and is followed by a reload, and selection changes
 * re-enable toolbar and menu items by their tags.
 */
namespace EasyWeb.Client.EwObjects.EwSysObjectRelation
{
    using Centaur.Client;
    using Centaur.Client.Qx;
    using Centaur.Data;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using EasyWeb.Client;
    using EasyWeb.Client.Dialogs;
    using EasyWeb.Client.SubViews;
    using EasyWeb.Interfaces;
    using EasyWeb.Client.Interfaces.SubViews;
    using Tortadex.Application;
    using Tortadex.CentaurClient;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Zenrilin;
    using Zenrilin.Utils;
    using Zenrilin.Windows.Forms;
    using DataSet = System.Data.DataSet;
    using static EasyWeb.Client.SubViews.SubViewsHelper;
    using DevExpress.XtraBars;
    using EasyWeb.Client.Components.Edits;
    using Zenrilin.Windows.Forms.DevExpress;

    public abstract partial class EwSysObjectRelationSubViewControlGrid : SubViewControlRelationBase, ISelectedContextSubViewControl, ISubViewDataControl, IDetailEditorSubViewControl
    {
        #region Member variables

        /// <summary>
        /// Readonly: SetParentObject copies the identifier into this same instance instead of
        /// replacing it, so the arrays built from it in the add and remove paths always carry the
        /// current parent.
        /// </summary>
        private readonly EwObjectIdentifier _ParentObject = new EwObjectIdentifier();
        /// <summary>
        /// Default for RelatedFieldColumnBackColor, which the constructor applies.
        /// </summary>
        private readonly Color _relatedFieldColumnBackColorDefault = Color.AliceBlue;
        /// <summary>
        /// Stays 0 until Init copies PosIndex from the placement info.
        /// </summary>
        private int _posIndex;
        /// <summary>
        /// Stays null until Init copies the placement caption.
        /// </summary>
        private string _caption;
        private string _Lang;
        /// <summary>
        /// Null until Init runs; LoadData, StateReadWritePrefix, BuildMenuByConfiguration and
        /// AddOrRemoveRelatedObjects all read it, so none of them may be reached before Init.
        /// </summary>
        private EwSysObjectRelationSubViewControlConfig _configuration;

        #endregion


        #region Constructor

        /// <summary>
        /// The derived header color is read from gridViewMain, so it can only be worked out after
        /// InitializeComponent has built the grid and manager.
        /// </summary>
        public EwSysObjectRelationSubViewControlGrid()
        {
            InitializeComponent();

            // The designer sets the Standard color style, so on construction the header color
            // comes out 20% lighter than the header panel; only the AlternateRows style gives the
            // darker variant.
            RelatedFieldHeaderBackColor = tableViewManager.GridViewColorStyle == GridViewColorStyleType.AlternateRows ?
                   gridViewMain.Appearance.HeaderPanel.BackColor.Darker(0.2f) : gridViewMain.Appearance.HeaderPanel.BackColor.Lighter(0.2f);
            RelatedFieldColumnBackColor = _relatedFieldColumnBackColorDefault;

            // Selection changes go through the virtual OnSelectionChanged, so a subclass can add
            // its own work and still keep the default refresh of enabled actions.
            tableViewManager.SelectionChanged += (a, b) => OnSelectionChanged();
        }

        #endregion


        public override int PosIndex
        {
            get { return _posIndex; }
        }
        
        public override string Caption
        {
            get { return _caption; }
        }


        #region Properties

        /// <summary>
        /// Caption overrides for the four clipboard menu items; Init applies each one only when it
        /// is non-blank, so they must be set before Init, for example in PreInit.
        /// </summary>
        protected string Menu_AddRelatedFromClipboard_Caption { get; set; }
        
        protected string Menu_CopyObjectIdToClipboard_Caption { get; set; }

        protected string Menu_CopySelectedIdList_Caption { get; set; }

        protected string Menu_RemoveRelatedObjects_Caption { get; set; }

        /// <summary>
        /// Optional "module:query" pair; Init uses it only when a split on ':' gives exactly two
        /// non-empty parts, so "mod:View" sets module "mod" and query "View", while "View" or
        /// "a:b:c" keeps the designer query.
        /// </summary>
        protected string QueryIdentifier { get; set; }

        /// <summary>
        /// Filled by Init from GetCustomGridColumns; null means no extra columns are added.
        /// </summary>
        public IList<RelationCustomGridColumnsProperties> CustomGridColumns { get; private set; }

        /// <summary>
        /// Setting the value writes the Lang query parameter and, if data is already loaded,
        /// reloads it, even when the value has not changed; in design mode only the field is
        /// stored.
        /// </summary>
        public string Lang
        {
            get
            {
				return _Lang;
            }
            set
            {
                _Lang = value;
                if (!TortadexApplication.DesignMode)
                {
                    tableViewManager.QxQuery.Params["Lang"] = Lang;
                    if (tableViewManager.IsLoaded)
                    {
                        tableViewManager.ReloadData(true);
                    }
                }
            }
        }

        protected EwSysObjectRelationSubViewControlConfig Configuration
        {
            get { return _configuration; }
        }

        protected string ParentObjectIdentifier
        {
            get { return _ParentObject.Identifier; }
        }

        /// <summary>
        /// Back color for the headers of every column whose field name begins with "Relation",
        /// custom columns included.
        /// </summary>
        public Color RelatedFieldHeaderBackColor { get; set; }

        /// <summary>
        /// Cell back color for the same "Relation" prefixed columns, applied in
        /// tableViewManager_RowCellStyle.
        /// </summary>
        public Color RelatedFieldColumnBackColor { get; set; }

        public ISubViewControlPlacementInfo SubViewControlPlacementInfo { get; private set; }

        #endregion

        #region Protected SubView methods

        /// <summary>
        /// Supplies the objects the user picked to add as related; pars carries "Lang". A null or
        /// empty result adds nothing.
        /// </summary>
        protected abstract EwObjectIdentifier[] GetEwObjectIdentifiersOfObjectsToAddAsRelated(Zenrilin.NamedParams pars);

        protected virtual void OnSelectionChanged()
        {
            RefreshActions();
        }

        /// <summary>
        /// Runs two passes: the items registered in barManager, then the items linked into the
        /// batch submenu, so runtime-built batch items are covered whether or not barManager lists
        /// them.
        /// </summary>
        private void RefreshActions()
        {
            var selectedCount = tableViewManager.SelectedRowsCount;

            UpdatePopupMenuItemsEnabled(barManager.Items.OfType<BarItem>(), selectedCount);
            UpdatePopupMenuItemsEnabled(smenu_BatchFunctions.ItemLinks.OfType<BarItemLink>().Select(il => il.Item), selectedCount);
        }

        /// <summary>
        /// Tags "multi" and "delete" need at least one selected row, "single" and "edit" need
        /// exactly one; matching ignores case, and other tags such as "reload" or "create", or no
        /// tag, leave Enabled alone. With 3 rows selected, btnDelete and btn_CopySelectedIdList are
        /// enabled while btnEdit and btn_CopyObjectIdToClipboard are disabled.
        /// </summary>
        private void UpdatePopupMenuItemsEnabled(IEnumerable<BarItem> barItems, int selectedCount)
        {
            bool isMulti = selectedCount >= 1;
            bool isSingle = selectedCount == 1;
            Action<BarItem, object> applyTag = (bi, tag) =>
                        {
                            string t = Convert.ToString(tag);
                            if (String.Compare(t, "multi", StringComparison.OrdinalIgnoreCase) == 0)
                                bi.Enabled = isMulti;
                            else if (String.Compare(t, "single", StringComparison.OrdinalIgnoreCase) == 0)
                                bi.Enabled = isSingle;
                            else if (String.Compare(t, "edit", StringComparison.OrdinalIgnoreCase) == 0)
                                bi.Enabled = isSingle;
                            else if (String.Compare(t, "delete", StringComparison.OrdinalIgnoreCase) == 0)
                                bi.Enabled = isMulti;
                        };
            foreach (var bi in barItems)
            {
                // An item whose Tag holds an IPopupMenuItem takes its tag from that wrapper
                // instead of from its own Tag.
                var pbi = bi.Tag as IPopupMenuItem;
                if (pbi != null)
                {
                    applyTag(bi, pbi.Tag);
                }
                else
                {
                    applyTag(bi, bi.Tag);
                }

                // Submenus recurse, so nested items are updated too; the submenu itself has
                // already had its own tag applied, for example "multi" on smenu_BatchFunctions.
                if (bi is DevExpress.XtraBars.BarSubItem sbi)
                    UpdatePopupMenuItemsEnabled(sbi.ItemLinks.OfType<DevExpress.XtraBars.BarItemLink>().Select(il => il.Item), selectedCount);
            }
        }

        /// <summary>
        /// A null controller leaves Lang as it is and causes no reload.
        /// </summary>
        private void SetLangContextController(ILangContextController langContextController)
        {
            if (langContextController != null)
                Lang = langContextController.Lang;
        }

        /// <summary>
        /// Returning null means BuildCustomGridColumns adds nothing.
        /// </summary>
        protected virtual List<RelationCustomGridColumnsProperties> GetCustomGridColumns()
        {
            return null;
        }

        /// <summary>
        /// Init reads this once, stores the instance and deserializes the placement XmlConfig into
        /// it, so an override should return a new object that Deserialize can fill.
        /// </summary>
        protected virtual EwSysObjectRelationSubViewControlConfig SubViewConfiguration
        {
            get
            {
                return new EwSysObjectRelationSubViewControlConfig();
            }
        }

        /// <summary>
        /// Passed on to the table view manager as the "DetailDialogTitle" sub-view parameter each
        /// time data is loaded.
        /// </summary>
        protected virtual string DetailDialogTitle
        {
            get { return null; }
        }

        /// <summary>
        /// Runs after the configuration is deserialized and before the query redirect and caption
        /// overrides, so a subclass can set QueryIdentifier and the Menu_ captions here from
        /// Configuration.
        /// </summary>
        protected virtual void PreInit()
        {
        }

        public void Init(ISubViewControlPlacementInfo subViewControlPlacementInfo)
        {
            this.SubViewControlPlacementInfo = subViewControlPlacementInfo;
            _configuration = SubViewConfiguration;
            _configuration.Deserialize(SubViewControlPlacementInfo.XmlConfig);

            PreInit();

            if (!String.IsNullOrWhiteSpace(this.QueryIdentifier))
            {
                // Clearing QxModuleProvider and setting QxModuleName makes the query resolve by
                // module name over the direct connection, instead of through the module provider
                // set by the designer.
                var modEntPair = this.QueryIdentifier.Trim()
                                                .Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (modEntPair.Length == 2)
                {
                    qxQuery.QxModuleProvider = null;
                    qxQuery.Connection = moduleIndex.CentaurProvider.CentaurConnection;
                    qxQuery.QueryIdentifier = modEntPair[1];
                    qxQuery.QxModuleName = modEntPair[0];
                }
            }

            CustomGridColumns = GetCustomGridColumns();
            if (!String.IsNullOrWhiteSpace(Menu_CopyObjectIdToClipboard_Caption))
                btn_CopyObjectIdToClipboard.Caption = Menu_CopyObjectIdToClipboard_Caption;
            if (!String.IsNullOrWhiteSpace(Menu_AddRelatedFromClipboard_Caption))
                btn_AddRelatedFromClipboard.Caption = Menu_AddRelatedFromClipboard_Caption;
            if (!String.IsNullOrWhiteSpace(Menu_CopySelectedIdList_Caption))
                btn_CopySelectedIdList.Caption = Menu_CopySelectedIdList_Caption;
            if (!String.IsNullOrWhiteSpace(Menu_RemoveRelatedObjects_Caption))
                btn_RemoveRelatedObjects.Caption = Menu_RemoveRelatedObjects_Caption;

            this._caption = SubViewControlPlacementInfo.Caption;
            this._posIndex = SubViewControlPlacementInfo.PosIndex;

            // Forces the next SetViewActive to load data, even when the control was loaded before
            // Init.
            tableViewManager.IsLoaded = false;

            BuildMenuByConfiguration();
            BuildCustomGridColumns(gridViewMain);

            // Sets the initial enabled state for an empty selection, which disables every "multi",
            // "single", "edit" and "delete" item.
            RefreshActions();
        }

        /// <summary>
        /// For each entry, adds a data column to tableGrid (string when FieldDataType is null) and
        /// a visible grid column named "column_" plus the field name. A field name that tableGrid
        /// already contains makes DataTable throw a DuplicateNameException.
        /// </summary>
        protected virtual void BuildCustomGridColumns(GridView gridView)
        {
            if (CustomGridColumns == null)
                return;

            // Makes the grid create its columns before new ones are added, so VisibleIndex is
            // applied against the complete column set.
            gridView.GridControl.ForceInitialize();

            foreach (var item in CustomGridColumns)
            {
                tableGrid.Columns.Add(new System.Data.DataColumn(item.FieldName, item.FieldDataType ?? typeof(string)));

                var col = gridView.Columns.Add();
                col.Caption = item.Caption;
                // Template designers also see the field name in the tooltip, for example the
                // caption, a line break, then "[ Price ]".
                if (PermsHelper.UserLevelTemplateDesigner)
                    col.ToolTip = item.Caption + Environment.NewLine + "[ " + item.FieldName + " ]";
                col.FieldName = item.FieldName;
                col.Visible = true;
                col.Width = item.Width;
                col.Name = "column_" + item.FieldName;
                col.SortOrder = ColumnSortOrder.None;
                col.VisibleIndex = item.VisibleIndex;
                if (item.HAlignment.HasValue)
                    col.AppearanceCell.TextOptions.HAlignment = item.HAlignment.Value;
            }
        }

        /// <summary>
        /// Called from SetViewActive on every activation, not once, so an override that adds items
        /// has to cope with being run more than once.
        /// </summary>
        protected virtual void BuildMenuCustom(Bar toolBarMain, BarItem batchFunctions)
        { }

        /// <summary>
        /// Every item is created with the "multi" tag. For configured tags ["A","B"] the submenu
        /// gets a divider, set A, remove A, set B, remove B, two dividers, then Set note and Set
        /// position; with no tags only one divider comes before the note and position items.
        /// </summary>
        protected virtual void BuildMenuByConfiguration()
        {
            var localMenu = new PopupMenuDevExpress();

            string[] tags = Configuration.CommonTagsArray;

            if (tags != null && tags.Length > 0)
            {
                localMenu.CreateDivider();
                string set = Properties.Resources.MenuItem_SetTag_Caption_Prefix;
                string rem = Properties.Resources.MenuItem_RemTag_Caption_Prefix;
                foreach (var item in tags)
                {
                    // Each tag item keeps the tag name in Data, which ExecuteBatchCommand reads
                    // back; the extra "Add" flag tells set apart from remove.
                    localMenu.CreateItem(set + item, (i) => {
                        ExecuteBatchCommand(i, "TagChange", new Params { { "Add", DataType.Bool, true } });
                    }, "multi").Data = item;
                    localMenu.CreateItem(rem + item, (i) => {
                        ExecuteBatchCommand(i, "TagChange", new Params { { "Add", DataType.Bool, false } });
                    }, "multi").Data = item;
                }
                localMenu.CreateDivider();
            }
            localMenu.CreateDivider();

            localMenu.CreateItem(Properties.Resources.MenuItem_SetNote, (i) => {
                ExecuteBatchCommand(i, "SetNote");
            }, "multi");
            localMenu.CreateItem(Properties.Resources.MenuItem_SetPosition, (i) => {
                ExecuteBatchCommand(i, "SetPosition");
            }, "multi");
            localMenu.ReconstructPopupMenu(smenu_BatchFunctions.ItemLinks);
        }

        #endregion

        #region Private data methods

        /// <summary>
        /// Reads the integer "Id" column of every selected row; these are the relation row ids, not
        /// the related objects' ids.
        /// </summary>
        private int[] GetSelectedIdList()
        {
            return tableViewManager.GetSelectedRows().Select(r => r.Field<int>("Id")).ToArray();
        }

        protected System.Data.DataRow[] GetSelectedRows()
        {
            return tableViewManager.GetSelectedRows();
        }

        /// <summary>
        /// Returns without action when nothing is selected or when the command's parameter step
        /// yields null (dialog cancelled, value unchanged, unknown command). Otherwise the extra
        /// params, the id list and the command name are appended, the helper is called and the grid
        /// is reloaded.
        /// </summary>
        private void ExecuteBatchCommand(IPopupMenuItem menuItem, string aCommand, Params extraParams = null, bool ask = true)
        {
            int[] ids = GetSelectedIdList();

            if (ids.Length == 0)
                return;
            Params parameters = null;

            switch (aCommand)
            {
                case "SetNote":
                    parameters = GetNoteParams();
                    break;
                case "SetPosition":
                    parameters = GetPositionParams();
                    break;
                case "TagChange":
                    var tag = Convert.ToString(menuItem.Data);

                    // An empty tag, or a refusal at this confirmation, leaves parameters null and
                    // ends the command.
                    if (!String.IsNullOrEmpty(tag) && AskUserHelper.AskForMultipleRecordsChange(ids.Length))
                        parameters = new Params { { "Tag", DataType.Text, tag } };
                    break;
                default:
                    parameters = null;
                    break;
            }
            if (parameters != null)
            {
                // Unless ask is false, the user must confirm a change to ids.Length records before
                // anything is sent.
                if (!ask || AskUserHelper.AskForMultipleRecordsChange(ids.Length))
                {
                    if (extraParams != null && extraParams.Count > 0)
                    {
                        foreach (var eitem in extraParams)
                        {
                            parameters.Add(eitem);
                        }
                    }
                    parameters.Add("EwObjectRelationIds", DataType.ListOfRowIds, ids);
                    parameters.Add("Command", DataType.Text, aCommand);
                    EwObjectsRelationHelper.ExecuteBatchCommand(parameters);
                    tableViewManager.ReloadData(true);
                }
            }
        }

        /// <summary>
        /// Pre-fills the dialog only when exactly one row is selected. The trimmed result is
        /// returned unless the dialog is cancelled or that single row's note is unchanged; with
        /// several rows any value is applied, even an empty one.
        /// </summary>
        private Params GetNoteParams()
        {
            var currNotes = tableViewManager.GetSelectedRows().Select(r => r.Field<string>("RelationNote")).ToList();

            string cntvalue = "";
            bool oldSet = false;
            if (currNotes.Count == 1)
            {
                oldSet = true;
                cntvalue = currNotes[0];
            }

            using (var fDialog = new DialogItemName())
            {
                fDialog.NameValue = cntvalue;
                if (fDialog.Execute())
                {
                    var newvalue = fDialog.NameValue.Trim();
                    if (!oldSet || !String.Equals(cntvalue, newvalue))
                    {
                        return new Params { { "Note", DataType.Text, newvalue } };
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Only positive integers are accepted: "0", "-3" or "abc" give null, as does "5" when the
        /// single selected row already has position 5.
        /// </summary>
        private Params GetPositionParams()
        {
            var currValues = tableViewManager.GetSelectedRows().Select(r => r.Field<int>("RelationPosition")).ToList();

            int cntvalue = 0;
            bool oldSet = false;
            if (currValues.Count == 1)
            {
                oldSet = true;
                cntvalue = currValues[0];
            }

            using (var fDialog = new DialogItemName())
            {
                fDialog.NameType = DialogItemNameType.Number;
                // A current position of 0 is shown as an empty field.
                fDialog.NameValue = cntvalue == 0 ? null : cntvalue.ToString();
                if (fDialog.Execute())
                {
                    var newvalue = fDialog.NameValue.Trim();
                    int? NewValueInt = null;
                    if (!String.IsNullOrWhiteSpace(newvalue) && Int32.TryParse(newvalue, out int setValue))
                    {
                        NewValueInt = setValue;
                    }
                    if (NewValueInt != null && NewValueInt > 0)
                        if (!oldSet || cntvalue != NewValueInt)
                            return new Params { { "Position", DataType.Integer, (int)NewValueInt } };
                }
            }

            return null;
        }

        #endregion


        #region EasyWeb.Client.Interfaces.SubViews.ISelectedContextSubViewControl, EasyWeb.Client.Interfaces.SubViews.ISubViewDataControl, EasyWeb.Client.Interfaces.SubViews.IDetailEditorSubViewControl Members


        /// <summary>
        /// Only the identifier is copied; the data is marked unloaded so the next SetViewActive
        /// fetches rows for the new parent.
        /// </summary>
        private void SetParentObject(EwObjectIdentifier aParentObject)
        {
            _ParentObject.Identifier = aParentObject.Identifier;
            tableViewManager.IsLoaded = false;
        }

        /// <summary>
        /// Loads only when the data is marked unloaded, then runs the custom menu hook every time.
        /// </summary>
        public void SetViewActive()
        {
            if (!tableViewManager.IsLoaded)
            {
                LoadData();
            }
            BuildMenuCustom(toolBar, smenu_BatchFunctions);
        }

        /// <summary>
        /// Returns early while no parent ObjectId is set, which leaves the data marked unloaded.
        /// The keys Lang, ParentObject and RelationTypeIdentifier match the parameters qxQuery
        /// declares.
        /// </summary>
        private void LoadData()
        {
            if (String.IsNullOrWhiteSpace(_ParentObject.ObjectId))
                return;

            tableViewManager.SubViewParams["DetailDialogTitle"] = this.DetailDialogTitle;
            tableViewManager.SubViewParams["Lang"] = Lang;
            tableViewManager.SubViewParams["ParentObject"] = _ParentObject.Identifier;
            tableViewManager.SubViewParams["RelationTypeIdentifier"] = _configuration.Identifier;

            tableViewManager.LoadData();
        }
        #endregion

        #region Events actions for selection and edit, insert, delete events

        /// <summary>
        /// Prefix match on the field name, so custom columns named "Relation..." get the header
        /// color as well.
        /// </summary>
        private void gridViewMain_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null && e.Column.FieldName.StartsWith("Relation"))
            {
                e.Appearance.BackColor = RelatedFieldHeaderBackColor;
            }
        }


        private void gridViewMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The raw database value of the tags column is converted into the displayed form;
            // other columns keep their default text.
            if (e.Column.Equals(colRelationTags))
                e.DisplayText = EasyWeb.Interfaces.TagsHelper.ConvertTagsFromDbValue(Convert.ToString(e.Value), false);
        }

        private void tableViewManager_RefreshActionsOnSelectionChange(object sender, EventArgs e)
        {
            RefreshActions();
        }

        private void tableViewManager_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName.StartsWith("Relation"))
            {
                e.Appearance.BackColor = RelatedFieldColumnBackColor;
            }
        }

        /// <summary>
        /// Throws when no parent has been set; otherwise asks the subclass for objects and adds
        /// them under the current parent.
        /// </summary>
        private void tableViewManager_CustomCreate(TableViewCustomActionEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(_ParentObject.Identifier))
            {
                throw new CentaurClientException("Parent object is undefined");
            }

            var parameters = new Zenrilin.NamedParams();
            parameters.Add("Lang", this.Lang);
            var ewIdents = GetEwObjectIdentifiersOfObjectsToAddAsRelated(parameters);
            if (ewIdents != null && ewIdents.Length > 0)
            {
                AddOrRemoveRelatedObjects(RelatedListAction.Add, new[] { this._ParentObject }, ewIdents);
            }
        }

        /// <summary>
        /// The designer turns off the manager's delete confirmation and allows multi-select delete,
        /// so every selected relation id goes to the helper, and the grid reloads only when the
        /// helper reports success.
        /// </summary>
        private void tableViewManager_CustomDelete(TableViewCustomActionEventArgs e)
        {
            if (EwObjectsRelationHelper.RemoveRelatedItems(tableViewManager.GetSelectedRows().Select(r => r.Field<int>("Id")).ToArray()))
            {
                tableViewManager.Reload();
            }
        }

        /// <summary>
        /// Refetches one row from the server: the request names the refresh action and the full
        /// query identifier, copies the query parameters, and adds each key field with its value
        /// from the row and a type mapped from the output column's type.
        /// </summary>
        private void tableViewManager_CustomRefreshDataRow(TableViewRowRefreshEventArgs e)
        {
            var dataRow = e.DataRow;

            var ParamsService = new CentaurParamsService();
            ParamsService.Connection = qxQuery.GetConnection();
            ParamsService.ErrorHandling = Centaur.Client.CentaurErrorHandling.RAISE_EXCEPTION;
            ParamsService.Action = "qx_system:qx_query_refresh_row";
            ParamsService.LinesCollection.Add(qxQuery.QxObjectIdentifierFull);

            ParamsService.Params.AssignFrom(qxQuery.Params);

            var keyFields = qxQuery.GetKeyFields();
            foreach (var keyField in keyFields)
            {
                var dbVal = dataRow[keyField];
                var column = qxQuery.OutDataTable.Columns[keyField];
                ParamsService.Params.Add(keyField, DataTypeUtils.SystemDataTypeToDataType(column.DataType), dbVal);
            }

            ParamsService.ExecuteRequest();

            dataRow.BeginEdit();

            try
            {
                // Only a first response line of "true" copies values, and only parameters that
                // match an output column; otherwise the row keeps its old values.
                if (ParamsService.Response.Lines[0] == "true")
                {
                    foreach (Param param in ParamsService.Response.Params)
                    {
                        if (qxQuery.OutDataTable.Columns.Contains(param.ParamName))
                        {
                            dataRow[param.ParamName] = param.Value;
                        }
                    }
                }
            }
            finally
            {
                // EndEdit runs even if copying fails. AcceptChanges then marks the row unchanged,
                // so server values are not seen as local edits; it is skipped for detached rows.
                dataRow.EndEdit();
                if (dataRow.RowState != DataRowState.Detached)
                    dataRow.AcceptChanges();
            }
        }

        #endregion

        /// <summary>
        /// Adding the relation type identifier and "/" keeps grid layouts of different relation
        /// types apart; it relies on Init having set the configuration.
        /// </summary>
        public override string StateReadWritePrefix
        {
            get
            {
                return base.StateReadWritePrefix + _configuration.Identifier + "/";
            }
        }

        #region SubView events

        /// <summary>
        /// Restores the grid layout saved under StateReadWritePrefix.
        /// </summary>
        private void SubViewControl_OnStateRead(StateReadWriteEventArgs e)
        {
            tableViewManager.GridViewLayoutStateRead();
        }

        private void SubViewControl_OnStateWrite(StateReadWriteEventArgs e)
        {
            tableViewManager.GridViewLayoutStateWrite();
        }

        #endregion
        /// <summary>
        /// Becoming visible loads any pending data and runs the custom menu hook.
        /// </summary>
        public override void SetVisible()
        {
            SetViewActive();
        }
        #region Parent Object (Controller) ---> Subview methods

        /// <summary>
        /// Null parents are dropped, and at least one must remain. Clear continues even without
        /// identifiers; Add and Remove need identifiers that share this sub-view's EwObjectPrefix.
        /// After an add, the grid reloads and the returned relation ids are selected, with focus on
        /// the first.
        /// </summary>
        public override void AddOrRemoveRelatedObjects(RelatedListAction action, IEnumerable<EwObjectIdentifier> parentObjects, IEnumerable<EwObjectIdentifier> ewIdentifiers)
        {
            var Parents = parentObjects?.Where(it => it != null).ToList();
            if (Parents != null && Parents.Count > 0)
            {
                var idents = ewIdentifiers?.ToArray();
                if (action == RelatedListAction.Clear || (idents != null && idents.Length > 0))
                {
                    string pfx = this.EwObjectPrefix;

                    // Identifiers with another prefix are silently discarded; if none are left,
                    // Add and Remove stop here.
                    idents = idents?.Where(it => it.Prefix == pfx).ToArray();
                    if (action == RelatedListAction.Clear || (idents != null && idents.Length > 0))
                    {
                        if (action == RelatedListAction.Add)
                        {
                            int[] added = EwObjectsRelationHelper.AddRelatedItems(Parents.Select(it => it.Identifier).ToArray(), idents, this._configuration.Identifier);
                            if (added != null && added.Length != 0)
                            {
                                tableViewManager.Reload();
                                var filtered = tableViewManager.Table.AsEnumerable().Where(r => added.Contains(r.Field<int>("Id"))).ToArray();
                                if (filtered.Length > 0)
                                    tableViewManager.SelectRows(new TableViewManagerSelectionDataRows(filtered, new string[] { "Id" }, filtered[0]));
                            }
                        }
                        else if (EwObjectsRelationHelper.RemoveRelatedItems(Parents.Select(it => it.Identifier).ToArray(), idents, this._configuration.Identifier, action == RelatedListAction.Clear, this.RelatedObjectTypeName))
                        {
                            tableViewManager.Reload();
                        }
                    }
                }
            }
        }

        #endregion

        #region ISelectedContextSubViewControl Members

        void ISelectedContextSubViewControl.InitView(ILangContextController langContextController )
        {
            SetLangContextController(langContextController);
        }

        /// <summary>
        /// Accepts exactly one object id and returns false otherwise. Data is loaded at once only
        /// while visible; a hidden view loads later through SetVisible.
        /// </summary>
        bool ISelectedContextSubViewControl.SetViewContext(string[] subViewEwObjIdArray)
        {
            if (subViewEwObjIdArray == null || subViewEwObjIdArray.Length != 1)
                return false;

            SetParentObject(new EwObjectIdentifier(subViewEwObjIdArray[0]));
            if (Visible)
                SetViewActive();
            return true;
        }

        #endregion

        #region IDetailEditorSubViewControl Members

        /// <summary>
        /// Unlike SetViewContext, this loads immediately whether or not the control is visible.
        /// </summary>
        void IDetailEditorSubViewControl.InitView(string subViewParentEwObjId, ILangContextController langContextController)
        {
            SetLangContextController(langContextController);

            SetParentObject(new EwObjectIdentifier(subViewParentEwObjId));
            SetViewActive();
        }

        #endregion

        #region Ctrl-V, Ctrl-O, ...

        /// <summary>
        /// Ctrl+V adds related objects from the clipboard; Ctrl+Shift+C or Ctrl+O copies the
        /// selected related ids. Alt blocks both.
        /// </summary>
        private void gridViewMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V && e.Control && !e.Alt)
            {
                AddRelatedObjectsFromClipboard();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.C && e.Shift && e.Control && !e.Alt) || (e.KeyCode == Keys.O && e.Control && !e.Shift && !e.Alt))
            {
                CopySelectedRelatedObjectIdListToClipboard();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Default empty array, so adding or removing from the clipboard does nothing unless a
        /// subclass overrides this.
        /// </summary>
        protected virtual EwObjectIdentifier[] GetRelatedObjectsFromClipBoard()
        {
            return new EwObjectIdentifier[0];
        }

        /// <summary>
        /// Default null, so copying a single id does nothing unless overridden.
        /// </summary>
        protected virtual string GetRelatedObjectId(DataRow getSelectedRow)
        {
            return null;
        }

        private void CopyRelatedObjectIdToClipboard()
        {
            var selectedRow = tableViewManager.GetSelectedRow();
            string ormObjectId = GetRelatedObjectId(selectedRow);
            if (!String.IsNullOrEmpty(ormObjectId))
            {
                Clipboard.SetText(ormObjectId.Trim());
            }
        }

        private void AddRelatedObjectsFromClipboard()
        {
            var ewIdentifiers = GetRelatedObjectsFromClipBoard();
            if (ewIdentifiers != null && ewIdentifiers.Length > 0)
            {
                AddOrRemoveRelatedObjects(RelatedListAction.Add, new[] { this._ParentObject }, ewIdentifiers);
            }
        }

        private void btn_AddRelatedFromClipboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddRelatedObjectsFromClipboard();
        }

        /// <summary>
        /// Removes the objects whose identifiers are on the clipboard, not the selected rows.
        /// </summary>
        private void btn_RemoveRelatedObjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            var ewIdentifiers = GetRelatedObjectsFromClipBoard();
            if (ewIdentifiers != null && ewIdentifiers.Length > 0)
            {
                AddOrRemoveRelatedObjects(RelatedListAction.Remove, new[] { this._ParentObject }, ewIdentifiers);
            }
        }

        private void btn_CopyObjectIdToClipboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyRelatedObjectIdToClipboard();
        }

        private void btn_CopySelectedIdList_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopySelectedRelatedObjectIdListToClipboard();
        }

        /// <summary>
        /// Returns null when nothing is selected. The sequence is built lazily from
        /// RelationItemObjectId, and a DBNull in that column makes the string cast throw when it is
        /// enumerated.
        /// </summary>
        protected virtual IEnumerable<EwObjectIdentifier> GetSelectedRelatedObjects()
        {
            IEnumerable<EwObjectIdentifier> result = null;
            DataRow[] selectedRows = GetSelectedRows();
            if (selectedRows != null && selectedRows.Length > 0)
            {
                result = selectedRows.Select(dr => new EwObjectIdentifier((string)dr["RelationItemObjectId"]));
            }
            return result;
        }

        /// <summary>
        /// With no selection the clipboard is left untouched.
        /// </summary>
        private void CopySelectedRelatedObjectIdListToClipboard()
        {
            var selectedRows = tableViewManager.GetSelectedRows();
            if (selectedRows != null && selectedRows.Length > 0)
            {
                var relatedObjects = GetSelectedRelatedObjects();

                EasyWeb.Client.ClipboardHelper.SetClipboardEwObjectIdentifierList(relatedObjects);
            }
        }

        #endregion
    }
}
