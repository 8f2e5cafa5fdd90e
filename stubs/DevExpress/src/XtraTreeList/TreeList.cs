// Stand-in for the DevExpress WinForms suite: TreeList, a list with columns whose rows are nodes of a tree, unbound or bound to a data source, and its exports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A details ListView, drawn by the control, with one column per shown TreeListColumn and one
    /// row per node whose parents are expanded; the first cell is indented by level, with a + / -
    /// button for parent nodes and the node's image before the text (CustomDrawNodeIndent and
    /// CustomDrawNodeImages may draw those parts). A click on the button, a double-click, Right /
    /// Left and + / - expand or collapse.
    /// With a DataSource the nodes are made from its rows: KeyFieldName identifies a row and
    /// ParentFieldName names the row's parent. Siblings are sorted by the column with a SortOrder,
    /// or by a CompareNodeValues handler.
    /// </summary>
    public class TreeList : ListView, ISupportInitialize
    {
        const int LevelIndent = 16;
        const int ButtonWidth = 16;

        readonly TreeListNodes _Nodes;
        readonly TreeListColumnCollection _Columns;
        readonly TreeListMultiSelection _Selection;
        readonly TreeListAppearanceCollection _Appearance = new TreeListAppearanceCollection();
        readonly TreeListOptionsView _OptionsView = new TreeListOptionsView();
        readonly TreeListOptionsBehavior _OptionsBehavior = new TreeListOptionsBehavior();
        readonly TreeListOptionsSelection _OptionsSelection = new TreeListOptionsSelection();
        readonly TreeListOptionsMenu _OptionsMenu = new TreeListOptionsMenu();
        readonly TreeListOptionsPrint _OptionsPrint = new TreeListOptionsPrint();
        readonly TreeListOptionsFilter _OptionsFilter = new TreeListOptionsFilter();
        readonly TreeListOptionsLayout _OptionsLayout = new TreeListOptionsLayout();
        readonly StyleFormatConditionCollection _FormatConditions = new StyleFormatConditionCollection();
        readonly RepositoryItemCollection _RepositoryItems = new RepositoryItemCollection();
        readonly UserLookAndFeel _LookAndFeel = new UserLookAndFeel();
        readonly TreeListNodesIterator _NodesIterator;
        readonly TreeListViewInfo _ViewInfo;
        readonly List<TreeListNode> _Shown = new List<TreeListNode>();
        List<TreeListColumn> _ShownColumns = new List<TreeListColumn>();
        TreeListNode _FocusedNode;
        BorderStyles _BorderStyle = BorderStyles.Default;
        object _SelectImageList;
        ImageList _StateImageList;
        int _UpdateLock;
        int _UnboundLoadLock;
        int _SortLock;
        int _InitLock;
        int _SyncLock;
        int _NextNodeId;
        bool _RowsDirty;
        bool _SortNeeded;
        bool _DragStarted;
        string _SearchText = string.Empty;
        DateTime _SearchTime = DateTime.MinValue;

        object _DataSource;
        string _KeyFieldName = "ID";
        string _ParentFieldName = "ParentID";
        string _ImageIndexFieldName = string.Empty;
        IBindingList _BoundList;
        PropertyDescriptorCollection _RecordProperties;
        bool _DataDirty;
        bool _LoadingData;

        public TreeList()
        {
            View = System.Windows.Forms.View.Details;
            OwnerDraw = true;
            FullRowSelect = true;
            HideSelection = false;
            base.MultiSelect = false;
            _Nodes = new TreeListNodes(this, null);
            _Columns = new TreeListColumnCollection(this);
            _Selection = new TreeListMultiSelection(this);
            _NodesIterator = new TreeListNodesIterator(this);
            _ViewInfo = new TreeListViewInfo(this);
            _OptionsView.Changed += delegate { RefreshColumns(); };
            _OptionsSelection.Changed += delegate { base.MultiSelect = _OptionsSelection.MultiSelect; SyncViewSelection(); };
            _FormatConditions.Changed += delegate { RefreshRows(); };
        }

        [Browsable(false)]
        public TreeListNodes Nodes
        {
            get { return _Nodes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new TreeListColumnCollection Columns
        {
            get { return _Columns; }
        }

        /// <summary>The selected nodes (with MultiSelect off, the focused node).</summary>
        [Browsable(false)]
        public TreeListMultiSelection Selection
        {
            get { return _Selection; }
        }

        public TreeListAppearanceCollection Appearance
        {
            get { return _Appearance; }
        }

        public TreeListOptionsView OptionsView
        {
            get { return _OptionsView; }
        }

        public TreeListOptionsBehavior OptionsBehavior
        {
            get { return _OptionsBehavior; }
        }

        public TreeListOptionsSelection OptionsSelection
        {
            get { return _OptionsSelection; }
        }

        public TreeListOptionsMenu OptionsMenu
        {
            get { return _OptionsMenu; }
        }

        public TreeListOptionsPrint OptionsPrint
        {
            get { return _OptionsPrint; }
        }

        public TreeListOptionsFilter OptionsFilter
        {
            get { return _OptionsFilter; }
        }

        public TreeListOptionsLayout OptionsLayout
        {
            get { return _OptionsLayout; }
        }

        public StyleFormatConditionCollection FormatConditions
        {
            get { return _FormatConditions; }
        }

        /// <summary>The editors the columns' ColumnEdit can take (kept for the designer).</summary>
        public RepositoryItemCollection RepositoryItems
        {
            get { return _RepositoryItems; }
        }

        /// <summary>A shared store of editors for the columns (kept only).</summary>
        [DefaultValue(null)]
        public EditorsRepositoryBase ExternalRepository { get; set; }

        public UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }

        [DefaultValue(BorderStyles.Default)]
        public new BorderStyles BorderStyle
        {
            get { return _BorderStyle; }
            set
            {
                _BorderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>The images of the nodes (ImageIndex, SelectImageIndex): an ImageList or an ImageCollection.</summary>
        [DefaultValue(null)]
        public object SelectImageList
        {
            get { return _SelectImageList; }
            set
            {
                _SelectImageList = value;
                ApplyImageList();
            }
        }

        /// <summary>The state images of the nodes (StateImageIndex), shown when there is no SelectImageList.</summary>
        [DefaultValue(null)]
        public new ImageList StateImageList
        {
            get { return _StateImageList; }
            set
            {
                _StateImageList = value;
                ApplyImageList();
            }
        }

        [Browsable(false)]
        public TreeListNodesIterator NodesIterator
        {
            get { return _NodesIterator; }
        }

        [Browsable(false)]
        public TreeListViewInfo ViewInfo
        {
            get { return _ViewInfo; }
        }

        /// <summary>The stand-in edits no cells in place, so no editor is ever active.</summary>
        [Browsable(false)]
        public BaseEdit ActiveEditor
        {
            get { return null; }
        }

        /// <summary>The column of the cell last clicked.</summary>
        [Browsable(false)]
        public TreeListColumn FocusedColumn { get; set; }

        [Browsable(false)]
        public TreeListNode FocusedNode
        {
            get { return _FocusedNode; }
            set { SetFocusedNode(value); }
        }

        /// <summary>Position of the focused node among the shown rows, -1 for none.</summary>
        [Browsable(false)]
        public int FocusedRowIndex
        {
            get { return _Shown.IndexOf(_FocusedNode); }
            set { FocusedNode = value >= 0 && value < _Shown.Count ? _Shown[value] : null; }
        }

        /// <summary>Position of the first row in view among the shown rows.</summary>
        [Browsable(false)]
        public int TopVisibleNodeIndex
        {
            get { return TopItem != null ? TopItem.Index : 0; }
            set
            {
                if (Items.Count == 0) return;
                int index = Math.Max(0, Math.Min(value, Items.Count - 1));
                TopItem = Items[index];
            }
        }

        /// <summary>Every node, expanded or not.</summary>
        [Browsable(false)]
        public int AllNodesCount
        {
            get { return CountNodes(_Nodes); }
        }

        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                LoadFromDataSource();
            }
        }

        /// <summary>The field that identifies a data row (FindNodeByKeyID); "ID" unless set.</summary>
        [DefaultValue("ID")]
        public string KeyFieldName
        {
            get { return _KeyFieldName; }
            set
            {
                _KeyFieldName = value ?? string.Empty;
                if (_DataSource != null) LoadFromDataSource();
            }
        }

        /// <summary>The field that holds the key of a data row's parent row; "ParentID" unless set.</summary>
        [DefaultValue("ParentID")]
        public string ParentFieldName
        {
            get { return _ParentFieldName; }
            set
            {
                _ParentFieldName = value ?? string.Empty;
                if (_DataSource != null) LoadFromDataSource();
            }
        }

        /// <summary>The field of a data row that holds its node's image index.</summary>
        [DefaultValue("")]
        public string ImageIndexFieldName
        {
            get { return _ImageIndexFieldName; }
            set
            {
                _ImageIndexFieldName = value ?? string.Empty;
                RefreshRows();
            }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public event EventHandler SelectionChanged;

        public event BeforeExpandEventHandler BeforeExpand;

        public event NodeEventHandler AfterExpand;

        public event NodeEventHandler AfterCollapse;

        public event NodeEventHandler AfterDragNode;

        public event CompareNodeValuesEventHandler CompareNodeValues;

        public event EventHandler EndSorting;

        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        public event GetSelectImageEventHandler GetSelectImage;

        /// <summary>Raised before the indent of a row is drawn; a handler may change its colour or draw it.</summary>
        public event CustomDrawNodeIndentEventHandler CustomDrawNodeIndent;

        /// <summary>Raised before the image of a row is drawn; a handler may draw under or instead of it.</summary>
        public event CustomDrawNodeImagesEventHandler CustomDrawNodeImages;

        #region Nodes

        /// <summary>Adds a node under the parent (null for a root node); nodeData is the column values in order, or a DataRow whose fields fill the columns of the same field name.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNodes target = parentNode != null ? parentNode.Nodes : _Nodes;
            return target.Add(ToColumnValues(nodeData));
        }

        public void ClearNodes()
        {
            _Nodes.Clear();
        }

        /// <summary>Moves the node (with its children) under the destination node, or to the root for null.</summary>
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode)
        {
            if (sourceNode == null || sourceNode.TreeList != this) return false;
            if (destinationNode == sourceNode || (destinationNode != null && destinationNode.HasAsParent(sourceNode))) return false;
            TreeListNodes owner = sourceNode.OwnerCollection;
            if (owner != null) owner.RemoveQuietly(sourceNode);
            (destinationNode != null ? destinationNode.Nodes : _Nodes).Add(sourceNode);
            return true;
        }

        /// <summary>Moves the node to the position among its siblings.</summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            TreeListNodes owner = node != null ? node.OwnerCollection : null;
            if (owner == null) return;
            owner.RemoveQuietly(node);
            owner.Insert(index, node);
        }

        public void DeleteSelectedNodes()
        {
            BeginUpdate();
            try
            {
                foreach (TreeListNode node in new List<TreeListNode>(_Selection))
                {
                    TreeListNodes owner = node.OwnerCollection;
                    if (owner != null) owner.Remove(node);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>The node whose key (the KeyFieldName value, else its Id) equals the value.</summary>
        public TreeListNode FindNodeByKeyID(object keyID)
        {
            if (keyID == null) return null;
            return FindNode(_Nodes, node => Equals(GetNodeKey(node), keyID));
        }

        /// <summary>The data source row of a node of a bound tree list, else null.</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            return node != null ? node.DataRecord : null;
        }

        public int GetVisibleIndexByNode(TreeListNode node)
        {
            return node == null ? -1 : _Shown.IndexOf(node);
        }

        /// <summary>Focuses the first row and returns its node.</summary>
        public TreeListNode MoveFirst()
        {
            if (_RowsDirty) RefreshRowsNow();
            FocusedNode = _Shown.Count > 0 ? _Shown[0] : null;
            return FocusedNode;
        }

        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null || node.TreeList != this) return;
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                if (!parent.Expanded) parent.Expanded = true;
            int index = _Shown.IndexOf(node);
            if (index >= 0 && index < Items.Count) EnsureVisible(index);
        }

        public void ExpandAll()
        {
            BeginUpdate();
            try
            {
                foreach (TreeListNode node in _Nodes.ToArray()) node.ExpandAll();
            }
            finally
            {
                EndUpdate();
            }
        }

        public void CollapseAll()
        {
            BeginUpdate();
            try
            {
                _NodesIterator.DoOperation(node => node.Expanded = false);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Focuses the node; with MultiSelect off it also becomes the selection. BeforeFocusNode may refuse.</summary>
        public void SetFocusedNode(TreeListNode node)
        {
            if (node == _FocusedNode || (node != null && !IsInTree(node))) return;
            if (!FocusCore(node))
            {
                SyncViewSelection();
                return;
            }
            bool selectionChanged = !_OptionsSelection.MultiSelect && SetSingleSelection(node);
            SyncViewSelection();
            if (selectionChanged) RaiseSelectionChanged();
        }

        /// <summary>Moves the focus (showing the node) and raises FocusedNodeChanged; false when BeforeFocusNode refused.</summary>
        bool FocusCore(TreeListNode node)
        {
            bool canFocus = true;
            // RaiseBeforeFocusNode has an empty body in this stub, so canFocus stays true unless a
            // subclass overrides it. DevExpress TreeList raises a BeforeFocusNode event at this
            // point, and its handlers can refuse the move.
            RaiseBeforeFocusNode(_FocusedNode, node, ref canFocus);
            if (!canFocus) return false;
            TreeListNode oldNode = _FocusedNode;
            _FocusedNode = node;
            if (node != null)
            {
                BeginUpdate();
                try
                {
                    for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                        if (!parent.Expanded) parent.Expanded = true;
                }
                finally
                {
                    EndUpdate();
                }
            }
            RefreshNode(oldNode);
            RefreshNode(node);
            RaiseFocusedNodeChanged(oldNode, node);
            return true;
        }

        /// <summary>Shows the node's values and state anew.</summary>
        public void RefreshNode(TreeListNode node)
        {
            if (node == null || _UpdateLock > 0 || _UnboundLoadLock > 0 || _RowsDirty) return;
            int index = _Shown.IndexOf(node);
            if (index < 0 || index >= Items.Count) return;
            _SyncLock++;
            try
            {
                FillItem(Items[index], node, index);
            }
            finally
            {
                _SyncLock--;
            }
        }

        /// <summary>Shows every row anew (values, colours, images).</summary>
        public void InvalidateNodes()
        {
            RefreshRows();
        }

        #endregion

        #region Updates

        public new void BeginUpdate()
        {
            _UpdateLock++;
            if (_UpdateLock == 1) base.BeginUpdate();
        }

        public new void EndUpdate()
        {
            if (_UpdateLock == 0) return;
            _UpdateLock--;
            if (_UpdateLock == 0)
            {
                base.EndUpdate();
                if (_RowsDirty) RefreshRows();
            }
        }

        /// <summary>Nodes added between BeginUnboundLoad and EndUnboundLoad are shown (and sorted) once at the end.</summary>
        public void BeginUnboundLoad()
        {
            _UnboundLoadLock++;
        }

        public void EndUnboundLoad()
        {
            if (_UnboundLoadLock == 0) return;
            _UnboundLoadLock--;
            if (_UnboundLoadLock == 0 && _RowsDirty) RefreshRows();
        }

        /// <summary>Sorting waits until EndSort.</summary>
        public void BeginSort()
        {
            _SortLock++;
        }

        public void EndSort()
        {
            if (_SortLock == 0) return;
            _SortLock--;
            if (_SortLock == 0 && _SortNeeded) RefreshRows();
        }

        public void BeginInit()
        {
            _InitLock++;
        }

        public void EndInit()
        {
            if (_InitLock == 0) return;
            _InitLock--;
            if (_InitLock > 0) return;
            if (_DataDirty) LoadFromDataSource();
            RefreshColumns();
        }

        /// <summary>Loads a pending data source and builds the rows now, before the control is shown.</summary>
        public void ForceInitialize()
        {
            if (_DataDirty && _InitLock == 0) LoadFromDataSource();
            RefreshColumns();
        }

        /// <summary>Sorts the siblings again by the sort column or the CompareNodeValues handler.</summary>
        public void SortNodes()
        {
            _SortNeeded = true;
            RefreshRows();
        }

        /// <summary>Writes the value of the active editor into the focused cell.</summary>
        public bool PostEditor()
        {
            BaseEdit editor = ActiveEditor;
            // ActiveEditor is always null in this stub, so this always returns false and writes
            // nothing. In DevExpress, PostEditor saves the value of the open cell editor.
            if (editor == null || _FocusedNode == null || FocusedColumn == null) return false;
            _FocusedNode.SetValue(FocusedColumn, editor.EditValue);
            return true;
        }

        #endregion

        #region Hit testing

        /// <summary>What lies under the point (client coordinates).</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            ListViewItem item = GetItemAt(point.X, point.Y);
            if (item == null)
            {
                if (ClientRectangle.Contains(point) && _OptionsView.ShowColumns && Items.Count > 0 && point.Y < Items[0].Bounds.Top)
                    return new TreeListHitInfo(point, null, ColumnAtX(point.X), HitInfoType.Column);
                return new TreeListHitInfo(point, null, null, ClientRectangle.Contains(point) ? HitInfoType.Empty : HitInfoType.None);
            }
            TreeListNode node = item.Tag as TreeListNode;
            TreeListColumn column = ColumnAtX(point.X);
            HitInfoType type = HitInfoType.Cell;
            if (node != null && _ShownColumns.Count > 0 && column == _ShownColumns[0] && base.Columns.Count > 0)
            {
                Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
                FirstCellLayout layout = new FirstCellLayout(this, node, new Rectangle(row.Left, row.Top, base.Columns[0].Width, row.Height));
                if (layout.Indent.Contains(point))
                    type = HitInfoType.RowIndent;
                else if (node.HasChildren && layout.Button.Contains(point))
                    type = HitInfoType.Button;
            }
            return new TreeListHitInfo(point, node, column, type);
        }

        TreeListColumn ColumnAtX(int x)
        {
            int left = -HorizontalScrollOffset();
            for (int i = 0; i < base.Columns.Count && i < _ShownColumns.Count; i++)
            {
                int width = base.Columns[i].Width;
                if (x >= left && x < left + width) return _ShownColumns[i];
                left += width;
            }
            return null;
        }

        int HorizontalScrollOffset()
        {
            if (Items.Count == 0) return 0;
            return -Items[0].GetBounds(ItemBoundsPortion.Entire).Left;
        }

        internal RowInfo GetRowInfo(TreeListNode node)
        {
            int index = node != null ? _Shown.IndexOf(node) : -1;
            if (index < 0 || index >= Items.Count) return null;
            ListViewItem item = Items[index];
            RowInfo row = new RowInfo(node, item.Bounds);
            int left = item.GetBounds(ItemBoundsPortion.Entire).Left;
            for (int i = 0; i < base.Columns.Count && i < _ShownColumns.Count; i++)
            {
                int width = base.Columns[i].Width;
                row.Cells.Add(new CellInfo(_ShownColumns[i], new Rectangle(left, item.Bounds.Top, width, item.Bounds.Height)));
                left += width;
            }
            return row;
        }

        #endregion

        #region Raise methods

        /// <summary>Raises FocusedNodeChanged.</summary>
        protected virtual void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode)
        {
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(oldNode, newNode));
        }

        /// <summary>Asked before the focus moves; setting canFocus false keeps the focus where it is.</summary>
        protected virtual void RaiseBeforeFocusNode(TreeListNode oldNode, TreeListNode node, ref bool canFocus)
        {
        }

        /// <summary>Raises SelectionChanged.</summary>
        protected virtual void RaiseSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>Raises BeforeExpand; canExpand false keeps the node collapsed.</summary>
        protected virtual void RaiseBeforeExpand(TreeListNode node, ref bool canExpand)
        {
            if (BeforeExpand == null) return;
            BeforeExpandEventArgs e = new BeforeExpandEventArgs(node);
            e.CanExpand = canExpand;
            BeforeExpand(this, e);
            canExpand = e.CanExpand;
        }

        protected virtual void RaiseAfterExpand(TreeListNode node)
        {
            if (AfterExpand != null) AfterExpand(this, new NodeEventArgs(node));
        }

        protected virtual void RaiseAfterCollapse(TreeListNode node)
        {
            if (AfterCollapse != null) AfterCollapse(this, new NodeEventArgs(node));
        }

        /// <summary>Called after the user expanded or collapsed a node; prevIndex is its row position before.</summary>
        protected virtual void OnAfterChangeExpanded(TreeListNode node, int prevIndex)
        {
        }

        /// <summary>Raises NodeCellStyle and gives the appearance the cell is drawn with.</summary>
        protected virtual AppearanceObject RaiseGetCustomNodeCellStyle(GetCustomNodeCellStyleEventArgs e)
        {
            if (NodeCellStyle != null) NodeCellStyle(this, e);
            return e.Appearance;
        }

        protected virtual void RaiseAfterDragNode(TreeListNode node)
        {
            if (AfterDragNode != null) AfterDragNode(this, new NodeEventArgs(node));
        }

        protected virtual void RaiseEndSorting()
        {
            if (EndSorting != null) EndSorting(this, EventArgs.Empty);
        }

        #endregion

        #region Exports

        public void ExportToText(string filePath)
        {
            TableExporter.ExportToText(CreateExportTable(), filePath);
        }

        public void ExportToHtml(string filePath)
        {
            TableExporter.ExportToHtml(CreateExportTable(), filePath);
        }

        public void ExportToXml(string filePath)
        {
            TableExporter.ExportToXml(CreateExportTable(), filePath);
        }

        public void ExportToXls(string filePath)
        {
            TableExporter.ExportToXls(CreateExportTable(), filePath);
        }

        public void ExportToXlsx(string filePath)
        {
            TableExporter.ExportToXlsx(CreateExportTable(), filePath);
        }

        public void ExportToRtf(string filePath)
        {
            TableExporter.ExportToRtf(CreateExportTable(), filePath);
        }

        public void ExportToPdf(string filePath)
        {
            TableExporter.ExportToPdf(CreateExportTable(), filePath);
        }

        /// <summary>Every node, expanded or not, with its level.</summary>
        ExportTable CreateExportTable()
        {
            ExportTable table = new ExportTable();
            List<TreeListColumn> columns = ShownColumns();
            foreach (TreeListColumn c in columns) table.Headers.Add(c.GetCaption());
            AddExportRows(table, _Nodes, columns);
            return table;
        }

        static void AddExportRows(ExportTable table, TreeListNodes nodes, List<TreeListColumn> columns)
        {
            foreach (TreeListNode node in nodes)
            {
                table.AddRow(RowTexts(node, columns), node.Level);
                AddExportRows(table, node.Nodes, columns);
            }
        }

        #endregion

        #region Called by nodes, columns and the selection

        internal int NextNodeId()
        {
            return _NextNodeId++;
        }

        internal void OnNodesChanged(bool added)
        {
            if (added) _SortNeeded = true;
            RefreshRows();
        }

        internal void OnNodeRemoved(TreeListNode node)
        {
            bool selectionChanged = _Selection.RemoveWhere(n => n == node || n.HasAsParent(node));
            if (_FocusedNode != null && (_FocusedNode == node || _FocusedNode.HasAsParent(node)))
            {
                TreeListNode oldNode = _FocusedNode;
                _FocusedNode = null;
                if (!_OptionsSelection.MultiSelect) selectionChanged |= SetSingleSelection(null);
                RaiseFocusedNodeChanged(oldNode, null);
            }
            RefreshRows();
            if (selectionChanged) RaiseSelectionChanged();
        }

        internal void OnNodeValueChanged(TreeListNode node)
        {
            if (CompareNodeValues != null || SortColumn() != null)
                SortNodes();
            else
                RefreshNode(node);
        }

        /// <summary>After a change through Selection: with MultiSelect off the last selected node takes the focus and stays the only one.</summary>
        internal void OnSelectionChanged()
        {
            if (!_OptionsSelection.MultiSelect && _Selection.Count > 0)
            {
                TreeListNode target = _Selection[_Selection.Count - 1];
                if (target != _FocusedNode && !FocusCore(target)) target = _FocusedNode;
                SetSingleSelection(target);
            }
            SyncViewSelection();
            RaiseSelectionChanged();
        }

        /// <summary>Expands or collapses the node, asking BeforeExpand / BeforeCollapse first.</summary>
        internal void ChangeExpanded(TreeListNode node, bool expand)
        {
            ChangeExpanded(node, expand, false);
        }

        /// <summary>byUser: a click or key of the user, after which OnAfterChangeExpanded is called too.</summary>
        void ChangeExpanded(TreeListNode node, bool expand, bool byUser)
        {
            if (node.Expanded == expand) return;
            int prevIndex = _Shown.IndexOf(node);
            if (expand)
            {
                bool canExpand = true;
                RaiseBeforeExpand(node, ref canExpand);
                if (!canExpand) return;
            }
            node.SetExpandedCore(expand);
            if (!expand && _FocusedNode != null && _FocusedNode.HasAsParent(node)) SetFocusedNode(node);
            RefreshRows();
            if (expand) RaiseAfterExpand(node); else RaiseAfterCollapse(node);
            if (byUser) OnAfterChangeExpanded(node, prevIndex);
        }

        internal void RefreshColumns()
        {
            if (_InitLock > 0) return;
            _ShownColumns = ShownColumns();
            _SyncLock++;
            try
            {
                base.Columns.Clear();
                foreach (TreeListColumn c in _ShownColumns) base.Columns.Add(c.GetCaption(), c.Width);
                // The headers take no clicks here, so the user cannot sort by clicking a column
                // header. In DevExpress TreeList, a header click sorts by that column.
                HeaderStyle = _OptionsView.ShowColumns ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
                // A ListView draws its grid lines all or none. Lines show only when both
                // ShowHorzLines and ShowVertLines are on, whereas DevExpress can show horizontal
                // or vertical lines alone.
                GridLines = _OptionsView.ShowHorzLines && _OptionsView.ShowVertLines;
                LayoutColumns();
            }
            finally
            {
                _SyncLock--;
            }
            RefreshRows();
        }

        internal void RefreshRows()
        {
            if (_UpdateLock > 0 || _UnboundLoadLock > 0 || _InitLock > 0 || _LoadingData)
            {
                _RowsDirty = true;
                return;
            }
            RefreshRowsNow();
        }

        internal bool HasRecordField(string fieldName)
        {
            return FindRecordProperty(null, fieldName) != null;
        }

        internal bool IsBoundColumn(TreeListColumn column)
        {
            return !string.IsNullOrEmpty(column.FieldName) && HasRecordField(column.FieldName);
        }

        internal object GetRecordValue(object record, string fieldName)
        {
            PropertyDescriptor property = FindRecordProperty(record, fieldName);
            return property != null ? property.GetValue(record) : null;
        }

        internal void SetRecordValue(object record, string fieldName, object value)
        {
            PropertyDescriptor property = FindRecordProperty(record, fieldName);
            if (property != null && !property.IsReadOnly) property.SetValue(record, value ?? DBNull.Value);
        }

        #endregion

        #region Rows

        void RefreshRowsNow()
        {
            if (_SortNeeded && _SortLock == 0) DoSort();
            _RowsDirty = false;
            _Shown.Clear();
            AddShown(_Nodes);
            _SyncLock++;
            base.BeginUpdate();
            try
            {
                Items.Clear();
                for (int i = 0; i < _Shown.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    FillItem(item, _Shown[i], i);
                    Items.Add(item);
                }
            }
            finally
            {
                base.EndUpdate();
                _SyncLock--;
            }
            SyncViewSelection();
        }

        void AddShown(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                if (!node.Visible) continue;
                _Shown.Add(node);
                if (node.Expanded) AddShown(node.Nodes);
            }
        }

        List<TreeListColumn> ShownColumns()
        {
            List<TreeListColumn> list = new List<TreeListColumn>();
            foreach (TreeListColumn c in _Columns) if (c.Visible) list.Add(c);
            list.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return list;
        }

        static string[] RowTexts(TreeListNode node, List<TreeListColumn> columns)
        {
            string[] texts = new string[Math.Max(1, columns.Count)];
            for (int i = 0; i < columns.Count; i++) texts[i] = node.GetDisplayText(columns[i]) ?? string.Empty;
            if (texts[0] == null) texts[0] = string.Empty;
            return texts;
        }

        void FillItem(ListViewItem item, TreeListNode node, int rowIndex)
        {
            string[] texts = RowTexts(node, _ShownColumns);
            item.Tag = node;
            item.UseItemStyleForSubItems = false;
            item.Text = texts[0];
            while (item.SubItems.Count < texts.Length) item.SubItems.Add(string.Empty);
            while (item.SubItems.Count > texts.Length) item.SubItems.RemoveAt(item.SubItems.Count - 1);
            for (int i = 0; i < texts.Length; i++)
            {
                ListViewItem.ListViewSubItem sub = item.SubItems[i];
                if (i > 0) sub.Text = texts[i];
                AppearanceObject appearance = CellAppearance(node, i < _ShownColumns.Count ? _ShownColumns[i] : null, rowIndex);
                sub.BackColor = appearance.BackColor;
                sub.ForeColor = appearance.ForeColor;
                if (appearance.Font != null) sub.Font = appearance.Font;
            }
            item.ImageIndex = NodeImageIndex(node);
        }

        AppearanceObject CellAppearance(TreeListNode node, TreeListColumn column, int rowIndex)
        {
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = BackColor;
            appearance.ForeColor = ForeColor;
            TakeOver(appearance, _Appearance.Row);
            if (_OptionsView.EnableAppearanceEvenRow && rowIndex % 2 == 0) TakeOver(appearance, _Appearance.EvenRow);
            if (_OptionsView.EnableAppearanceOddRow && rowIndex % 2 == 1) TakeOver(appearance, _Appearance.OddRow);
            foreach (StyleFormatCondition condition in _FormatConditions)
                if ((condition.ApplyToRow || condition.Column == column) && condition.Matches(node)) TakeOver(appearance, condition.Appearance);
            return RaiseGetCustomNodeCellStyle(new GetCustomNodeCellStyleEventArgs(column, node, appearance)) ?? appearance;
        }

        static void TakeOver(AppearanceObject target, AppearanceObject source)
        {
            if (source.Options.UseBackColor && !source.BackColor.IsEmpty) target.BackColor = source.BackColor;
            if (source.Options.UseForeColor && !source.ForeColor.IsEmpty) target.ForeColor = source.ForeColor;
            if (source.Options.UseFont && source.Font != null) target.Font = source.Font;
        }

        int NodeImageIndex(TreeListNode node)
        {
            if (_SelectImageList != null)
            {
                bool focused = node == _FocusedNode;
                int index = focused && node.SelectImageIndex >= 0 ? node.SelectImageIndex : node.ImageIndex;
                if (node.DataRecord != null && !string.IsNullOrEmpty(_ImageIndexFieldName))
                {
                    object value = GetRecordValue(node.DataRecord, _ImageIndexFieldName);
                    if (value != null && !(value is DBNull)) index = Convert.ToInt32(value);
                }
                if (GetSelectImage != null)
                {
                    GetSelectImageEventArgs e = new GetSelectImageEventArgs(node, index, focused);
                    GetSelectImage(this, e);
                    index = e.NodeImageIndex;
                }
                return index;
            }
            // Each row shows at most one image. The state image appears only when there is no
            // SelectImageList, whereas DevExpress TreeList draws the state image beside the select
            // image.
            return _StateImageList != null ? node.StateImageIndex : -1;
        }

        void ApplyImageList()
        {
            ImageList list = _SelectImageList as ImageList;
            ImageCollection collection = _SelectImageList as ImageCollection;
            if (list == null && collection != null)
            {
                list = new ImageList();
                if (!collection.ImageSize.IsEmpty) list.ImageSize = collection.ImageSize;
                foreach (Image image in collection.Images) list.Images.Add(image);
            }
            SmallImageList = list ?? _StateImageList;
            RefreshRows();
        }

        /// <summary>Fits the columns into the width when AutoWidth is on; fixed-width columns keep theirs.</summary>
        void LayoutColumns()
        {
            if (!_OptionsView.AutoWidth || base.Columns.Count == 0 || _ShownColumns.Count != base.Columns.Count) return;
            int available = ClientSize.Width - 2;
            int flexible = 0;
            for (int i = 0; i < _ShownColumns.Count; i++)
            {
                if (_ShownColumns[i].OptionsColumn.FixedWidth) available -= _ShownColumns[i].Width;
                else flexible += Math.Max(1, _ShownColumns[i].Width);
            }
            if (available <= 0 || flexible == 0) return;
            for (int i = 0; i < _ShownColumns.Count; i++)
            {
                TreeListColumn c = _ShownColumns[i];
                base.Columns[i].Width = c.OptionsColumn.FixedWidth ? c.Width : Math.Max(c.MinWidth, available * Math.Max(1, c.Width) / flexible);
            }
        }

        /// <summary>
        /// Only the first column with a SortOrder, in collection order, counts here. DevExpress
        /// TreeList can sort by several columns, ordered by their SortIndex.
        /// </summary>
        TreeListColumn SortColumn()
        {
            foreach (TreeListColumn c in _Columns)
                if (c.SortOrder != ColumnSortOrder.None) return c;
            return null;
        }

        void DoSort()
        {
            _SortNeeded = false;
            TreeListColumn column = SortColumn();
            if (column == null && CompareNodeValues == null) return;
            ColumnSortOrder order = column != null ? column.SortOrder : ColumnSortOrder.Ascending;
            TreeListColumn compared = column ?? (_ShownColumns.Count > 0 ? _ShownColumns[0] : null);
            Comparison<TreeListNode> comparison = (a, b) =>
            {
                object value1 = compared != null ? a.GetValue(compared) : null;
                object value2 = compared != null ? b.GetValue(compared) : null;
                int result = CompareValues(value1, value2);
                if (order == ColumnSortOrder.Descending) result = -result;
                if (CompareNodeValues == null) return result;
                CompareNodeValuesEventArgs e = new CompareNodeValuesEventArgs(a, b, value1, value2, compared, order);
                e.Result = result;
                CompareNodeValues(this, e);
                return e.Result;
            };
            SortNodes(_Nodes, comparison);
            BeginUpdate();
            try
            {
                RaiseEndSorting();
            }
            finally
            {
                _UpdateLock--;
                if (_UpdateLock == 0) base.EndUpdate();
            }
        }

        static void SortNodes(TreeListNodes nodes, Comparison<TreeListNode> comparison)
        {
            nodes.Sort(comparison);
            foreach (TreeListNode node in nodes) SortNodes(node.Nodes, comparison);
        }

        static int CompareValues(object value1, object value2)
        {
            bool null1 = value1 == null || value1 is DBNull;
            bool null2 = value2 == null || value2 is DBNull;
            if (null1 || null2) return null1 == null2 ? 0 : (null1 ? -1 : 1);
            if (value1 is string || value2 is string)
                return string.Compare(Convert.ToString(value1), Convert.ToString(value2), StringComparison.CurrentCultureIgnoreCase);
            try
            {
                return Comparer.Default.Compare(value1, value2);
            }
            catch (ArgumentException)
            {
                return string.Compare(Convert.ToString(value1), Convert.ToString(value2), StringComparison.CurrentCultureIgnoreCase);
            }
        }

        static object[] ToColumnValues(object nodeData)
        {
            object[] values = nodeData as object[];
            if (values != null) return values;
            DataRow row = nodeData as DataRow;
            if (row != null) return row.ItemArray;
            return null;
        }

        object GetNodeKey(TreeListNode node)
        {
            return string.IsNullOrEmpty(_KeyFieldName) ? node.Id : node.GetValue(_KeyFieldName);
        }

        static TreeListNode FindNode(TreeListNodes nodes, Predicate<TreeListNode> match)
        {
            foreach (TreeListNode node in nodes)
            {
                if (match(node)) return node;
                TreeListNode found = FindNode(node.Nodes, match);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Whether the node is in this tree list (not removed, nor left from an earlier load).</summary>
        bool IsInTree(TreeListNode node)
        {
            for (TreeListNode n = node; n != null; n = n.ParentNode)
            {
                TreeListNodes owner = n.TreeList == this ? n.OwnerCollection : null;
                if (owner == null || owner.IndexOf(n) < 0) return false;
            }
            return true;
        }

        static int CountNodes(TreeListNodes nodes)
        {
            int count = nodes.Count;
            foreach (TreeListNode node in nodes) count += CountNodes(node.Nodes);
            return count;
        }

        bool SetSingleSelection(TreeListNode node)
        {
            List<TreeListNode> list = new List<TreeListNode>();
            if (node != null) list.Add(node);
            return _Selection.SetFromView(list);
        }

        /// <summary>Shows the selection and the focus of the model in the list.</summary>
        void SyncViewSelection()
        {
            if (_RowsDirty) return;
            _SyncLock++;
            try
            {
                for (int i = 0; i < Items.Count && i < _Shown.Count; i++)
                {
                    bool selected = _Selection.Contains(_Shown[i]);
                    if (Items[i].Selected != selected) Items[i].Selected = selected;
                }
                int focused = _Shown.IndexOf(_FocusedNode);
                if (focused >= 0 && focused < Items.Count)
                {
                    Items[focused].Focused = true;
                    EnsureVisible(focused);
                }
            }
            finally
            {
                _SyncLock--;
            }
        }

        /// <summary>Takes the focus and selection the user made in the list into the model.</summary>
        void TakeViewSelection()
        {
            if (_SyncLock > 0 || _RowsDirty) return;
            List<TreeListNode> selected = new List<TreeListNode>();
            foreach (ListViewItem item in SelectedItems)
            {
                TreeListNode node = item.Tag as TreeListNode;
                if (node != null) selected.Add(node);
            }
            TreeListNode focused = FocusedItem != null && FocusedItem.Selected ? FocusedItem.Tag as TreeListNode : null;
            if (focused == null && selected.Count > 0) focused = selected[selected.Count - 1];
            // A click on empty space clears the list's selection; the focus stays where it was.
            if (focused == null) return;
            if (focused != _FocusedNode && !FocusCore(focused))
            {
                SyncViewSelection();
                return;
            }
            if (!_OptionsSelection.MultiSelect)
            {
                selected.Clear();
                selected.Add(focused);
            }
            if (_Selection.SetFromView(selected)) RaiseSelectionChanged();
        }

        #endregion

        #region Drawing

        /// <summary>The parts of a first cell: the indent of the level, the expand button, the image and the text.</summary>
        struct FirstCellLayout
        {
            public Rectangle Indent;
            public Rectangle Button;
            public Rectangle Image;
            public Rectangle Text;

            public FirstCellLayout(TreeList treeList, TreeListNode node, Rectangle cell)
            {
                int x = cell.Left;
                Indent = new Rectangle(x, cell.Top, node.Level * LevelIndent, cell.Height);
                x = Indent.Right;
                Button = new Rectangle(x, cell.Top, ButtonWidth, cell.Height);
                x = Button.Right;
                ImageList images = treeList.SmallImageList;
                int imageWidth = images != null && treeList.NodeImageIndex(node) >= 0 ? images.ImageSize.Width + 2 : 0;
                Image = new Rectangle(x, cell.Top, imageWidth, cell.Height);
                x = Image.Right;
                Text = new Rectangle(x, cell.Top, Math.Max(0, cell.Right - x), cell.Height);
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // The cells are drawn one by one in OnDrawSubItem.
            e.DrawDefault = false;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            TreeListNode node = e.Item.Tag as TreeListNode;
            if (node == null)
            {
                e.DrawDefault = true;
                return;
            }
            bool selected = e.Item.Selected && (Focused || !HideSelection);
            Color back = selected ? SystemColors.Highlight : e.SubItem.BackColor;
            Color fore = selected ? SystemColors.HighlightText : e.SubItem.ForeColor;
            Font font = e.SubItem.Font ?? Font;
            Rectangle cell = e.Bounds;
            using (SolidBrush brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, cell);
            Rectangle textBounds = cell;
            if (e.ColumnIndex == 0)
            {
                FirstCellLayout layout = new FirstCellLayout(this, node, cell);
                DrawIndent(e.Graphics, node, layout.Indent, e.SubItem.BackColor);
                if (node.HasChildren) DrawButton(e.Graphics, layout.Button, node.Expanded, selected ? fore : SystemColors.ControlDarkDark);
                DrawImage(e.Graphics, node, layout.Image);
                textBounds = layout.Text;
            }
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, font, new Rectangle(textBounds.X + 2, textBounds.Y, Math.Max(0, textBounds.Width - 4), textBounds.Height), fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            if (e.ColumnIndex == 0 && e.Item.Focused && Focused) ControlPaint.DrawFocusRectangle(e.Graphics, e.Item.Bounds);
        }

        void DrawIndent(Graphics graphics, TreeListNode node, Rectangle bounds, Color rowBack)
        {
            if (bounds.Width <= 0) return;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = rowBack;
            CustomDrawNodeIndentEventArgs e = new CustomDrawNodeIndentEventArgs(graphics, bounds, node, appearance);
            if (CustomDrawNodeIndent != null) CustomDrawNodeIndent(this, e);
            if (e.Handled) return;
            using (SolidBrush brush = new SolidBrush(e.Appearance.BackColor)) graphics.FillRectangle(brush, bounds);
        }

        static void DrawButton(Graphics graphics, Rectangle bounds, bool expanded, Color color)
        {
            int size = 8;
            Rectangle box = new Rectangle(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size, size);
            using (Pen pen = new Pen(color))
            {
                graphics.DrawRectangle(pen, box);
                int middle = box.Y + size / 2;
                graphics.DrawLine(pen, box.X + 2, middle, box.Right - 2, middle);
                if (!expanded)
                {
                    int center = box.X + size / 2;
                    graphics.DrawLine(pen, center, box.Y + 2, center, box.Bottom - 2);
                }
            }
        }

        void DrawImage(Graphics graphics, TreeListNode node, Rectangle bounds)
        {
            ImageList images = SmallImageList;
            int index = NodeImageIndex(node);
            if (images == null || bounds.Width <= 0) return;
            CustomDrawNodeImagesEventArgs e = new CustomDrawNodeImagesEventArgs(graphics, bounds, node, index, node.StateImageIndex);
            if (CustomDrawNodeImages != null) CustomDrawNodeImages(this, e);
            if (e.Handled || e.SelectImageIndex < 0 || e.SelectImageIndex >= images.Images.Count) return;
            Size size = images.ImageSize;
            graphics.DrawImage(images.Images[e.SelectImageIndex], bounds.X, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
        }

        #endregion

        #region Data source

        /// <summary>Makes the nodes from the data source rows, keeping expanded and focused rows by their keys.</summary>
        void LoadFromDataSource()
        {
            if (_InitLock > 0 || _LoadingData)
            {
                _DataDirty = true;
                return;
            }
            _DataDirty = false;
            List<object> expanded = new List<object>();
            object focusedKey = _FocusedNode != null && !string.IsNullOrEmpty(_KeyFieldName) ? GetNodeKey(_FocusedNode) : null;
            if (!string.IsNullOrEmpty(_KeyFieldName))
                _NodesIterator.DoOperation(node => { if (node.Expanded) expanded.Add(GetNodeKey(node)); });
            HookList(null);
            _RecordProperties = null;
            IList list = null;
            if (_DataSource != null)
            {
                list = ListBindingHelper.GetList(_DataSource) as IList;
                if (list != null) _RecordProperties = ListBindingHelper.GetListItemProperties(list);
            }
            BeginUpdate();
            _LoadingData = true;
            try
            {
                _Nodes.Clear();
                if (list != null)
                {
                    HookList(list as IBindingList);
                    if (_OptionsBehavior.AutoPopulateColumns && _Columns.Count == 0 && _RecordProperties != null)
                        foreach (PropertyDescriptor property in _RecordProperties)
                            if (property.Name != _KeyFieldName && property.Name != _ParentFieldName) _Columns.AddField(property.Name);
                    BuildBoundNodes(list);
                }
            }
            finally
            {
                _LoadingData = false;
                EndUpdate();
            }
            if (expanded.Count > 0)
            {
                BeginUpdate();
                try
                {
                    foreach (object key in expanded)
                    {
                        TreeListNode node = FindNodeByKeyID(key);
                        if (node != null) node.Expanded = true;
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
            _SortNeeded = true;
            RefreshRows();
            TreeListNode focus = focusedKey != null ? FindNodeByKeyID(focusedKey) : null;
            if (focus == null && _FocusedNode == null) focus = FindNode(_Nodes, node => node.Visible);
            if (focus != null) SetFocusedNode(focus);
        }

        void BuildBoundNodes(IList list)
        {
            List<TreeListNode> made = new List<TreeListNode>();
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            foreach (object record in list)
            {
                TreeListNode node = new TreeListNode(this, null);
                node.DataRecord = record;
                made.Add(node);
                if (string.IsNullOrEmpty(_KeyFieldName)) continue;
                object key = GetRecordValue(record, _KeyFieldName);
                if (key != null && !(key is DBNull) && !byKey.ContainsKey(key)) byKey.Add(key, node);
            }
            foreach (TreeListNode node in made)
            {
                TreeListNode parent = null;
                if (!string.IsNullOrEmpty(_ParentFieldName))
                {
                    object parentKey = GetRecordValue(node.DataRecord, _ParentFieldName);
                    if (parentKey != null && !(parentKey is DBNull))
                        byKey.TryGetValue(parentKey, out parent);
                    // A row that names itself or its own descendant as parent stays at the root.
                    for (TreeListNode check = parent; check != null; check = LookupParent(check, byKey))
                        if (check == node) { parent = null; break; }
                }
                (parent != null ? parent.Nodes : _Nodes).Add(node);
            }
        }

        TreeListNode LookupParent(TreeListNode node, Dictionary<object, TreeListNode> byKey)
        {
            object parentKey = GetRecordValue(node.DataRecord, _ParentFieldName);
            TreeListNode parent = null;
            if (parentKey != null && !(parentKey is DBNull)) byKey.TryGetValue(parentKey, out parent);
            return parent != node ? parent : null;
        }

        PropertyDescriptor FindRecordProperty(object record, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            PropertyDescriptor property = _RecordProperties != null ? _RecordProperties.Find(fieldName, true) : null;
            if (property == null && record != null) property = TypeDescriptor.GetProperties(record).Find(fieldName, true);
            return property;
        }

        void HookList(IBindingList list)
        {
            if (_BoundList != null) _BoundList.ListChanged -= OnBoundListChanged;
            _BoundList = list;
            if (_BoundList != null) _BoundList.ListChanged += OnBoundListChanged;
        }

        void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (_LoadingData) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null
                && e.PropertyDescriptor.Name != _KeyFieldName && e.PropertyDescriptor.Name != _ParentFieldName)
                OnNodesChanged(true);
            else
                LoadFromDataSource();
        }

        #endregion

        #region User input

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            TakeViewSelection();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _DragStarted = false;
            base.OnMouseDown(e);
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (hit.Column != null) FocusedColumn = hit.Column;
            if (e.Button == MouseButtons.Left && hit.HitInfoType == HitInfoType.Button && hit.Node != null)
                ChangeExpanded(hit.Node, !hit.Node.Expanded, true);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!_OptionsBehavior.AllowExpandOnDblClick) return;
            TreeListHitInfo hit = CalcHitInfo(PointToClient(MousePosition));
            if (hit.Node != null && hit.HitInfoType == HitInfoType.Cell && hit.Node.HasChildren)
                ChangeExpanded(hit.Node, !hit.Node.Expanded, true);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            TreeListNode node = _FocusedNode;
            if (e.KeyCode == Keys.C && e.Control && _OptionsBehavior.AllowCopyToClipboard)
            {
                CopySelectionToClipboard();
                e.Handled = true;
            }
            if (node == null) return;
            if ((e.KeyCode == Keys.Add || e.KeyCode == Keys.Right) && node.HasChildren && !node.Expanded)
            {
                ChangeExpanded(node, true, true);
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Left) && node.Expanded)
            {
                ChangeExpanded(node, false, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left && node.ParentNode != null)
            {
                FocusedNode = node.ParentNode;
                e.Handled = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || !_OptionsBehavior.AllowIncrementalSearch || char.IsControl(e.KeyChar) || _ShownColumns.Count == 0) return;
            _SearchText = (DateTime.Now - _SearchTime).TotalSeconds < 1 ? _SearchText + e.KeyChar : e.KeyChar.ToString();
            _SearchTime = DateTime.Now;
            int start = Math.Max(0, _Shown.IndexOf(_FocusedNode));
            for (int i = 0; i < _Shown.Count; i++)
            {
                TreeListNode node = _Shown[(start + i) % _Shown.Count];
                if (node.GetDisplayText(_ShownColumns[0]).StartsWith(_SearchText, StringComparison.CurrentCultureIgnoreCase))
                {
                    FocusedNode = node;
                    break;
                }
            }
            e.Handled = true;
        }

        void CopySelectionToClipboard()
        {
            StringBuilder text = new StringBuilder();
            foreach (TreeListNode node in _Shown)
            {
                if (_OptionsSelection.MultiSelect ? !_Selection.Contains(node) : node != _FocusedNode) continue;
                text.AppendLine(string.Join("\t", RowTexts(node, _ShownColumns)));
            }
            if (text.Length > 0) Clipboard.SetText(text.ToString());
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutColumns();
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (!_OptionsBehavior.DragNodes || _DragStarted || e.Button != MouseButtons.Left) return;
            ListViewItem item = e.Item as ListViewItem;
            TreeListNode node = item != null ? item.Tag as TreeListNode : null;
            if (node != null) DoDragDrop(node, DragDropEffects.Move);
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            // Whatever drag this control started, the built-in node drag waits for the next press.
            _DragStarted = true;
            base.OnQueryContinueDrag(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            TreeListNode dragged = DraggedNode(e.Data);
            if (dragged != null)
            {
                TreeListNode target = CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node;
                bool valid = target != dragged && (target == null || !target.HasAsParent(dragged));
                e.Effect = valid ? DragDropEffects.Move : DragDropEffects.None;
            }
            base.OnDragOver(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            TreeListNode dragged = DraggedNode(e.Data);
            if (dragged != null)
            {
                TreeListNode target = CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node;
                if (MoveNode(dragged, target))
                {
                    if (target != null) target.Expanded = true;
                    FocusedNode = dragged;
                    RaiseAfterDragNode(dragged);
                }
            }
            base.OnDragDrop(e);
        }

        TreeListNode DraggedNode(IDataObject data)
        {
            if (!_OptionsBehavior.DragNodes || data == null || !data.GetDataPresent(typeof(TreeListNode))) return null;
            TreeListNode node = data.GetData(typeof(TreeListNode)) as TreeListNode;
            return node != null && node.TreeList == this ? node : null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HookList(null);
            base.Dispose(disposing);
        }

        #endregion
    }
}
