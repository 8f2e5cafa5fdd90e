/*
 * Shows the project's items as a lazily loaded, sorted tree. It also keeps the project's current
 * selection and handles drag and drop between items. Each tree row's Tag holds the item's Guid,
 * and every lookup goes from that Guid back to Project.Instance. Children are loaded when a node
 * first expands, either rebuilt or merged in place through LoadTreeNodeContent, and filtered by
 * ViewType, LangContext, permissions and visibility. A nesting counter holds back the
 * ProjectTreeSelectionChanged event during bulk changes, so the cached selection array is rebuilt
 * and published once. InitTree must run before use, because it subscribes to the project's change
 * events and loads the top level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using EasyWeb.Interfaces;
using JetBrains.Annotations;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client
{
    /// <summary>
    /// Tree of all edited items.
    /// </summary>
    public class ProjectTree : MultiDragTreeList
    {
        private ProjectTreeViewType _ViewType = ProjectTreeViewType.EditableMainClass;
        /// <summary>
        /// Nesting counter, not a flag: each suppressing block increments and decrements it, and
        /// selection is only recomputed and published when it is back at 0.
        /// </summary>
        private int _DisableProjectTreeSelectionChanged = 0;
        /// <summary>
        /// An empty string means no language filter; see MatchNodeLanguage.
        /// </summary>
        private string _LangContext = string.Empty;
        private bool _MultiselectEnabled = true;
        /// <summary>
        /// Cached selection as project items, rebuilt by DoSelectionChanged or
        /// RaiseFocusedNodeChanged; getters read this instead of the grid's Selection.
        /// </summary>
        IProjectTreeNode[] _SelectedNodes = new IProjectTreeNode[0];

        public ProjectTree()
        {
            CompareNodeValues += OnCompareNodeValues;
        }

        [Category("EasyWeb")]
        [DefaultValue(false)]
        public bool ShowDetails { get; set; }

        [Category("EasyWeb")]
        [DefaultValue(ProjectTreeViewType.EditableMainClass)]
        public ProjectTreeViewType ViewType
        {
            get { return _ViewType; }
            set { _ViewType = value; }
        }

        [Category("EasyWeb")]
        [DefaultValue("")]
        public string LangContext
        {
            get { return _LangContext; }
            set
            {
                if (value != _LangContext)
                {
                    // "*", null and empty all become the empty context, which MatchNodeLanguage
                    // treats as matching every language.
                    if (value == "*" || string.IsNullOrEmpty(value))
                        _LangContext = string.Empty;
                    else
                        _LangContext = value;

                    // Rebuilds the tree with the new filter while keeping the selection and the
                    // expanded nodes.
                    Reload(true);
                }
            }
        }

        [Category("EasyWeb")]
        [DefaultValue(true)]
        public bool MultiselectEnabled
        {
            get { return _MultiselectEnabled; }
            set
            {
                _MultiselectEnabled = value;
                // Keeps the grid option in step, because RaiseFocusedNodeChanged uses
                // MultiselectEnabled to decide whether focus alone drives the selection.
                OptionsSelection.MultiSelect = value;
            }
        }

        [Browsable(false)]
        public int SelectedCount
        {
            get { return _SelectedNodes.Length; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid SelectedNodeGuid
        {
            get 
            {
                // SelectedNode is null unless exactly one item is selected, so this returns
                // Guid.Empty both for no selection and for two or more selected items.
                var node = SelectedNode;
                
                if (node != null)
                    return node.GuidItem;
                return Guid.Empty;
            }
            set
            {
                // Loads every ancestor level first so the row exists; this throws if the item is
                // unknown or never appears under its parent after loading.
                LoadToNodeByPath(value);
                SelectNode(value);
            }
        }

        [Browsable (false)]
        public Guid[] SelectedNodesGuid
        {
            get
            {
                var arr = new Guid[_SelectedNodes.Length];
                for (int i = 0; i < _SelectedNodes.Length; i++)
                {
                    var node = _SelectedNodes[i];
                    arr[i] = node.GuidItem;    
                }
                return arr;
            }
        }

        [Browsable(false)]
        public IProjectTreeNode SelectedNode
        {
            get
            {
                IProjectTreeNode result = null;
                if (_SelectedNodes.Length == 1)
                    result = _SelectedNodes[0];
                return result;
            }
        }

        [Browsable(false)]
        public Point? SelectedNodeLocation
        {
            get
            {
                TreeListNode n = null;
                // With multiselect the row is taken only when exactly one row is selected;
                // otherwise the focused row is used.
                if (OptionsSelection.MultiSelect)
                    n = Selection.Count == 1 ? Selection[0] : null;
                else
                    n = FocusedNode;

                // Returns the first cell's top-left only when the view has row info for that row;
                // otherwise it returns null.
                if (ViewInfo.RowsInfo[n] is RowInfo ri && ri.Cells[0] is CellInfo ci)
                    return ci.Bounds.Location;

                return null;
            }
        }

        [Browsable(false)]
        public IProjectTreeNode[] SelectedNodes
        {
            // Returns a copy so callers cannot change the cached selection.
            get { return (IProjectTreeNode[])_SelectedNodes.Clone();}
        }

        public void SelectNode(Guid aGuid)
        {
            var node = GetTreeListNodeOfGuid(aGuid);

            // Expands from the root downward so lazy loading creates any missing levels before
            // selecting.
            ExpandAllParents(node);

            InvalidateNodes();
            BeginUpdate();
            try
            {
                // Looks the row up again after expanding and invalidating, so the row selected is
                // the one present in the tree at this point.
                node = GetTreeListNodeOfGuid(aGuid);
                if (node is not null)
                    try
                    {
                        // Holds back events while Selection, focus and Selected are each set; the
                        // finally block then publishes once. If an outer caller such as Reload
                        // also holds the counter, DoSelectionChanged does nothing here and the
                        // outer caller publishes.
                        _DisableProjectTreeSelectionChanged++;
                        if (OptionsSelection.MultiSelect)
                            Selection.Set(node);
                        SetFocusedNode(node);
                        node.Selected = true;
                    }
                    finally
                    {
                        _DisableProjectTreeSelectionChanged--;
                        DoSelectionChanged();
                    }
            }
            finally
            {
                EndUpdate();
            }
        }

        public void SelectFirstNode()
        {
            if (Nodes.Count == 0)
                return;

            var node = MoveFirst();
            // Not suppressed, so it goes through RaiseSelectionChanged and updates the cached
            // selection.
            Selection.Set(node);
        }

        private void DoSelectionChanged()
        {
            if (_DisableProjectTreeSelectionChanged == 0)
            {
                // Rows whose Tag is not a Guid, or whose item is no longer in the project, are
                // left out, so SelectedCount can be lower than Selection.Count.
                var list = new ArrayList();
                foreach (TreeListNode node in Selection)
                {
                    var tag = node.Tag;
                    if (tag is not Guid) continue;

                    var guid = (Guid) tag;
                    var item = Project.Instance[guid];
                    if (item != null)
                        list.Add(item);
                }
                _SelectedNodes = (IProjectTreeNode[])list.ToArray(typeof(IProjectTreeNode));
                RaiseProjectTreeSelectionChanged();
            }
        }

        [Category("EasyWeb")]
        public event EventHandler ProjectTreeSelectionChanged;
        protected virtual void RaiseProjectTreeSelectionChanged()
        {
            // Checked again here because RaiseFocusedNodeChanged calls this directly without going
            // through DoSelectionChanged.
            if (_DisableProjectTreeSelectionChanged != 0)
                return;
            var handler = ProjectTreeSelectionChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void SelectedNodeExpand()
        {
            if (FocusedNode != null)
                FocusedNode.Expanded = true;
        }
        private void Instance_SubItemsUpdated(IProjectTreeNode aNode)
        {
            if (aNode == null)
                return;

            // Guid.Empty stands for the root, so the top-level collection is merged.
            if (aNode.GuidItem == Guid.Empty)
                LoadTreeNodeContent(null, false);
            else
            {
                var node = GetTreeListNodeOfGuid(aNode.GuidItem);
                if(node != null)
                    LoadTreeNodeContent(node, false);
            }
        }

        private void Instance_ItemAfterAdd(IProjectTreeNode aNode)
        {
        }

        private void Instance_ItemBeforeRemove(IProjectTreeNode aNode)
        {
        }

        private void Instance_ItemAfterUpdate(IProjectTreeNode aNode)
        {
            if (aNode == null)
                return;
            // Only rows already in the tree are refreshed; items not loaded yet are picked up when
            // their parent expands.
            var node = GetTreeListNodeOfGuid(aNode.GuidItem);
            if (node != null)
                NodeUpdate(node, aNode);
        }

        /// <summary>
        /// Order matters: the image list and event handlers come first, ForceInitialize before
        /// nodes are appended, then the root level is loaded, the first row selected, and the
        /// selection published even if the tree is empty.
        /// </summary>
        public void InitTree()
        {
            SelectImageList = Project.Instance.ItemTypes.ImageList;
            Project.Instance.SubItemsUpdated += Instance_SubItemsUpdated;
            Project.Instance.ItemAfterAdd += Instance_ItemAfterAdd;
            Project.Instance.ItemAfterUpdate += Instance_ItemAfterUpdate;
            Project.Instance.ItemBeforeRemove += Instance_ItemBeforeRemove;
            ForceInitialize();

            LoadTreeNodeContent(null, true);
            SelectFirstNode();
            DoSelectionChanged();
        }

        private void NodeInit(TreeListNodes aNodes, IProjectTreeNode aProjectTreeNode)
        {
            var node = aNodes.TreeList.AppendNode(new object[] { aProjectTreeNode.Name }, aNodes.ParentNode);
            // The Guid in Tag is the only link between a row and its project item; every lookup in
            // this class depends on it.
            node.Tag = aProjectTreeNode.GuidItem;
            // Shows an expand button before any children are loaded; RaiseBeforeExpand fills them
            // in on first expansion.
            node.HasChildren = !aProjectTreeNode.IsEndNode;

            NodeUpdate(node, aProjectTreeNode);
        }

        public void Reload(bool aSelectionNoChange)
        {
            // Suppresses events during the rebuild and reselection so subscribers get one
            // ProjectTreeSelectionChanged at the end instead of one per step.
            _DisableProjectTreeSelectionChanged++;
            try
            {
                if (aSelectionNoChange)
                {
                    var guid = SelectedNodeGuid;
                    // Expanded Guids are captured before the rows are destroyed, parents before
                    // children, so re-expanding in that order lazily recreates each deeper level
                    // before it is needed.
                    var expandedNodes = GetExpandedNodes();
                    LoadTreeNodeContent(null, true);
                    ExpandByExpandedNodesList(expandedNodes);
                    // If the old item is gone after the rebuild, the first row is selected
                    // instead. When nothing or several items were selected, guid is Empty and no
                    // row is selected.
                    if (GetTreeListNodeOfGuid(guid) != null)
                        SelectNode(guid);
                    else if (guid != Guid.Empty)
                        SelectFirstNode();
                }
                else
                    LoadTreeNodeContent(null, true);
            }
            finally
            {
                _DisableProjectTreeSelectionChanged--;
            }
            DoSelectionChanged();
        }

        public void LoadToNodeByPath(Guid aGuid)
        {
            // Throws if the project cannot find or load the item.
            var node = Project.Instance.GetOrLoadItemTreeNode(aGuid);
            if (node == null)
                throw new Exception(Properties.Resources.Exception_ProjectTree_LoadToNodeByPath_ItemNotFound);

            IProjectTreeNode[] path = node.GetPathNodes();
            // null stands for the root collection, so the path is walked from the top level down,
            // loading each level into the row found at the step before.
            TreeListNode parentNode = null;
            foreach (var n in path)
            {
                var existNode = GetTreeListNodeOfGuid(n.GuidItem);
                if (existNode == null)
                {
                    LoadTreeNodeContent(parentNode, false);
                    existNode = GetTreeListNodeOfGuid(n.GuidItem);
                    // The item exists in the project but was filtered out of its parent's
                    // children, for example by language, view type, permission or visibility.
                    if (existNode == null)
                        throw new Exception(Properties.Resources.Exception_ProjectTree_LoadToNodeByPath_ItemLoad);
                }
                parentNode = existNode;
            }
        }

        public void LoadTreeNodeContent(TreeListNode aNode, bool aReload)
        {
            // Sorting and unbound-load updates are batched so OnCompareNodeValues runs once after
            // all rows are added, updated or removed.
            BeginSort();
            BeginUnboundLoad();
            try
            {
                var guiTreeList_Nodes = Nodes;
                if (aNode != null)
                    guiTreeList_Nodes = aNode.Nodes;

                // A null row maps to the project root, so null loads the top level.
                var projectTreeNode = GetProjectTreeNodeOfTreeListNode(aNode);
                if (projectTreeNode != null)
                {
                    var so = EnumerateSubNodesToLoad(projectTreeNode).ToArray();
                    if (aReload)
                    {
                        // Full rebuild: descendants are cleared recursively, then every filtered
                        // child is appended again, which loses expansion below this level.
                        TreeListClearNodes(guiTreeList_Nodes);
                        if (guiTreeList_Nodes.Count == 0)
                            foreach (ProjectTreeNode node in so)
                                NodeInit(guiTreeList_Nodes, node);
                    }
                    else
                    {
                        // Merge mode: existing rows are indexed by Guid. Matches are updated and
                        // removed from the index, new items are appended, and whatever is left in
                        // the index no longer belongs here and is deleted. Example: rows A, B and
                        // items B, C give update B, append C, delete A.
                        var hashtable = new System.Collections.Hashtable();
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode tn in guiTreeList_Nodes)
                            hashtable[(Guid)tn.Tag] = tn;

                        foreach (ProjectTreeNode item in so)
                        {
                            if (hashtable.Contains(item.GuidItem))
                            {
                                NodeUpdate((TreeListNode) hashtable[item.GuidItem], item);
                                hashtable.Remove(item.GuidItem);
                            }
                            else
                            {
                                NodeInit(guiTreeList_Nodes, item);
                            }
                        }
                        foreach (TreeListNode n in hashtable.Values)
                        {
                            // Descendants are cleared before the row itself is removed.
                            TreeListClearNodes(n.Nodes);
                            guiTreeList_Nodes.Remove(n);
                        }
                    }
                }
            }
            finally
            {
                EndUnboundLoad();
                EndSort();
            }
        }

        private void NodeUpdate(TreeListNode aNode, IProjectTreeNode aProjectTreeNode)
        {
            if (aNode == null)
                return;
            if (aProjectTreeNode == null)
                return;

            var name = aProjectTreeNode.Name;
            // With ShowDetails, the name becomes "Name [section, language]", using the resource
            // formats and only the parts that are non-empty; with neither part the name is
            // unchanged.
            if (ShowDetails)
            {
                var list = new List<string>();    
                if (!string.IsNullOrEmpty(aProjectTreeNode.SectionIdentifier))
                    list.Add(string.Format(Properties.Resources.ProjectTree_NodeUpdate_Section, aProjectTreeNode.SectionIdentifier));
                if (!string.IsNullOrEmpty(aProjectTreeNode.Lang))
                    list.Add(string.Format(Properties.Resources.ProjectTree_NodeUpdate_Language, aProjectTreeNode.Lang));
                
                if (list.Count > 0)
                    name +=  string.Format(" [{0}]", string.Join(", ", list.ToArray()));
            }

            // Writes into the "NAME" column and uses the same image whether the row is selected or
            // not.
            aNode.SetValue("NAME", name);
            aNode.SelectImageIndex = aProjectTreeNode.ImageIndex;
            aNode.ImageIndex = aProjectTreeNode.ImageIndex;
        }

        private IEnumerable<IProjectTreeNode> EnumerateSubNodesToLoad(IProjectTreeNode aProjectTreeNode)
        {
            var snodes = aProjectTreeNode.SubNodes;
            foreach (var subnode in snodes)
                switch (ViewType)
                {
                    case ProjectTreeViewType.EditableMainClass:
                        {
                            // EditableMainClass keeps an item only if the user may modify its
                            // section (when it has one), its language matches LangContext, and it
                            // is visible in the project.
                            if (subnode.GuidSection != null)
                                if (!Project.Instance.CheckEasyWebPermSection(subnode.GuidSection.Value, ItemPermission.EwModify))
                                    continue;

                            if (!MatchNodeLanguage(subnode))
                                continue;
                            if (!subnode.IsVisibleInProject)
                                continue;
                            yield return subnode;
                        }
                        break;
                    case ProjectTreeViewType.LinkableMainClass:
                        {
                            // LinkableMainClass keeps only items with a known editor type that is
                            // a page input form, a section or a basket, and whose language
                            // matches; permissions and visibility are not checked.
                            if (!subnode.IsUnknownItemEditorType
                                && (subnode.ItemEditorType.ItemFlags & (ItemEditorFlags.PageInputForm | ItemEditorFlags.Section | ItemEditorFlags.Basket)) != 0)
                                if (MatchNodeLanguage(subnode))
                                    yield return subnode;
                        }
                        break;
                    default:
                        foreach (var node in snodes)
                            yield return node;
                        break;
                }
        }

        public void ExpandByExpandedNodesList(List<Guid> aExpandedList)
        {
            foreach (var guid in aExpandedList)
            {
                // Rows not present, for example filtered out after a LangContext change, are
                // skipped.
                var node = GetTreeListNodeOfGuid(guid);
                if (node != null)
                    node.Expanded = true;
            }
        }

        public List<Guid> GetExpandedNodes()
        {
            var list = new List<Guid>();
            GetExpandedNodes(Nodes, list, true);
            return list;
        }

        private void GetExpandedNodes(TreeListNodes aCollection, List<Guid> aResultList, bool aRecursive)
        {
            // Adds every expanded row at this level before descending, and only descends into
            // expanded rows, so collapsed subtrees add nothing even if they hold expanded rows.
            foreach (TreeListNode node in aCollection)
                if (node.Expanded)
                    if (node.Tag is Guid)
                        aResultList.Add((Guid) node.Tag);
            foreach (TreeListNode node in aCollection)
                if (node.Expanded)
                    GetExpandedNodes(node.Nodes, aResultList, aRecursive);
        }

        private void ExpandAllParents(TreeListNode aNode)
        {
            if (aNode == null)
                return;
            var list = new List<TreeListNode>();
            var parent = aNode.ParentNode;
            if (parent == null)
                return;
            do
            {
                list.Add(parent);
                parent = parent.ParentNode;
            } while (parent != null);
            // Reversed to root-first so each expansion can lazily load the level holding the next
            // ancestor.
            list.Reverse();
            foreach (var n in list)
                n.Expanded = true;
        }

        internal IProjectTreeNode GetProjectTreeNodeOfTreeListNode(TreeListNode aNode)
        {
            if (aNode != null)
                return Project.Instance[(Guid) aNode.Tag];

            return Project.Instance.RootNode;
        }

        static private void TreeListClearNodes(TreeListNodes nodesCollection)
        {
            // Clears depth-first so each subtree is emptied before its parent collection.
            foreach (TreeListNode node in nodesCollection)
                TreeListClearNodes(node.Nodes);

            nodesCollection.Clear();
        }

        private static TreeListNode GetTreeListNodeOfGuidUnderNodes(Guid aGuid, TreeListNodes aNodes)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node_i;
            // Checks every row at this level first, then searches each child subtree in order, so
            // a match nearer the top of a subtree is found before deeper ones. Rows with a null
            // Tag are skipped.
            foreach (object obj_node_i in aNodes)
            {
                node_i = (DevExpress.XtraTreeList.Nodes.TreeListNode) obj_node_i;
                if (node_i.Tag != null)
                    if ((Guid) node_i.Tag == aGuid)
                        return node_i;
            }
            DevExpress.XtraTreeList.Nodes.TreeListNode result;
            foreach (object obj_node_i in aNodes)
            {
                node_i = (DevExpress.XtraTreeList.Nodes.TreeListNode) obj_node_i;
                result = GetTreeListNodeOfGuidUnderNodes(aGuid, node_i.Nodes);
                if (result != null)
                    return result;
            }

            return null;
        }

        internal TreeListNode GetTreeListNodeOfGuid(Guid aGuid)
        {
            var guiTreeList_Nodes = Nodes;
            return GetTreeListNodeOfGuidUnderNodes(aGuid, guiTreeList_Nodes);
        }

        private bool MatchNodeLanguage(IProjectTreeNode aProjectTreeNode)
        {
            // A match when either side has no language, or both languages are equal. Example:
            // context "en" keeps items with Lang "en" or none, and drops "de".
            return ((string.IsNullOrEmpty(aProjectTreeNode.Lang) || string.IsNullOrEmpty(LangContext)) || (LangContext == aProjectTreeNode.Lang));
        }

        private static void OnCompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            if (e.Node1 == null) return;
            if (e.Node2 == null) return;

            if (e.Node1.Tag == null) return;
            if (e.Node2.Tag == null) return;

            var node1 = Project.Instance[(Guid) e.Node1.Tag];
            var node2 = Project.Instance[(Guid) e.Node2.Tag];

            if (node1 == null) return;
            if (node2 == null) return;

            // Items with an unknown editor type start at int.MaxValue, and every priority is
            // capped at 1000. Example: priorities 5 and 1200 compare as 5 and 1000, so the first
            // sorts first. An unknown type and priority 1500 both become 1000, so their names
            // decide, ignoring case.
            var priority1 = int.MaxValue;
            if (!node1.IsUnknownItemEditorType) priority1 = node1.ItemEditorType.ItemPriority;
            if (priority1 > 1000) priority1 = 1000;

            var priority2 = int.MaxValue;
            if (!node2.IsUnknownItemEditorType) priority2 = node2.ItemEditorType.ItemPriority;
            if (priority2 > 1000) priority2 = 1000;

            if (priority1 > priority2)
                e.Result = 1;
            else if (priority1 < priority2)
                e.Result = -1;
            else
                e.Result = string.Compare(node1.Name, node2.Name, StringComparison.OrdinalIgnoreCase);
        }

        protected override void RaiseSelectionChanged()
        {
            // The cached selection is rebuilt before the base event fires, so handlers of the
            // grid's own event already see the new SelectedNodes.
            DoSelectionChanged();
            base.RaiseSelectionChanged();
        }

        protected override void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode)
        {
            base.RaiseFocusedNodeChanged(oldNode, newNode);
            // Without multiselect the focused row alone is the selection; a row with no Tag gives
            // an empty selection.
            if (!MultiselectEnabled)
            {
                if (newNode != null && newNode.Tag != null)
                    _SelectedNodes = new[] {Project.Instance[(Guid) newNode.Tag]};
                else
                    _SelectedNodes = new IProjectTreeNode[0];
                RaiseProjectTreeSelectionChanged();
            }
        }

        protected override void RaiseBeforeExpand(TreeListNode node, ref bool canExpand)
        {
            try
            {
                // Lazy loading: the children of a node marked HasChildren are built on its first
                // expansion.
                if (node.HasChildren && (node.Nodes.Count == 0))
                    LoadTreeNodeContent(node, true);
                base.RaiseBeforeExpand(node, ref canExpand);
            }
            catch
            {
                // Any failure while loading or in base handlers cancels the expansion instead of
                // letting the exception escape.
                canExpand = false;
            }
        }

        protected override void OnAfterChangeExpanded(TreeListNode node, int prevIndex)
        {
            base.OnAfterChangeExpanded(node, prevIndex);
            // Expanding or collapsing a row also selects and focuses it, which goes through the
            // selection-changed path.
            if (OptionsSelection.MultiSelect)
                Selection.Set(node);
            node.Selected = true;
            FocusedNode = node;
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the handlers added in InitTree so project events no longer reach this
            // control after disposal.
            Project.Instance.SubItemsUpdated -= Instance_SubItemsUpdated;
            Project.Instance.ItemAfterAdd -= Instance_ItemAfterAdd;
            Project.Instance.ItemAfterUpdate -= Instance_ItemAfterUpdate;
            Project.Instance.ItemBeforeRemove -= Instance_ItemBeforeRemove;
            base.Dispose(disposing);
        }

        protected override bool DragDataPresent(IDataObject dataObject)
        {
            // Only drags carrying DataObjectProjectTreeNodes data are accepted.
            return base.DragDataPresent(dataObject) && dataObject.GetDataPresent(typeof(DataObjectProjectTreeNodes));
        }

        protected override void FillDataObject(DataObject dataObject)
        {
            base.FillDataObject(dataObject);
            // DragStart handlers get the filled data object, together with the selected items
            // without the ones whose ancestor is also selected.
            RaiseDragStart(dataObject);
        }

        protected override DragDropEffects GetDropEffectCore(IDataObject dataObject, TreeListNode dropTarget, DragDropEffects allowedEffects)
        {
            var baseRes = base.GetDropEffectCore(dataObject, dropTarget, allowedEffects);
            if (baseRes == DragDropEffects.None) return DragDropEffects.None;

            var treeData = (DataObjectProjectTreeNodes) dataObject.GetData(typeof(DataObjectProjectTreeNodes));
            var target = GetProjectTreeNodeOfTreeListNode(dropTarget);
            // Any dragged top-level item (GuidParent empty) refuses the drop.
            if (treeData.ProjectTreeNodes.Any(node => node.GuidParent == Guid.Empty)) return DragDropEffects.None;

            // An item is rejected only when the target's type does not list it as a child and the
            // item's type does not list the target as a parent; a single "*" entry on either side
            // accepts any type. Any rejected item refuses the whole drop.
            var relevantChidrens = target.ItemEditorType.GetRelevantChildrenTypes();
            var anyChildren = relevantChidrens.Length == 1 && relevantChidrens[0] == "*";
            var problemChidrens = treeData.ProjectTreeNodes.Where(node => !anyChildren && !relevantChidrens.Contains(node.ItemEditorType.ItemTypeName))
                                          .Select(node => new { node, relevantParents = node.ItemEditorType.GetRelevantParentTypes() })
                                          .Select(item => new { item, anyParent = item.relevantParents.Length == 1 && item.relevantParents[0] == "*" })
                                          .Where(entry => !entry.anyParent && !entry.item.relevantParents.Contains(target.ItemEditorType.ItemTypeName))
                                          .Select(entry => 0);
            if (problemChidrens.Any())
                return DragDropEffects.None;

            // If every item passes, subscribers may narrow the effect further.
            return RaiseGetDropEffect(treeData.ProjectTreeNodes, target, allowedEffects);
        }

        protected override void DoDropData(DragEventArgs drgevent, IDataObject dataObject, TreeListNode dropTargetNode)
        {
            var treeData = (DataObjectProjectTreeNodes) dataObject.GetData(typeof(DataObjectProjectTreeNodes));
            var target = GetProjectTreeNodeOfTreeListNode(dropTargetNode);
            // Subscribers run first; the dropped items are then reselected by Guid wherever rows
            // for them exist afterwards.
            RaiseDoDrop(drgevent, treeData.ProjectTreeNodes, target);

            Selection.Clear();
            try
            {
                var nodes = treeData.ProjectTreeNodes     //take nodes from tree data
                    .Select(pi => GetTreeListNodeOfGuid(pi.GuidItem))  //try get tree node
                    .Where(tn => tn != null)    //filter succesfully converted
                    .ToList();  //materialize
                if (nodes.Any())  //check whether some node present
                {
                    Selection.Add(nodes);
                    // The first dropped item that was found gets the focus.
                    FocusedNode = nodes[0];
                }
            }
            catch
            {
            }
        }




        public class DragStartEventArgs : EventArgs
        {
            [NotNull]
            public IProjectTreeNode[] Nodes { get; private set; }
            [NotNull]
            public DataObject DragObject { get; private set; }

            public DragStartEventArgs([NotNull] DataObject dragObject, [NotNull]IProjectTreeNode[] nodes)
            {
                DragObject = dragObject;
                Nodes = nodes;
            }
        }

        public delegate void DragStartHandler([NotNull] object sender, [NotNull] DragStartEventArgs args);

        [Category("DragDrop")]
        public event DragStartHandler DragStart;

        protected virtual void RaiseDragStart(DataObject dataObject)
        {
            var h = DragStart;
            if (h != null) h(this, new DragStartEventArgs(dataObject, EnumerateValidNodesToMove().ToArray()));
        }

        [NotNull]
        private IEnumerable<IProjectTreeNode> EnumerateValidNodesToMove()
        {
            // Works on a set of the current selection and skips any item with a selected ancestor,
            // so dragging a parent together with its child moves only the parent.
            var nodeHs = new HashSet<IProjectTreeNode>(SelectedNodes);
            foreach (var node in nodeHs)
            {
                var valid = true;
                var parent = node.Parent;
                while (parent != null)
                    if (nodeHs.Contains(parent))
                    {
                        valid = false;
                        break;
                    }
                    else
                        parent = parent.Parent;
                if (valid)
                    yield return node;
            }
        }

        public class GetDropEffectEventArgs : EventArgs
        {
            [NotNull] public IProjectTreeNode[] Nodes { get; private set; }
            [NotNull] public IProjectTreeNode Target { get; private set; }
            public DragDropEffects AllowedEffects { get; private set; }
            public DragDropEffects Effect { get; set; }

            public GetDropEffectEventArgs([NotNull] IProjectTreeNode[] nodes, [NotNull] IProjectTreeNode target, DragDropEffects allowedEffects)
            {
                Nodes = nodes;
                Target = target;
                AllowedEffects = allowedEffects;
                // Effect starts as the full allowed set, so a handler that leaves it alone allows
                // everything the base allowed.
                Effect = allowedEffects;
            }
        }

        [Category("DragDrop")]
        public event GetDropEffectHandler GetDropEffect;
        public delegate void GetDropEffectHandler([NotNull] object sender, [NotNull] GetDropEffectEventArgs args);

        protected DragDropEffects RaiseGetDropEffect([NotNull] IProjectTreeNode[] nodes, [NotNull] IProjectTreeNode target, DragDropEffects allowedEffects)
        {
            var h = GetDropEffect;
            if (h != null)
            {
                var args = new GetDropEffectEventArgs(nodes, target, allowedEffects);
                h(this, args);
                // The handler can only narrow the effect. Example: allowed Move|Copy and a handler
                // setting Link|Copy gives Copy.
                return args.Effect & allowedEffects;
            }
            else
                return allowedEffects;
        }



        public delegate void DoDropHandler([NotNull] object sender, [NotNull] DoDropEventArgs args);
        public class DoDropEventArgs : EventArgs
        {
            /// <summary>
            /// The drag data stays with the wrapped DragEventArgs, and Effect, X and Y read
            /// straight through to it.
            /// </summary>
            private readonly DragEventArgs _Drgevent;
            [NotNull] public IProjectTreeNode[] ProjectTreeNodes { get; set; }
            [NotNull] public IProjectTreeNode Target { get; private set; }

            public DragDropEffects Effect
            {
                get { return _Drgevent.Effect; }
            }
            public int X
            {
                get { return _Drgevent.X; }
            }
            public int Y
            {
                get { return _Drgevent.Y; }
            }

            public DoDropEventArgs(DragEventArgs drgevent, IProjectTreeNode[] projectTreeNodes, IProjectTreeNode target)
            {
                _Drgevent = drgevent;
                ProjectTreeNodes = projectTreeNodes;
                Target = target;
            }
        }

        [Category("DragDrop")]
        public event DoDropHandler DoDrop;
        protected virtual void RaiseDoDrop(DragEventArgs drgevent, [NotNull] IProjectTreeNode[] nodes, [NotNull] IProjectTreeNode target)
        {
            var h = DoDrop;
            if (h != null) h(this, new DoDropEventArgs(drgevent, nodes, target));
        }
    }
}
