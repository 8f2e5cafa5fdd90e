/*
 * Wraps the ProjectTree control, forwarding its properties and methods and re-raising its
 * selection, double-click and drag-start events under this control. A right-click builds a
 * PopupMenuDevExpress from the selected node's editor first and then from ItemPopupConstruct
 * subscribers, and converts it into the DevExpress popup. A drop keeps the nodes not already under
 * the target and checks that their names are unique. It then asks for confirmation, sends a
 * "project_items_move" command through the module and reloads every affected parent node.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EasyWeb.Interfaces;
using Hyperion;
using Tortadex.CentaurClient;
using Centaur.Client;
using Centaur.Data;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using BarManager = Zenrilin.Windows.Forms.DevExpress.BarManager;

namespace EasyWeb.Client
{
  public partial class UcProjectTree : RefsUserControl
  {
    public UcProjectTree()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The full node array is always stored as DataObjectProjectTreeNodes. A single dragged node
    /// also gets a single-node format, from a subscriber or from the default in
    /// DoProjectTreeDragStart.
    /// </summary>
    private void TvProjectOnDragStart(object sender, ProjectTree.DragStartEventArgs args)
    {
      args.DragObject.SetData(typeof(DataObjectProjectTreeNodes), new DataObjectProjectTreeNodes(args.Nodes));
      if (args.Nodes.Length == 1)
      {
        DoProjectTreeDragStart(args.DragObject, args.Nodes[0]);
      }
    }

    [Category("EasyWeb")]
    public event PopupConstructHandler ItemPopupConstruct;

    /// <summary>
    /// Subscribers are called after the node editor has added its items, so their items follow the
    /// editor's.
    /// </summary>
    private void DoItemPopupConstruct(PopupMenuItems aItems)
    {
      if (ItemPopupConstruct != null)
        ItemPopupConstruct(this, aItems);
    }

    [Category("EasyWeb")]
    public event ProjectTreeDblClickHandler ProjectTreeDblClick;

    private void DoProjectTreeDblClick()
    {
      if (ProjectTreeDblClick != null)
        ProjectTreeDblClick(this);
    }

    /// <summary>
    /// Create items are added only when a node is selected and it grants Append permission.
    /// </summary>
    public void PopupMenuConstructItemCreate(PopupMenuItems aItems, bool independently, OnPopupItemActionHandler aDelegate)
    {
      var node = tvProject.SelectedNode;
      if ((node != null) && node.CheckPerm(ItemPermission.Append))
        node.PopupMenuConstructItemCreate(aItems, independently, aDelegate);
    }

    /// <summary>
    /// End nodes get no refresh item, since only nodes with sub nodes can be reloaded.
    /// </summary>
    public void PopupMenuConstructItemBaseActions(PopupMenuItems aItems)
    {
      var node = tvProject.SelectedNode;
      if ((node != null) && (!node.IsEndNode))
        aItems.CreateItem("Obnovit uzel", pi_OnExecute_BaseActions, "refresh_node", Icons.ActionImages.Refresh)
              .DividerBefore = true;
    }

    /// <summary>
    /// The tag string must match the one given to CreateItem above. The reload uses the Guid of the
    /// node selected when the item runs.
    /// </summary>
    private void pi_OnExecute_BaseActions(IPopupMenuItem aPopupMenuItem)
    {
      if (Convert.ToString(aPopupMenuItem.Tag) == "refresh_node")
      {
        if (tvProject.SelectedNode != null)
          Project.Instance.ReloadNodeSubNodes(tvProject.SelectedNodeGuid);
      }
    }

    /// <summary>
    /// Handlers are attached straight to tvProject.KeyDown, so the sender they see is the inner
    /// tree, not this control.
    /// </summary>
    public event KeyEventHandler KeyAction
    {
      add { tvProject.KeyDown += value; }
      remove { tvProject.KeyDown -= value; }
    }

    private void tvProject_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        var menu = new PopupMenuDevExpress();
        // The DevExpress links are cleared on every right-click, so the menu is rebuilt for the
        // node selected now.
        popupMenuTreeNode.ItemLinks.Clear();

        var node = tvProject.SelectedNode;
        if ((node != null) && (node.ItemEditor != null))
          node.ItemEditor.ConstructTreeItemPopup(menu);
        DoItemPopupConstruct(menu);

        menu.ConstructMenuIntoDevExpress(popupMenuTreeNode.ItemLinks);
        popupMenuTreeNode.ShowPopup(barManager, MousePosition);
      }
    }

    private void tvProject_DoubleClick(object sender, EventArgs e)
    {
      DoProjectTreeDblClick();
    }

    private void uc_ProjectTree_Load(object sender, EventArgs e)
    {
      // The shared bar controller is taken only at runtime, not in the designer.
      if (!Tortadex.Application.TortadexApplication.DesignMode)
        barManager.Controller = moduleIndex.SharedResources.BarAndDockingControllerMain;
    }

    [Category("EasyWeb")]
    [DefaultValue(false)]
    public bool ShowDetails
    {
      get { return tvProject.ShowDetails; }
      set { tvProject.ShowDetails = value; }
    }

    [Category("EasyWeb")]
    [DefaultValue("")]
    public string LangContext
    {
      get { return tvProject.LangContext; }
      set { tvProject.LangContext = value; }
    }

    [Category("EasyWeb")]
    [DefaultValue(ProjectTreeViewType.EditableMainClass)]
    public ProjectTreeViewType ViewType
    {
      get { return tvProject.ViewType; }
      set { tvProject.ViewType = value; }
    }

    [Category("EasyWeb")]
    public event ProjectTreeSelectionChangedHandler ProjectTreeSelectionChanged;

    protected virtual void OnProjectTreeSelectionChanged()
    {
      // The handler is copied to a local first, so an unsubscribe between the check and the call
      // cannot leave a null delegate.
      ProjectTreeSelectionChangedHandler handler = ProjectTreeSelectionChanged;
      if (handler != null)
      {
        handler(this);
      }
    }

    private void TvProjectOnProjectTreeSelectionChanged(object sender, EventArgs eventArgs)
    {
      OnProjectTreeSelectionChanged();
    }

    [Category("EasyWeb")]
    public event ProjectTreeDragStartHandler ProjectTreeDragStart;

    private void DoProjectTreeDragStart(System.Windows.Forms.DataObject aDataObject, IProjectTreeNode aNode)
    {
      // A subscriber replaces the default single-node data and is then responsible for what the
      // data object carries.
      if (ProjectTreeDragStart != null)
        ProjectTreeDragStart(this, aDataObject, aNode);
      else
        aDataObject.SetData(typeof(DataObjectProjectTreeNode), new DataObjectProjectTreeNode(aNode));
    }

    [Category("EasyWeb")]
    [DefaultValue(true)]
    public bool MultiselectEnabled
    {
      get { return tvProject.MultiselectEnabled; }
      set { tvProject.MultiselectEnabled = value; }
    }
    
    [Browsable(false)]
    public int SelectedCount
    {
      // Counts the array returned by tvProject.SelectedNodes, so it is 0 when nothing is selected.
      get { return tvProject.SelectedNodes.Length; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Guid SelectedNodeGuid
    {
      get
      {
        return tvProject.SelectedNodeGuid;
      }
      set
      {
        tvProject.SelectedNodeGuid = value;
      }
    }


    [Browsable(false)]
    public Guid[] SelectedNodesGuid
    {
      get
      {
        return tvProject.SelectedNodesGuid;
      }
    }

    [Browsable(false)]
    public IProjectTreeNode SelectedNode
    {
      get
      {
        return tvProject.SelectedNode;
      }
    }

    [Browsable(false)]
    public Point? SelectedNodeLocation
    {
      get
      {
        return tvProject.SelectedNodeLocation;
      }
    }
    
    [Browsable(false)]
    public IProjectTreeNode[] SelectedNodes
    {
      get
      {
        return tvProject.SelectedNodes;
      }
    }
    
    public void InitTree()
    {
      tvProject.InitTree();

      // Each root node is expanded by iterating an array snapshot of the node collection.
      foreach (var node in tvProject.Nodes.ToArray())
      {
        node.Expanded = true;
      }

      // The first node is selected only if the tree has any nodes.
      if (tvProject.Nodes.Count > 0)
      {
        tvProject.SelectFirstNode(); 
      }
    }

    public void SelectFirstNode()
    {
      tvProject.SelectFirstNode();
    }

    public System.Collections.Generic.List<Guid> GetExpandedNodes()
    {
      return tvProject.GetExpandedNodes();
    }
    
    public void ExpandByExpandedNodesList(System.Collections.Generic.List<Guid> aExpandedList)
    {
      tvProject.ExpandByExpandedNodesList(aExpandedList);
    }

    public void Reload(bool aSelectionNoChange)
    {
      tvProject.Reload(aSelectionNoChange);
    }

    public void LoadTreeNodeContent(DevExpress.XtraTreeList.Nodes.TreeListNode aNode, bool aReload)
    {
      tvProject.LoadTreeNodeContent(aNode, aReload);
    }

    public void SelectedNodeExpand()
    {
      tvProject.SelectedNodeExpand();
    }

    public void LoadToNodeByPath(Guid aGuid)
    {
      tvProject.LoadToNodeByPath(aGuid);
    }

    public void SelectNode(Guid aGuid)
    {
      tvProject.SelectNode(aGuid);
    }

    [Category("EasyWeb")]
    [DefaultValue(false)]
    public bool AllowDrag
    {
      get { return tvProject.AllowDrag; }
      set { tvProject.AllowDrag = value; }
    }

    public bool AllowDrop
    {
      get { return tvProject.AllowDrop; }
      set { tvProject.AllowDrop = value; }
    }
    
    private void tvProject_DoDrop(object sender, ProjectTree.DoDropEventArgs args)
    {
      if (args.Effect == DragDropEffects.None)
      {
        return;
      }

      // Nodes already under the target are skipped. Dropping A, already a child of T, together
      // with B onto T moves only B, and if every node is already there nothing happens.
      IProjectTreeNode[] nodes = args.ProjectTreeNodes
        .Where(node => node.Parent != args.Target).ToArray();

      if (nodes.Length == 0)
      {
        return;
      }

      if ((args.Effect & DragDropEffects.Move) == DragDropEffects.Move)
      {
        // Names are compared ordinally. Two nodes named "Index" from different parents block the
        // move, while "index" and "Index" are allowed together.
        if (!nodes.Select(node => node.Name).HasUniqueItems(StringComparer.Ordinal))
        {
          MessageBox.Show((string)Lang_CannotMoveSameName);
          return;
        }

        // The message gets the moved names joined by ", " and the target name, and No is the
        // default button.
        if (MessageBox.Show(string.Format((string)Lang_ConfirmMove_Message, string.Join(", ", nodes.Select(node => node.Name).ToArray()), args.Target.Name),
                            (string)Lang_ConfirmMove_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          return;
        }
        CallProjectsItemsMove(args.Target, nodes);
      }
      else
      {
        // Any drop effect without the Move flag throws.
        throw new NotSupportedException();
      }
    }

    private void CallProjectsItemsMove(IProjectTreeNode parent, IProjectTreeNode[] nodes)
    {
      // The target's sub nodes are loaded first if they were not loaded yet.
      if (!parent.SubNodesLoaded)
        Project.Instance.LoadNodeSubNodes(parent, false);

      var qxm = ModuleIndex.GetQxModule();
      qxm.ExecuteParams("project_items_move", new Params
      {
        {"Parent", parent.GuidItem }, 
        {"GuidItems", nodes.Select(node => node.GuidItem).ToArray() }
      });
      // The reload set holds the distinct former parents plus the target. Moving nodes from P1, P1
      // and P2 to T reloads P1, P2 and T, each also getting a Data update for its item Guid.
      var parents = nodes.Select(node => node.Parent).Distinct().ToList();
      if (!parents.Contains(parent)) parents.Add(parent);
      foreach (var node in parents)
      {
        Project.Instance.ReloadNodeSubNodes(node.GuidItem);
        Hyperion.DataClassHelper.InvokeUpdateById("ew_system:EwSysItem", Hyperion.DataClassItemUpdateType.Data, node.GuidItem);
      }
    }
  }
}
