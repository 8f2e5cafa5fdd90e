/*
 * Shows the site map of one language as a multi-select tree list and keeps a guid-to-tree-node
 * table (_TreeNodes) in step with an in-memory SiteMap. LoadTree sets the language and fills the
 * tree; Reload, the detail editor's ItemUpdated event and server actions refresh it later. Tree
 * selection changes are turned into an ISiteMapNode array in _SelectedNodes and republished
 * through SiteMapTreeSelectionChanged, except while _SelectionChangeTriggerEnabled is false during
 * programmatic loads, selects and drags. Context menu items, function keys and drag-and-drop moves
 * all lead to detail editor dialogs or named server actions, after which the tree is reloaded or a
 * single row is updated.
 */
namespace EasyWeb.Client.SiteMap
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Collections.Generic;
	using Zenrilin.Windows.Forms;
	using Tortadex.CentaurClient;
	using Zenrilin.Windows.Forms.DevExpress;
	using DevExpress.XtraBars;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using Centaur.Data;
	using Centaur.Client;
	using Centaur.Client.Qx;
	using Zenrilin;
	using Tortadex.Application.DetailEditors;
	using Tortadex.Application;
	using System.Linq;
	using DevExpress.Utils.DragDrop;
	using DataObject = System.Windows.Forms.DataObject;
	using IDataObject = System.Windows.Forms.IDataObject;
	using ItemFlags = EasyWeb.Interfaces.ItemTypeFlags;

	public partial class UcSiteMapTree : RefsUserControl
	{
		public UcSiteMapTree()
		{
			InitializeComponent();
			// Setting the property also creates the brush that CustomDrawNodeImages uses to fill
			// the image area of the hot-tracked node.
			this.HotTrackedNodeBackColor = cHotTrackedNodeBackColorDefault;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			// OnDispose runs whether or not disposing is true, so the ItemUpdated handler added in
			// the Load handler is detached and the hot-track brush is freed on both paths.
			OnDispose(disposing);
			base.Dispose(disposing);
		}

		void OnDispose(bool disposing)
		{
			if (!TortadexApplication.DesignMode)
			{
				// Uses the same design-mode guard as uc_SiteMapTree_Load, so detaching happens
				// only where attaching did.
				TortadexApplication.DetailEditors[cDetailDataClassName].ItemUpdated -= new OnDataClassItemUpdatedHandler(uc_SiteMapTree_ItemUpdated);
			}
			if (_HotTrackedNodeBackgroundBrush != null)
			{
				_HotTrackedNodeBackgroundBrush.Dispose();
				_HotTrackedNodeBackgroundBrush = null;
			}
		}

		#region Properties

		DevExpress.XtraTreeList.Nodes.TreeListNode hotTrackNode;
		/// <summary>
		/// Assigning a different node repaints both the old and the new node so the highlight
		/// moves; assigning the current node does nothing.
		/// </summary>
		DevExpress.XtraTreeList.Nodes.TreeListNode HotTrackNode
		{
			get { return this.hotTrackNode; }
			set
			{
				if (this.hotTrackNode != value)
				{
					var prevNode = this.hotTrackNode;
					this.hotTrackNode = value;

					this.tvSiteMap.RefreshNode(prevNode);
					this.tvSiteMap.RefreshNode(this.hotTrackNode);
				}
			}
		}

		/// <summary>
		/// A null colour turns hot-track colouring off in NodeCellStyle, CustomDrawNodeIndent and
		/// CustomDrawNodeImages.
		/// </summary>
		Color? _HotTrackedNodeBackColor;
		Brush _HotTrackedNodeBackgroundBrush;
		[DefaultValue(typeof(Color), "Azure")]
		public Color? HotTrackedNodeBackColor
		{
			get { return _HotTrackedNodeBackColor; }
			set
			{
				_HotTrackedNodeBackColor = value;
				InitHotTrackedNodeBackgroundBrush(_HotTrackedNodeBackColor);
			}
		}

		/// <summary>
		/// When the colour is null, the brush is disposed and set to null so the image area is no
		/// longer painted; otherwise a SolidBrush of the colour is created.
		/// </summary>
		void InitHotTrackedNodeBackgroundBrush(Color? hotTrackedNodeBackColor)
		{
			if (!_HotTrackedNodeBackColor.HasValue)
			{
				if (_HotTrackedNodeBackgroundBrush != null)
				{
					_HotTrackedNodeBackgroundBrush.Dispose();
				}
				_HotTrackedNodeBackgroundBrush = null;
				return;
			}

			_HotTrackedNodeBackgroundBrush = new SolidBrush(_HotTrackedNodeBackColor.Value);
		}
		#endregion

		#region Events
		/// <summary>
		/// Triggered when the KeyDown event was raised.
		/// Handle it when the integration of this tree into a development tool would indicate
		/// that special key codes should cause actions.
		/// </summary>
		[Category("Icarus WebPro")]
		public event KeyEventHandler KeyAction;
		/// <summary>
		/// Built-in shortcuts run first, and the public KeyAction event is raised only while
		/// e.Handled is still false afterwards.
		/// </summary>
		void DoKeyAction(KeyEventArgs e)
		{
			this.InternalKeyAction(e);

			if (!e.Handled && (this.KeyAction != null))
			{
				this.KeyAction(this, e);
			}
		}

		/// <summary>
		/// When the popup is constructed, this event is triggered to allow further extensions to the popup menu.
		/// </summary>
		[Category("Icarus WebPro")]
		public event PopupConstructHandler ItemPopupConstruct;
		void DoItemPopupConstruct(PopupMenuItems aItems)
		{
			if (ItemPopupConstruct != null)
				ItemPopupConstruct(this, aItems);
		}

		/// <summary>
		/// This event is triggered when the selection in the tree changes.
		/// The <em>SelectionChangedHandler</em> is a parameterless method.
		/// </summary>
		[Category("Icarus WebPro")]
		public event SiteMapTreeSelectionChangedHandler SiteMapTreeSelectionChanged;
		/// <summary>
		/// The handler receives only the sender; subscribers read SelectedNode or SelectedNodes for
		/// the new selection.
		/// </summary>
		void DoSiteMapTreeSelectionChanged()
		{
			if (SiteMapTreeSelectionChanged != null)
			{
				SiteMapTreeSelectionChanged(this);
			}
		}

		/// <summary>
		/// This event is triggered before a drag operation.
		/// This way the data, which is send to the target can be handled explicitly.
		/// </summary>
		[Category("Icarus WebPro")]
		public event SiteMapTreeDragStartHandler SiteMapTreeDragStart;
		/// <summary>
		/// Raised from MouseMove after FillDataObject and before DoDragDrop, so subscribers can add
		/// formats to the same data object; aNode is SelectedNode, which is null when more than one
		/// node is selected.
		/// </summary>
		void DoSiteMapTreeDragStart(DataObject aDataObject, ISiteMapNode aNode)
		{
			if (SiteMapTreeDragStart != null)
			{
				SiteMapTreeDragStart(this, aDataObject, aNode);
			}
		}

		#endregion


		#region Drag & Drop
		bool _DragingEnabled;
		[Category("Icarus WebPro"), DefaultValue(false)]
		public bool DragingEnabled
		{
			get { return _DragingEnabled; }
			// Assigns both the backing field and the tree's AllowDrop, so the tree accepts drops
			// only while dragging is enabled.
			set { _DragingEnabled = this.tvSiteMap.AllowDrop = value; }
		}

		/// <summary>
		/// Yields selected tree nodes that have no selected ancestor; for example, with A, A's
		/// child B and C selected it yields A and C. The HashSet gives constant-time ancestor
		/// lookups.
		/// </summary>
		private IEnumerable<TreeListNode> NodesToDrag
		{
			get
			{
				var selectedNodes = new HashSet<TreeListNode>(tvSiteMap.Selection.Cast<TreeListNode>());

				foreach (var node in selectedNodes)
				{
					var isUnselectedParentNode = true;

					for (var ancestor = node.ParentNode; ancestor != null; ancestor = ancestor.ParentNode)
					{
						if (selectedNodes.Contains(ancestor))
						{
							isUnselectedParentNode = false;
							break;
						}
					}

					if (isUnselectedParentNode)
					{
						yield return node;
					}
				}
			}
		}

		private void tvSiteMap_DragLeave(object sender, EventArgs e)
		{
			// Clears the drop-target highlight when the drag pointer leaves the tree.
			this.HotTrackNode = null;
		}

		private void tvSiteMap_DragOver(object sender, DragEventArgs e)
		{
			// Starts at None so the pointer shows no-drop unless a target passes every check
			// below.
			e.Effect = DragDropEffects.None;

			// _DragBegin is set only by a left-button press in this tree, so data dragged in from
			// another source gets no effect.
			if (_DragBegin && this.DragingEnabled && DragDataPresent(e.Data))
			{
				var pt = PointToClient(new Point(e.X, e.Y));
				// The node under the pointer is kept in _DropTarget because tvSiteMap_DragDrop
				// uses this stored node instead of hit-testing again.
				_DropTarget = tvSiteMap.CalcHitInfo(pt).Node;

				if (_DropTarget != null)
				{
					e.Effect = GetDropEffect(e.Data, _DropTarget, DragDropEffects.Move);
					this.HotTrackNode = _DropTarget;
				}

				_DragState = e.Effect == DragDropEffects.None ? DragState.Cancel : DragState.Active;
				Invalidate(true);
			}

			// Forwards the event to the user control's own DragOver so outside handlers see the
			// effect chosen here.
			this.OnDragOver(e);
		}

		DragState _DragState = DragState.Cancel;
		bool _DragBegin;
		bool _DragRunning;
		TreeListNode _DropTarget;

		private void tvSiteMap_DragDrop(object sender, DragEventArgs e)
		{
			if (this.DragingEnabled)
			{
				if (DragDataPresent(e.Data))
				{
					// Uses the target found by the last DragOver.
					this.DoDropData(e, e.Data, _DropTarget);
				}

				_DragState = DragState.Cancel;
			}
		}

		/// <summary>
		/// Handles the dragged data dorp within this control.
		/// </summary>
		/// <param name="e">Information that describes the drop action.</param>
		/// <param name="dataObject">Data which is dragged into.</param>
		/// <param name="dropTarget">Target node of the drag drop action.</param>
		protected virtual void DoDropData(DragEventArgs e, IDataObject dataObject, TreeListNode dropTarget)
		{
			// Tag holds the site map guid set in NodeInit.
			var tgt = _SiteMap[((System.Guid)dropTarget.Tag)] as ISiteMapNode;

			// Works from the selected site map nodes rather than the dragged data: only top-most
			// selected items, minus those already children of the target. Selecting X and its
			// child Y and dropping on Z moves only X; Y goes along as its child.
			var validNodesToMove = EnumerateValidNodesToMove()
				.Where(node => node.Parent != tgt)
				.ToArray();

			if (validNodesToMove.Length == 0)
			{
				return;
			}

			if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
			{
				// Titles are compared ordinally among the moved items only; two moved pages with
				// the same title stop the move with a message.
				var titlesAreUnique = validNodesToMove
					.Select(node => node.Title)
					.HasUniqueItems(StringComparer.Ordinal);

				if (!titlesAreUnique)
				{
					MessageBox.Show(this.Lang_CannotMoveSameName);
					this.HotTrackNode = null;
					return;
				}

				// The single or multiple message is chosen by count; format argument 0 is the
				// comma-joined titles and argument 1 the target title. The default button is No,
				// so pressing Enter cancels.
				if (MessageBox.Show(
					String.Format(
						validNodesToMove.Length > 1
						? this.Lang_ConfirmMove_MessageMultiple
						: this.Lang_ConfirmMove_MessageSingle
						, String.Join(", ", validNodesToMove
											.Select(node => node.Title)
											.ToArray())
							, tgt.Title)
					, this.Lang_ConfirmMove_Caption, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					this.HotTrackNode = null;
					return;
				}

				// ItemsMove reloads the tree and keeps the current selection.
				ItemsMove(tgt, validNodesToMove);
				this.HotTrackNode = null;
			}
			else
			{
				// A drop whose effect does not include Move throws.
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Sends one "sitemap_items_move" request carrying the new parent id and the list of item
		/// ids, then reloads the tree while keeping the selection.
		/// </summary>
		private void ItemsMove(ISiteMapNode parent, ISiteMapNode[] nodes)
		{
			var qx = ModuleIndex.GetQxModule();
			var action = "sitemap_items_move";
			
			var @params = new Params();
			@params.Add("Parent", DataType.Guid, parent.Id);
			@params.Add("Items", DataType.ListOfGuid, nodes.Select(node => node.Id).ToArray());

			qx.ExecuteParams(action, @params);

			Reload(true);
		}

		/// <summary>
		/// Reloads all sitemap items and then selects the items that were previously selected (based on the id).
		/// </summary>
		public void Reload(bool selectionNoChange)
		{
			// Lang stays empty until LoadTree sets it, so calling Reload before LoadTree throws.
			if (this.Lang == String.Empty) throw new Exception(Properties.Resources.UcSiteMapTree_Reload_ExceptionText);

			if (selectionNoChange)
			{
				// Captured before reloading because the reload replaces every tree node; the
				// dictionary maps each selected guid to whether its node was focused.
				var selectedNodes = this.SelectedNodesGuidPrivate;

				this._SelectionChangeTriggerEnabled = false;
				try
				{
					this._SiteMap.LoadFull(this.Lang);
					
					// With aReload true every level is cleared and rebuilt, so all tree nodes and
					// _TreeNodes entries are new objects.
					InternalLoadTreeNodeContent(null, true, true);
					tvSiteMap.ExpandAll();

					// Guids whose nodes no longer exist are skipped; SelectNodes raises the
					// selection event once in its own finally block.
					SelectNodes(selectedNodes);
				}
				finally
				{
					this._SelectionChangeTriggerEnabled = true;
				}
			}
			else
			{
				// A full load selects the first top-level node instead of the previous selection.
				LoadTree(this.Lang);
			}
		}
	 	
		/// <summary>
		/// Gets all top-down hierarchy spanning nodes in which the top-most nodes
		/// are selected.
		/// </summary>
		/// <remarks>
		/// Note: siteMapNodes are recursively unique
		/// </remarks>
		private IEnumerable<ISiteMapNode> EnumerateValidNodesToMove()
		{
			// The same ancestor filter as NodesToDrag, applied through ISiteMapNode.Parent;
			// SelectedNodes returns a copy, so the set is independent of _SelectedNodes.
			var selectedNodes = new HashSet<ISiteMapNode>(this.SelectedNodes);

			foreach (var node in selectedNodes)
			{
				var isUnselectedParentNode = true;

				for (var ancestor = node.Parent; ancestor != null; ancestor = ancestor.Parent)
				{
					if (selectedNodes.Contains(ancestor))
					{
						isUnselectedParentNode = false;
						break;
					}
				}

				if (isUnselectedParentNode)
				{
					yield return node;
				}
			}
		}

				/// <summary>
		/// Gets the <see cref="DragDropEffects"/> for the tree.
		/// </summary>
		/// <returns>The allowed <see cref="DragDropEffects"/> or <see cref="DragDropEffects.None"/> if drag and drop is not allowed.</returns>
		DragDropEffects GetDropEffect(IDataObject dataObject, TreeListNode dropTarget, DragDropEffects allowedEffect)
		{
			// Get nodes
			var nodesToMove = dataObject.GetData(typeof(TreeListNode[])) as TreeListNode[];
			// Remove nodes whose parent would suffer no change
			nodesToMove = nodesToMove
				.Where(node => node.ParentNode != dropTarget)
				.ToArray();
			// Every dragged node is already a child of the target, so nothing would change.
			if (nodesToMove.Length == 0)
			{
				return DragDropEffects.None;
			}

			// Check for node being dragged into any of it's children
			Func<TreeListNode, TreeListNode, bool> isDescendant = (target, node) =>
			{
				// Walks up from the drop target through its ancestors; the call below passes a
				// dragged node as target and the drop target as node, so it asks whether the drop
				// target lies inside that dragged node's subtree.
				for (var ancestor = node; ancestor != null; ancestor = ancestor.ParentNode)
				{
					if (ancestor == target)
					{
						return true;
					}
				}
				return false;
			};
			// Dropping onto a dragged node or anywhere below it would make that node its own
			// ancestor.
			var nodeIsSelectedOrDescendant = nodesToMove
				.Any(node => (node == dropTarget) || isDescendant(node, dropTarget));
			if (nodeIsSelectedOrDescendant) return DragDropEffects.None;

			// All preconditions are met - a valid drag'n'drop situation
			return allowedEffect;
		}

		protected virtual bool DragDataPresent(IDataObject dataObject)
		{
			// Only a TreeListNode[] array, as written by FillDataObject, counts as drag data;
			// derived classes can override this.
			return dataObject.GetDataPresent(typeof(TreeListNode[]));
		}

		#endregion

		string _Lang = string.Empty;

		/// <summary>
		/// Only Created and Updated events for items in this tree's language are handled. The site
		/// map is reloaded, the tree is merged rather than rebuilt, and the affected item is
		/// selected by its Id.
		/// </summary>
		private void uc_SiteMapTree_ItemUpdated(DetailEditorInfo sender, DataClassItemUpdatedEventArgs e)
		{
			switch (e.UpdateType)
			{
				case DataClassItemUpdateType.Created:
				case DataClassItemUpdateType.Updated:
					if (Convert.ToString(e.ItemData["Lang"]) != this.Lang) break;
					_SiteMap.LoadFull(this.Lang);
					// The merge reuses tree nodes whose ids still exist and adds or removes only
					// the changed ones.
					LoadTreeNodesAll();
					this.SelectNode(new System.Guid(Convert.ToString(e.ItemData["Id"])));
				break;
			}
		}

		/// <summary>
		/// Key of the detail editor used for the create and edit dialogs and for the ItemUpdated
		/// subscription.
		/// </summary>
		const string cDetailDataClassName = "ew_sitemap:EwSmpSiteMap";


		#region Methods
		public SiteMapNode RootNode
		{
			get { return this._SiteMap.RootNode; }
		}

		public string Lang
		{
			get { return this._Lang; }
		}

		[Browsable(false)]
		public int SelectedCount
		{
			// Counts the nodes in the last published selection, not the tree's live selection.
			get { return this._SelectedNodes.Length; }
		}

		[Browsable(false)]
		public Guid SelectedNodeGuid
		{
			get
			{
				// Guid.Empty unless exactly one node is selected.
				var ret = SelectedNode;
				if (ret != null)
				{
					return ret.Id;
				}
				else
				{
					return Guid.Empty;
				}
			}
		}

		[Browsable(false)]
		public Guid[] SelectedNodesGuid
		{
			get
			{
				var ret = new Guid[this._SelectedNodes.Length];
				for (int i = 0; i < this._SelectedNodes.Length; ++i)
				{
					ISiteMapNode sn = this._SelectedNodes[i];
					ret[i] = sn.Id;
				}
				return ret;
			}
		}

		/// <summary>
		/// Maps each selected guid to whether its tree node is focused; the search stops after the
		/// first match, so at most one entry is true. Used to restore the selection after a reload
		/// and after a drag.
		/// </summary>
		IDictionary<Guid, bool> SelectedNodesGuidPrivate
		{
			get
			{
				var ret = new Dictionary<Guid, bool>(this._SelectedNodes.Length);
				bool focusedFound = false;
				var treeListNodes = tvSiteMap.Selection.Cast<TreeListNode>().ToList();
				foreach (var smn in this._SelectedNodes)
				{
					bool focused = false;
					if(!focusedFound)
						focused = focusedFound = treeListNodes.Any(tn => ((Guid) tn.Tag) == smn.Id && tn.Focused);
					ret[smn.Id] = focused;
				}
				return ret;
			}
		}

		[Browsable(false)]
		public ISiteMapNode SelectedNode
		{
			get
			{
				ISiteMapNode ret = null;
				// Null for both an empty and a multiple selection.
				if (this._SelectedNodes.Length == 1)
				{
					ret = this._SelectedNodes[0];
				}
				return ret;
			}
		}

		[Browsable(false)]
		public ISiteMapNode[] SelectedNodes
		{
			// Returns a clone so callers cannot change the internal array.
			get { return (ISiteMapNode[])this._SelectedNodes.Clone(); }
		}


		private void SelectionChanged()
		{
			// Suppressed during programmatic loads and selects; those callers run it once
			// afterwards.
			if (this._SelectionChangeTriggerEnabled)
			{
				List<ISiteMapNode> sn = new List<ISiteMapNode>();
				foreach (TreeListNode tn in this.tvSiteMap.Selection)
				{
					// Tags that are not guids, or guids no longer in the site map, are left out of
					// the published selection.
					if (tn.Tag is Guid)
					{
						ISiteMapNode ewsn = _SiteMap[(Guid)tn.Tag];
						if (ewsn != null)
						{
							sn.Add(ewsn);
						}
					}
				}
				this._SelectedNodes = sn.ToArray();
				DoSiteMapTreeSelectionChanged();
			}
		}

		public void SelectedNodeExpand()
		{
			if (tvSiteMap.FocusedNode != null)
			{
				tvSiteMap.FocusedNode.Expanded = true;
			}
		}

		public void SelectNode(Guid aGuid)
		{
			// An unknown guid does nothing and raises no event.
			TreeListNode tn = GetTreeListNodeOfGuid(aGuid);
			if (tn != null)
			{
				this._SelectionChangeTriggerEnabled = false;
				try
				{
					this.tvSiteMap.Selection.Set(tn);
					this.tvSiteMap.FocusedNode = tn;
				}
				finally
				{
					this._SelectionChangeTriggerEnabled = true;
					// Runs in finally so the published selection is refreshed even if setting the
					// selection throws.
					this.SelectionChanged();
				}
			}
		}

		/// <summary>
		/// A null or empty dictionary changes nothing and raises no event.
		/// </summary>
		public void SelectNodes(IDictionary<Guid, bool> guids)
		{
			if (guids != null && guids.Count > 0)
			{
				this._SelectionChangeTriggerEnabled = false;
				try
				{
					foreach (var item in guids)
					{
						TreeListNode tn = GetTreeListNodeOfGuid(item.Key);
						if (tn != null)
						{
							this.tvSiteMap.Selection.Set(tn);
							// Only the entry flagged true moves the focus.
							if (item.Value)
								this.tvSiteMap.FocusedNode = tn;
						}
					}
				}
				finally
				{
					this._SelectionChangeTriggerEnabled = true;
					this.SelectionChanged();
				}
			}
		}


		private void tvSiteMap_SelectionChanged(object sender, EventArgs e)
		{
			this.SelectionChanged();
		}
		#endregion


		#region Handling the tree
		// Tree handling
		public void LoadTree(string aLang)
		{
			// Selection events stay off during the load; SelectionChanged after the finally block
			// runs only if the load did not throw.
			this._SelectionChangeTriggerEnabled = false;
			try
			{
				// Lang is set before loading so Reload, the dialogs and ItemUpdated filtering use
				// the new language.
				this._Lang = aLang;
				this._SiteMap.LoadFull(aLang);
				LoadTreeNodesAll();
				tvSiteMap.ExpandAll();

				SelectFirstNode();
			}
			finally
			{
				this._SelectionChangeTriggerEnabled = true;
			}
			this.SelectionChanged();
		}

		private void SelectFirstNode()
		{
			if (tvSiteMap.Nodes.Count > 0)
			{
				this.tvSiteMap.Selection.Set(tvSiteMap.Nodes[0]);
				this.tvSiteMap.FocusedNode = tvSiteMap.Nodes[0];
			}
		}

		/// <summary>
		/// Removes the guid entries of the whole subtree depth-first before clearing, so _TreeNodes
		/// keeps no entries for discarded child nodes.
		/// </summary>
		private void TreeListClearNodes(TreeListNodes nodesCollection)
		{
			foreach (TreeListNode tn in nodesCollection)
			{
				TreeListClearNodes(tn.Nodes);

				_TreeNodes.Remove((Guid)tn.Tag);
			}
			nodesCollection.Clear();
		}

		/// <summary>
		/// Null means the top level: the site map's RootNode alone, or an empty array when there is
		/// no root; otherwise it returns the SubNodes of the site map node behind the tag.
		/// </summary>
		private ISiteMapNode[] GetSiteMapNodesOfTreeListNode(TreeListNode aNode)
		{
			if (aNode == null)
			{
				if (this._SiteMap.RootNode != null)
				{
					return new ISiteMapNode[] { this._SiteMap.RootNode };
				}
				else
				{
					return new ISiteMapNode[] { };
				}
			}
			else
			{
				return this._SiteMap[(Guid)aNode.Tag].SubNodes;
			}
		}

		public void LoadTreeNodeContent(TreeListNode aNode, bool aReload)
		{
			this.InternalLoadTreeNodeContent(aNode, aReload, false);
		}

		public void LoadTreeNodesAll()
		{
			this.InternalLoadTreeNodeContent(null, false, true);
		}

		/// <summary>
		/// Reload mode clears and re-adds the children and recurses only when aRecursive is set.
		/// Merge mode matches existing children by guid, updates them, adds new ones, removes
		/// missing ones, and then recurses into every child whatever aRecursive is.
		/// Begin/EndUnboundLoad bracket each level, including nested calls.
		/// </summary>
		private void InternalLoadTreeNodeContent(TreeListNode aNode, bool aReload, bool aRecursive)
		{
			tvSiteMap.BeginUnboundLoad();
			try
			{
				TreeListNodes tns = tvSiteMap.Nodes;
				if (aNode != null)
				{
					tns = aNode.Nodes;
				}

				ISiteMapNode[] sns = GetSiteMapNodesOfTreeListNode(aNode);

				if (aReload)
				{
					TreeListClearNodes(tns);

					if (tns.Count == 0)
					{
						foreach (ISiteMapNode sn in sns)
						{
							NodeInit(tns, sn);
						}
					}

					if (aRecursive)
					{
						foreach (TreeListNode tn in tns)
						{
							InternalLoadTreeNodeContent(tn, aReload, aRecursive);
						}
					}
				}
				else
				{
					Hashtable oldNodes = new Hashtable();
					foreach (TreeListNode tn in tns)
					{
						oldNodes[(Guid)tn.Tag] = tn;
					}

					// The Hashtable gives a guid lookup of the current children; matched entries
					// are removed, so what is left are nodes the site map no longer has.
					foreach (SiteMapNode sn in sns)
					{
						if (oldNodes.Contains(sn.Id))
						{
							NodeUpdate((TreeListNode)oldNodes[sn.Id], sn);
							oldNodes.Remove(sn.Id);
						}
						else
						{
							NodeInit(tns, sn);
						}
					}

					// Drops the descendants' _TreeNodes entries before removing each stale node.
					foreach (TreeListNode rmtn in oldNodes.Values)
					{
						TreeListClearNodes(rmtn.Nodes);
						tns.Remove(rmtn);
					}

					foreach (TreeListNode tn in tns)
					{
						InternalLoadTreeNodeContent(tn, aReload, aRecursive);
					}
				}
			}
			finally
			{
				tvSiteMap.EndUnboundLoad();
			}
		}

		/// <summary>
		/// Values are ordered Title, Priority, Enabled to match colName, colPriority and
		/// colEnabled. Image 2 marks the root (no ParentId), 0 a page linked through EwItemId and 1
		/// any other page.
		/// </summary>
		private TreeListNode NodeInit(TreeListNodes aNodes, ISiteMapNode aSiteMapNode)
		{
			var tn = aNodes.TreeList.AppendNode(
				new object[]
				{
					aSiteMapNode.Title,
					aSiteMapNode.Priority,
					aSiteMapNode.Enabled
					}
				, aNodes.ParentNode);

			tn.Tag = aSiteMapNode.Id;
			if (aSiteMapNode.ParentId == null)
			{
				tn.SelectImageIndex = 2;
				tn.ImageIndex = 2;
			}
			else if (aSiteMapNode.EwItemId != null)
			{
				tn.SelectImageIndex = 0;
				tn.ImageIndex = 0;
			}
			else
			{
				tn.SelectImageIndex = 1;
				tn.ImageIndex = 1;
			}
			// HasChildren shows the expand button from the site map's IsEndNode flag, even before
			// any children are added.
			tn.HasChildren = !aSiteMapNode.IsEndNode;

			// Registers the node for guid lookup; a repeated id overwrites the earlier entry.
			this._TreeNodes[(Guid)aSiteMapNode.Id] = tn;
			return tn;
		}

		/// <summary>
		/// Applies the same column values and image rules as NodeInit to an existing node;
		/// HasChildren is not touched, and null arguments are ignored.
		/// </summary>
		private void NodeUpdate(TreeListNode aNode, ISiteMapNode aSiteMapNode)
		{
			if (aNode == null) return;
			if (aSiteMapNode == null) return;

			aNode.SetValue("Title", aSiteMapNode.Title);
			aNode.SetValue("Priority", aSiteMapNode.Priority);
			aNode.SetValue("Enabled", aSiteMapNode.Enabled);

			if (aSiteMapNode.ParentId == null)
			{
				aNode.SelectImageIndex = 2;
				aNode.ImageIndex = 2;
			}
			else if (aSiteMapNode.EwItemId != null)
			{
				aNode.SelectImageIndex = 0;
				aNode.ImageIndex = 0;
			}
			else
			{
				aNode.SelectImageIndex = 1;
				aNode.ImageIndex = 1;
			}
		}

		/// <summary>
		/// The Hashtable indexer returns null for a missing key, which SelectNode, SelectNodes and
		/// NodeUpdate treat as "not shown".
		/// </summary>
		private TreeListNode GetTreeListNodeOfGuid(Guid aGuid)
		{
			return (TreeListNode)this._TreeNodes[aGuid];
		}
		#endregion

		#region Handling item events

		/// <summary>
		/// Builds nothing unless exactly one node is selected. The Active checkbox and Delete
		/// appear only for non-root nodes, Delete only for leaves, URL mapping only when the linked
		/// item's editor type supports URL maps, and copying the guid only when permitted. The tags
		/// are the action names handled in DoAction.
		/// </summary>
		private void InternalPopupConstruct(PopupMenuItems aItems)
		{
			var SelectedNode = this.SelectedNode;
			if (SelectedNode != null)
			{
				if (SelectedNode.ParentId != null)
				{
					PopupMenuItem pi;
					pi = aItems.CreateItem(Properties.Resources.UcSiteMapTree_InternalPopupConstruct_Active);
					pi.Checked = SelectedNode.Enabled;
					pi.ItemType = PopupMenuItemType.CheckBox;
					pi.OnCheckSwitch += pi_OnCheckSwitched;
				}
				aItems.CreateItem(Properties.Resources.UcSiteMapTree_InternalPopupConstruct_CreateNewItem, pi_OnExecute_ItemManipulation, "create", Icons.ActionImages.New2).DividerBefore = true;
				aItems.CreateItem(Properties.Resources.UcSiteMapTree_InternalPopupConstruct_Edit, pi_OnExecute_ItemManipulation, "edit", Icons.ActionImages.Edit);
				if (this.SelectedNode.SubNodes.Length == 0)
				{
					if (SelectedNode.ParentId != null)
					{
						aItems.CreateItem(Properties.Resources.UcSiteMapTree_InternalPopupConstruct_Delete, pi_OnExecute_ItemManipulation, "delete", Icons.ActionImages.Delete).DividerBefore = true;
					}
				}
				if (SelectedNode.EwItemId != null)
				{
					IProjectTreeNode ewi = Project.Instance[SelectedNode.EwItemId.Value];
					if (ewi != null)
						if (ewi.ItemEditorType != null)
							if ((ewi.ItemEditorType.ItemFlags & ItemFlags.SupportUrlMaps) == ItemFlags.SupportUrlMaps)
							{
								aItems.CreateItem(Properties.Resources.UcSiteMapTree_InternalPopupConstruct_UrlMapping, pi_OnExecute_ItemManipulation, "edit_url_maps", Icons.ActionImages.Link).DividerBefore = true;
							}
				}
				aItems.CreateItem(Properties.Resources.UcSiteMapTree_InternalPopupConstruct_Update, pi_OnExecute_ItemManipulation, "refresh", Icons.ActionImages.Refresh).DividerBefore = true;
				if (PermsHelper.CanCopyIdentifiers)
					aItems.CreateItem(Properties.Resources.UcSiteMapTree_InternalPopupConstruct_CopyGuid, pi_OnExecute_ItemManipulation, "copy_guid_to_clipboard").DividerBefore = true;
			}
		}

		/// <summary>
		/// Sends the checkbox's new state for the single selected node.
		/// </summary>
		void pi_OnCheckSwitched(IPopupMenuItem aPopupMenuItem)
		{
			this.ServiceItemSetEnableStatus(this.SelectedNode, aPopupMenuItem.Checked);
		}

		void pi_OnExecute_ItemManipulation(IPopupMenuItem aPopupMenuItem)
		{
			// Menu item tags hold the action names that DoAction switches on.
			var action = Convert.ToString(aPopupMenuItem.Tag);
			this.DoAction(action);
		}

		/// <summary>
		/// Shared by the menu and the keys; keys can reach actions that the menu hides, so each
		/// case rechecks its conditions. For delete, only Yes proceeds; No and Cancel both abort.
		/// </summary>
		void DoAction(string aAction)
		{
			switch (aAction)
			{
				case "refresh":
					this.Reload(true);
					break;
				case "delete":
					if (SelectedNode != null && SelectedNode.SubNodes.Length == 0)
						if (System.Windows.Forms.MessageBox.Show(
							String.Format(Properties.Resources.UcSiteMapTree_DoAction_MessageBoxText, SelectedNode.Title)
							, Properties.Resources.UcSiteMapTree_DoAction_MessageBoxCaption
							, System.Windows.Forms.MessageBoxButtons.YesNoCancel
							, System.Windows.Forms.MessageBoxIcon.Question
							, System.Windows.Forms.MessageBoxDefaultButton.Button1
							) == DialogResult.Yes)
						{
							ServiceItemDelete(SelectedNode);
						}
					break;
				case "edit":
					if (SelectedNode != null) DoEditDialog(SelectedNode.Id);
					break;
				case "create":
					if (SelectedNode != null) DoCreateNewDialog(SelectedNode.Id);
					break;
				case "edit_url_maps":
					if (SelectedNode != null && SelectedNode.EwItemId != null)
						{
							IProjectTreeNode ewi = Project.Instance[SelectedNode.EwItemId.Value];
							// ewi comes from EwProject and is checked for null as in the popup,
							// so the F6 path does nothing when the item no longer exists.
							if (ewi != null && ewi.ItemEditorType != null)
								if ((ewi.ItemEditorType.ItemFlags & ItemFlags.SupportUrlMaps) == ItemFlags.SupportUrlMaps)
								{
									FormItemUrlMapsEditorDialog.ExecuteUrlMapDialog(ewi, this._Lang);
								}
						}
					break;
				case "copy_guid_to_clipboard":
					if (SelectedNode != null)
					{
						Clipboard.SetText(Convert.ToString(SelectedNode.Id));
					}
					break;
			}
		}

		/// <summary>
		/// A null parent is passed on as null; the dialog opens in insert mode for the current
		/// Lang, and the result comes back through ItemUpdated.
		/// </summary>
		public void DoCreateNewDialog(Guid? aParentGuid)
		{
			NamedParams p = new NamedParams();
			if (aParentGuid.HasValue)
				p["ParentId"] = aParentGuid;
			else
				p["ParentId"] = null;

			p["Lang"] = Lang;

			TortadexApplication.DetailEditors[cDetailDataClassName].Execute(DetailEditorAction.InsertNew, p);
		}

		/// <summary>
		/// Saved changes come back through ItemUpdated, which reloads the tree.
		/// </summary>
		public void DoEditDialog(Guid aGuidItem)
		{
			NamedParams p = new NamedParams();
			p["Id"] = aGuidItem;

			TortadexApplication.DetailEditors[cDetailDataClassName].Execute(DetailEditorAction.Update, p);
		}

		/// <summary>
		/// Handles unmodified F3, F4, F5, F6 and Delete plus Ctrl+R; no branch sets e.Handled, so
		/// KeyAction also receives these keys.
		/// </summary>
		private void InternalKeyAction(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F3 && e.Modifiers == 0)
			{
				this.DoAction("create");
			}

			if (e.KeyCode == Keys.F6 && e.Modifiers == 0)
			{
				this.DoAction("edit_url_maps");
			}

			if ((e.KeyCode == Keys.F5 && e.Modifiers == 0) || (e.KeyCode == Keys.R && e.Modifiers == Keys.Control))
			{
				this.DoAction("refresh");
			}

			if (e.KeyCode == Keys.F4 && e.Modifiers == 0)
			{
				this.DoAction("edit");
			}

			if (e.KeyCode == Keys.Delete && e.Modifiers == 0)
			{
				this.DoAction("delete");
			}
		}

		/// <summary>
		/// For an item with a parent, expands the focused node first so the new child is visible,
		/// then selects it.
		/// </summary>
		private void SelectNewItem(Guid aGuid)
		{
			if (((ISiteMapNode)_SiteMap[aGuid]).ParentId != null)
			{
				this.SelectedNodeExpand();
			}
			this.SelectNode(aGuid);
		}
		#endregion

		private void uc_SiteMapTree_Load(object sender, EventArgs e)
		{
			if (!TortadexApplication.DesignMode)
			{
				// Skipped in design mode, where neither the shared bar controller nor the detail
				// editors are available.
				barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
				TortadexApplication.DetailEditors[cDetailDataClassName].ItemUpdated += new OnDataClassItemUpdatedHandler(uc_SiteMapTree_ItemUpdated);
			}
		}

		private void tvSiteMap_KeyDown(object sender, KeyEventArgs e)
		{
			DoKeyAction(e);
		}

		#region ServiceCalls

		/// <summary>
		/// The in-memory node and its row are updated only after ExecuteRequest returns, repainting
		/// one row without a reload.
		/// </summary>
		public void ServiceItemSetEnableStatus(ISiteMapNode aNode, bool aEnabled)
		{
			new Centaur.Client.CentaurParamsService()
			{
				Connection = Tortadex.CentaurClient.CentaurProvider.Connection
				, Action = "ew_sitemap:sitemap_set_active_flag"
				, Params = {
					["Id"] = aNode.Id
					, ["Enabled"] = aEnabled
				}
			}.ExecuteRequest();
			aNode.SetEnabled(aEnabled);
			this.NodeUpdate(this.GetTreeListNodeOfGuid(aNode.Id), aNode);
		}

		public void ServiceItemDelete(ISiteMapNode aNode)
		{
			new Centaur.Client.CentaurParamsService()
			{
				Connection = Tortadex.CentaurClient.CentaurProvider.Connection
				, Action = "ew_sitemap:sitemap_delete"
				, Params = {
					["Id"] = aNode.Id,
				}
			}.ExecuteRequest();
			// Reload(false) starts over at the first node, since the deleted node cannot be
			// reselected.
			Reload(false);
		}
		#endregion

		private void tvSiteMap_MouseDown(object sender, MouseEventArgs e)
		{
			// Centres a box of the system drag size on the press; for a 4×4 size and a press at
			// (100, 50) it spans (98, 48) to (102, 52), and moving inside it does not start a
			// drag.
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// Calculate a "safe" rectangle around the mouse-pointer
				var dragSize = SystemInformation.DragSize;
				_DragBox = new Rectangle(
					new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);

				_DragBegin = true;
			}
		}

		private void tvSiteMap_MouseUp(object sender, MouseEventArgs e)
		{
			// The menu is rebuilt on each right click: built-in items first, then items added by
			// ItemPopupConstruct subscribers.
			if (e.Button == MouseButtons.Right)
			{
				PopupMenuDevExpress pmd = new PopupMenuDevExpress();
				this.popupMenuTreeNode.ItemLinks.Clear();
				this.InternalPopupConstruct(pmd);
				this.DoItemPopupConstruct(pmd);
				pmd.ConstructMenuIntoDevExpress(this.popupMenuTreeNode.ItemLinks);
				this.popupMenuTreeNode.ShowPopup(this.barManager, Control.MousePosition);
			}

			// Releasing any button cancels a pending drag.
			_DragBox = Rectangle.Empty;
			_DragBegin = false;
		}

		private void tvSiteMap_MouseMove(object sender, MouseEventArgs e)
		{
			var hit = tvSiteMap.CalcHitInfo(new Point(e.X, e.Y));
			// Hot tracking: Only highlight nodes if the mouse pointer is hovering an area that's actually filled with a node.
			// If the pointer is in the space between two adjacent nodes, no node is highlighted. Otherwise it would
			// be too confusing to the user, because the highlighting would jump when entering different vertical parts of a node.
			this.HotTrackNode = hit.HitInfoType == HitInfoType.Cell ? hit.Node : null;

			// Mono dispatches mouse moves to the tree while DoDragDrop runs; they must not start a
			// second drag.
			if (this._DragBegin && !this._DragRunning)
			{
				// No drag while dragging is disabled, nothing is selected, or the pointer is still
				// inside _DragBox.
				if ((!this.DragingEnabled) || (this.SelectedNodes == null) || (this.SelectedNodes.Length == 0) || _DragBox.Contains(e.X, e.Y))
				{
					return; // Do not begin dragging
				}

				var dataObject = new System.Windows.Forms.DataObject();
				this.FillDataObject(dataObject);
				this.DragDataPresent(dataObject);

				this.DoSiteMapTreeDragStart(dataObject, this.SelectedNode);
				// DoDragDrop blocks until the drop ends, so _DragBegin stays true through DragOver
				// and DragDrop.
				// Mono's list also extends the selection while the button is held, so the pages
				// dragged are kept as they were when the drag began and shown selected again after it.
				var draggedNodes = this.SelectedNodesGuidPrivate;
				this._DragRunning = true;
				// Selection events stay off during the drag, and SelectNodes then restores the
				// saved selection and publishes it once.
				this._SelectionChangeTriggerEnabled = false;
				try
				{
					this.tvSiteMap.DoDragDrop(dataObject, DragDropEffects.All);
				}
				finally
				{
					this._DragRunning = false;
					this._SelectionChangeTriggerEnabled = true;
				}
				this.SelectNodes(draggedNodes);

				// Cleared so later moves without a new press do not start another drag.
				this._DragBegin = false;
			}
		}

		private void tvSiteMap_MouseLeave(object sender, EventArgs e)
		{
			this.HotTrackNode = null;
		}

		private void tvSiteMap_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			// Selected nodes keep their selection colours instead of the hot-track colour.
			if (HotTrackedNodeBackColor.HasValue && e.Node == this.HotTrackNode && !this.tvSiteMap.Selection.Contains(e.Node)) {
				e.Appearance.BackColor = this.HotTrackedNodeBackColor.Value;
			}
		}

		private void tvSiteMap_CustomDrawNodeIndent(object sender, CustomDrawNodeIndentEventArgs e)
		{
			if (this.HotTrackedNodeBackColor.HasValue && e.Node == this.HotTrackNode) {
				e.Appearance.BackColor = this.HotTrackedNodeBackColor.Value;
			}
		}
		
		private void tvSiteMap_CustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e)
		{
			// The brush is null whenever HotTrackedNodeBackColor is null.
			if (_HotTrackedNodeBackgroundBrush != null)
			{
				if (e.Node == this.HotTrackNode)
				{
					e.Graphics.FillRectangle(_HotTrackedNodeBackgroundBrush, e.Bounds);
				}
			}
		}

		/// <summary>
		/// In-memory site map for the current language, indexed by guid.
		/// </summary>
		SiteMap _SiteMap = new SiteMap();

		/// <summary>
		/// Maps each site map guid to its TreeListNode; filled by NodeInit and pruned by
		/// TreeListClearNodes.
		/// </summary>
		Hashtable _TreeNodes = new Hashtable();

		/// <summary>
		/// Last published selection; empty until SelectionChanged first runs.
		/// </summary>
		ISiteMapNode[] _SelectedNodes = new ISiteMapNode[] { };

		bool _SelectionChangeTriggerEnabled = true;
		Rectangle _DragBox = Rectangle.Empty;

		readonly Color cHotTrackedNodeBackColorDefault = Color.Azure;

		/// <summary>
		/// colName uses custom sorting, so siblings are ordered by Priority rather than title,
		/// lower values first. When either node's tag cannot be looked up, e.Result is left
		/// unchanged.
		/// </summary>
		private void tvSiteMap_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
			if (e.Node1 == null) return;
			if (e.Node2 == null) return;

			ISiteMapNode sn1 = null;
			ISiteMapNode sn2 = null;
			try
			{
				sn1 = this._SiteMap[(Guid)e.Node1.Tag];
				sn2 = this._SiteMap[(Guid)e.Node2.Tag];
			}
			catch { }
			if (sn1 == null) return;
			if (sn2 == null) return;

			int p1 = sn1.Priority;
			int p2 = sn2.Priority;

			if (p1 > p2)
			{
				e.Result = 1;
			}
			else if (p1 < p2)
			{
				e.Result = -1;
			}
			else
			{
				e.Result = 0;
			}
		}

		protected virtual void FillDataObject(DataObject dataObject)
		{
			// Stores the whole selection, including nodes whose ancestors are also selected; the
			// move itself filters them out later.
			dataObject.SetData(typeof(TreeListNode[]), tvSiteMap.Selection.Cast<TreeListNode>().ToArray());
		}
	}
}
