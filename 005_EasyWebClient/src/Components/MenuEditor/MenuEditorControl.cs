/*
 * Edits a tree of menu items shown in a DevExpress TreeList, where each row's Tag carries a
 * MenuItemNode. Data enters through LoadFromComplexData, which parses a "Menu/Items" XML file and
 * passes it to LoadDataXml, and leaves through SaveToComplexData and SaveDataXml. The commands
 * (create root or child, edit, delete, toggle enabled, drop a project item) change the tree and
 * then call DoMemberDataChanged, which raises MemberDataChanged and runs RefreshState. Link info
 * is fetched in one batch from Project.Instance and attached to the nodes after each load, insert
 * or edit. The _RefreshingState flag, shared by RefreshState and the check-box handler, makes the
 * handler ignore check changes made by code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using Zenrilin;
using Tortadex.Application;
using Tortadex.SharedItems;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Components.MenuEditor {
public partial class MenuEditorControl : Zenrilin.Windows.Forms.RefsUserControl,
  IItemComplexDataMember {

  /// <summary>
  /// True only while RefreshState writes check_IsActive.Checked, so check_IsActive_CheckedChanged
  /// ignores that write instead of toggling the selected item.
  /// </summary>
  private bool _RefreshingState = false;

  public MenuEditorControl() {
    this.InitializeComponent();
  }

  /// <summary>
  /// The finally block makes sure the End calls run even if parsing throws. ForceInitialize must
  /// come before LoadItemsEwLinkInfoAll, because that method walks treeListMenu.Nodes to find the
  /// items. Loading does not raise MemberDataChanged.
  /// </summary>
  public void LoadDataXml(XElement aXmlDataElement) {
    treeListMenu.BeginUnboundLoad();
    treeListMenu.BeginUpdate();
    try {
      MenuItemNodeUtils.LoadTreeListFromXml(treeListMenu, aXmlDataElement);
    } finally {
      treeListMenu.EndUpdate();
      treeListMenu.EndUnboundLoad();
    }
    // Forza la creazione di tutti i nodi...
    treeListMenu.ForceInitialize();
    // Aggiorna le informazioni sui link...
    this.LoadItemsEwLinkInfoAll();
    // Imposta il nodo attivo...
    if(treeListMenu.Nodes.Count > 0) {
      treeListMenu.FocusedNode = treeListMenu.Nodes.FirstNode;
      treeListMenu.ExpandAll();
    }
    RefreshState();
  }

  /// <summary>
  /// XElement.RemoveAll drops both the child nodes and the attributes, so the element ends up
  /// holding only the current tree.
  /// </summary>
  public void SaveDataXml(XElement aXmlDataElement) {
    aXmlDataElement.RemoveAll();
    MenuItemNodeUtils.SaveTreeListNodesToXml(treeListMenu, aXmlDataElement);
  }

  /// <summary>
  /// Nodes are gathered parent-first, depth-first, so the whole tree is resolved in one batch
  /// request.
  /// </summary>
  public void LoadItemsEwLinkInfoAll() {
    MenuItemNode[] nodes = this.GetAllMenuItemNodes();
    this.LoadItemsEwLinkInfo(nodes);
  }

  /// <summary>
  /// Results are matched to nodes by position: for nodes [A, B] the URLs sent are [A.Url, B.Url],
  /// then infos[0] goes to A and infos[1] to B, and each row is redrawn with its info.
  /// </summary>
  public void LoadItemsEwLinkInfo(MenuItemNode[] aNodes) {
    var urls = new List<string>();
    foreach(MenuItemNode node in aNodes) {
      urls.Add(node.Url);
    }
    EwLinkUserInfo[] infos = Project.Instance.GetEwLinkUserInfoArray(urls.ToArray());
    var index = 0;
    foreach(EwLinkUserInfo info in infos) {
      MenuItemNode node = aNodes[index++];
      node.EwLinkUserInfo = info;
      node.UpdateListNode();
    }
  }

  //==========================================================================
  // Comandi...
  //

  private void CommandCreateRootNode() {
    // A null parent makes the new item a root row.
    this.ExecuteDialogCreateNode(treeListMenu, null);
  }
  /// <summary>
  /// Does nothing unless exactly one row is selected, which then becomes the parent.
  /// </summary>
  private void CommandCreateSubNode() {
    // Nodo selezionato.
    if(treeListMenu.Selection.Count != 1) {
      return;
    }
    TreeListNode selectNode = treeListMenu.Selection[0];
    if(selectNode != null) {
      this.ExecuteDialogCreateNode(treeListMenu, selectNode);
    }
  }
  /// <summary>
  /// AllNodesCount is compared before and after, so the change event fires only if rows were really
  /// removed; with an empty selection the count stays the same and nothing is raised.
  /// </summary>
  private void CommandDelete() {
    int oldCount = treeListMenu.AllNodesCount;
    treeListMenu.DeleteSelectedNodes();
    // Se è stata eseguita la cancellazione, genera l'evento per il valore cambiato...
    if(oldCount != treeListMenu.AllNodesCount) {
      DoMemberDataChanged();
    }
  }

  //==========================================================================
  // Comandi Interni...
  //

  private void RefreshState() {
    // The item commands are enabled only when exactly one row is selected and its Tag is a
    // MenuItemNode. The check box shows that item's Enabled value, and false when there is none.
    _RefreshingState = true;
    try {
      MenuItemNode selectMenuItem = this.GetSelectedNode();
      btn_Edit.Enabled = selectMenuItem != null;
      btn_CreateSubNode.Enabled = selectMenuItem != null;
      btn_Delete.Enabled = selectMenuItem != null;
      check_IsActive.Enabled = selectMenuItem != null;
      check_IsActive.Checked = (selectMenuItem != null) && selectMenuItem.Enabled;
    } finally {
      _RefreshingState = false;
    }
  }
  /// <summary>
  /// Used by the New hot key. Unlike CommandCreateSubNode, it falls back to creating a root row
  /// when the selection is not a single row.
  /// </summary>
  private void ExecuteDialogCreateNode() {
    // Prepara il parent...
    TreeListNode parent = null;
    if(treeListMenu.Selection.Count == 1) {
      parent = treeListMenu.Selection[0];
    }
    // Prosegue con la logica comune...
    this.ExecuteDialogCreateNode(treeListMenu, parent);
  }
  /// <summary>
  /// The dialog edits a fresh MenuItemNode, and the item is added only on Ok, so Cancel leaves the
  /// tree unchanged. After the append, the new row is found again by reference so it can be focused
  /// and scrolled into view.
  /// </summary>
  private void ExecuteDialogCreateNode(TreeList aTreeList, TreeListNode aParent) {
    using(DialogMenuEditorLink dialog = new DialogMenuEditorLink()) {
      MenuItemNode newMenuItem = new MenuItemNode();
      dialog.LoadFromData(newMenuItem);
      if(dialog.Execute()) { // Ok
        // Aggiorna i dati...
        dialog.SaveToData(newMenuItem);
        // Crea il nuovo nodo...
        newMenuItem.AppendListNode(aTreeList, aParent);
        DoMemberDataChanged();
        // Espande il parent...
        if(aParent != null) {
          aParent.Expanded = true;
        }
        this.LoadItemsEwLinkInfo(new MenuItemNode[] { newMenuItem });
        // Rende visibile il nuovo nodo...
        TreeListNode newNode = this.FindTreeListNode(newMenuItem);
        treeListMenu.FocusedNode = newNode;
        treeListMenu.MakeNodeVisible(newNode);
      }
    }
  }

  /// <summary>
  /// Edits the selected item in place. Data is written back only on Ok, then UpdateListNode redraws
  /// the row and the link info for that one item is reloaded.
  /// </summary>
  private void ExecuteDialogEdit() {
    MenuItemNode selectMenuItem = this.GetSelectedNode();
    if(selectMenuItem != null) {
      using(DialogMenuEditorLink dialog = new DialogMenuEditorLink()) {
        dialog.LoadFromData(selectMenuItem);
        if(dialog.Execute()) {
          // Aggiorna i dati...
          dialog.SaveToData(selectMenuItem);
          // Aggiorna il nodo...
          selectMenuItem.UpdateListNode();
          DoMemberDataChanged();
          this.LoadItemsEwLinkInfo(new MenuItemNode[] { selectMenuItem });
        }
      }
    }
  }

  /// <summary>
  /// Like ExecuteDialogEdit, the row is redrawn and link info is reloaded after saving.
  /// </summary>
  private void ExecuteDialogEditUrl() {
    // Fired by the Url column's editor button. It opens the same dialog on the whole selected
    // item.
    MenuItemNode selectMenuItem = this.GetSelectedNode();
    if(selectMenuItem != null) {
      using(DialogMenuEditorLink dialog = new DialogMenuEditorLink()) {
        dialog.LoadFromData(selectMenuItem);
        if(dialog.Execute()) {
          // Aggiorna i dati...
          dialog.SaveToData(selectMenuItem);
          // Aggiorna il nodo...
          selectMenuItem.UpdateListNode();
          DoMemberDataChanged();
          this.LoadItemsEwLinkInfo(new MenuItemNode[] { selectMenuItem });
        }
      }
    }
  }

  /// <summary>
  /// Depth-first search by reference equality on each row's Tag. Returns the first match, or null
  /// if no row holds that item.
  /// </summary>
  private TreeListNode FindTreeListNode(MenuItemNode aMenuItemNode) {
    return this.FindTreeListNode(aMenuItemNode, treeListMenu.Nodes);
  }
  /// <summary>
  /// Each row's children are searched before moving on to its next sibling.
  /// </summary>
  private TreeListNode FindTreeListNode(MenuItemNode aMenuItemNode, TreeListNodes aTreeListNodes) {
    foreach(TreeListNode item in aTreeListNodes) {
      MenuItemNode node = item.Tag as MenuItemNode;
      if(aMenuItemNode == node) {
        return item;
      }
      TreeListNode find = this.FindTreeListNode(aMenuItemNode, item.Nodes);
      if(find != null) {
        return find;
      }
    }
    return null;
  }

  /// <summary>
  /// Returns null when zero or several rows are selected, or when the selected row's Tag is not a
  /// MenuItemNode.
  /// </summary>
  private MenuItemNode GetSelectedNode() {
    if(treeListMenu.Selection.Count != 1) {
      return null;
    }
    return (treeListMenu.Selection[0].Tag as MenuItemNode);
  }
  private MenuItemNode[] GetAllMenuItemNodes() {
    var listNodes = new List<MenuItemNode>();
    this.AddMenuItemNodesFromTreeToList(treeListMenu.Nodes, listNodes, true);
    return listNodes.ToArray();
  }
  /// <summary>
  /// Rows whose Tag is not a MenuItemNode are skipped, but their children are still visited when
  /// aRecursive is true.
  /// </summary>
  private void AddMenuItemNodesFromTreeToList(TreeListNodes aTreeListNodes, List<MenuItemNode> aList, bool aRecursive) {
    foreach(TreeListNode item in aTreeListNodes) {
      MenuItemNode node = item.Tag as MenuItemNode;
      if(node != null) {
        aList.Add(node);
      }
      if(aRecursive && (item.Nodes.Count > 0)) {
        this.AddMenuItemNodesFromTreeToList(item.Nodes, aList, true);
      }
    }
  }

  //-----------------------
  // IItemComplexDataMember
  //-----------------------

  private string _DataName = string.Empty;
  /// <summary>
  /// When false, both SaveToComplexData and LoadFromComplexData return at once, leaving the data
  /// and the tree untouched.
  /// </summary>
  private bool _ComplexDataLoadAndSave = true;

  [System.ComponentModel.Category("EasyWeb")]
  [System.ComponentModel.DefaultValue("")]
  public string DataName {
    get { return _DataName; }
    set { _DataName = value; }
  }

  [System.ComponentModel.Category("EasyWeb")]
  [System.ComponentModel.DefaultValue(true)]
  public bool ComplexDataLoadAndSave {
    get { return _ComplexDataLoadAndSave; }
    set { _ComplexDataLoadAndSave = value; }
  }

  /// <summary>
  /// Stores the document as &lt;Menu&gt;&lt;Items&gt;…&lt;/Items&gt;&lt;/Menu&gt; text with the
  /// type "text/xml" under DataName, using SetFile.
  /// </summary>
  public void SaveToComplexData(ItemComplexData complexData) {
    if(!this.ComplexDataLoadAndSave) {
      return;
    }
    // Prepara come XDocument...
    var doc = new XDocument();
    var menuRootElement = new XElement("Menu");
    var menuItemsElement = new XElement("Items");
    // Aggiunge gli elementi...
    doc.Add(menuRootElement);
    menuRootElement.Add(menuItemsElement);
    // Prepara i dati da salvare...
    this.SaveDataXml(menuItemsElement);
    // Salva...
    var namedFile = new NamedDataFile(this.DataName, doc.ToString(), "text/xml");
    complexData.Files.SetFile(namedFile);
  }
  /// <summary>
  /// If no file has this DataName, or the document has no Menu root, the current tree is left as it
  /// is. Malformed text makes XDocument.Parse throw.
  /// </summary>
  public void LoadFromComplexData(ItemComplexData complexData) {
    if(!this.ComplexDataLoadAndSave) {
      return;
    }
    NamedDataFile namedFile = complexData.Files[this.DataName];
    if(namedFile != null) {
      // Trasforma da stringa ad XDocument...
      XDocument doc = XDocument.Parse(namedFile.DataAsString);
      XElement menuRootElement = doc.Element("Menu");
      if(menuRootElement != null) {
        XElement menuItemsElement = menuRootElement.Element("Items");
        this.LoadDataXml(menuItemsElement);
      }
    }
  }

  //--------------------
  // MemberDataChanged
  //--------------------

  [System.ComponentModel.Category("EasyWeb")]
  public event MemberDataChangedHandler MemberDataChanged = null;

  /// <summary>
  /// After notifying listeners, the button state is refreshed so it matches the changed tree.
  /// </summary>
  protected void DoMemberDataChanged() {
    if(this.MemberDataChanged != null) {
      MemberDataChanged(this);
    }
    this.RefreshState();
  }

  // IItemComplexDataMember
  public bool ComplexDataRecurseControls {
    get { return false; }
  }

  public void SetLangContext(string aLangContext) {
    // Non usato...
  }

  //==========================================================================
  // Eventi...
  //

  private void MenuEditorControl_Load(object sender, EventArgs e) {
    // In design mode this returns early. Otherwise it replaces the controller assigned in
    // InitializeComponent with the one from SharedResources.Instance.
    if(TortadexApplication.DesignMode) {
      return;
    }
    barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
  }

  private void treeListMenu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
    // HotKeyUtils turns the key event into a command. Keys it does not map fall through and do
    // nothing.
    switch(HotKeyUtils.GetHotKey(e)) {
      case HotKey.Edit:
        this.ExecuteDialogEdit();
        break;
      case HotKey.Delete:
        this.CommandDelete();
        break;
      case HotKey.New:
        this.ExecuteDialogCreateNode();
        break;
    }
  }

  /// <summary>
  /// Toggles the item's stored Enabled value instead of reading the check state. The
  /// _RefreshingState guard stops this from running again when RefreshState sets Checked.
  /// </summary>
  private void check_IsActive_CheckedChanged(object sender, ItemClickEventArgs e) {
    if(_RefreshingState) {
      // Sta già effettuando il refresh interno...
      return;
    }
    MenuItemNode selectMenuItem = this.GetSelectedNode();
    if(selectMenuItem != null) {
      selectMenuItem.Enabled = !selectMenuItem.Enabled;
      selectMenuItem.UpdateListNode();
      this.DoMemberDataChanged();
      this.RefreshState();
    }
  }

  private void btnCreateRootNode_ItemClick(object sender, ItemClickEventArgs e) {
    this.CommandCreateRootNode();
  }

  private void edit_Url_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
    this.ExecuteDialogEditUrl();
  }

  private void treeListMenu_DoubleClick(object sender, EventArgs e) {
    this.ExecuteDialogEdit();
  }

  private void btn_AddItem_ItemClick(object sender, ItemClickEventArgs e) {
    this.CommandCreateSubNode();
  }

  private void treeListMenu_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
    RefreshState();
  }

  private void btn_Edit_ItemClick(object sender, ItemClickEventArgs e) {
    ExecuteDialogEdit();
  }

  private void treeListMenu_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
    // Only the right button opens the popup, placed at the cursor's screen position.
    if(e.Button == System.Windows.Forms.MouseButtons.Right) {
      this.popupMenu.ShowPopup(barManager, System.Windows.Forms.Control.MousePosition);
    }
  }

  private void btn_Delete_ItemClick(object sender, ItemClickEventArgs e) {
    this.CommandDelete();
  }

  private void btn_RefreshLinks_ItemClick(object sender, ItemClickEventArgs e) {
    this.LoadItemsEwLinkInfoAll();
  }

  //------------------
  // Drag and Drop
  //------------------

  private void treeListMenu_AfterDragNode(object sender, NodeEventArgs e) {
    // Rows moved inside the tree through the DragNodes option are reported as a data change.
    DoMemberDataChanged();
  }

  /// <summary>
  /// Only DataObjectProjectTreeNode payloads are handled. They get Copy only when their editor type
  /// has the ImplementsEwLink flag, and None otherwise. Any other payload leaves Effect unchanged.
  /// </summary>
  private void treeListMenu_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
    var dataItem = e.Data.GetData(typeof(DataObjectProjectTreeNode)) as DataObjectProjectTreeNode;
    if(dataItem != null) {
      e.Effect = System.Windows.Forms.DragDropEffects.None;
      if(dataItem.ProjectTreeNode.ItemEditorType != null) {
        if((dataItem.ProjectTreeNode.ItemEditorType.ItemFlags & EwPageDefines.EwItemImplementFlags.ImplementsEwLink) == EwPageDefines.EwItemImplementFlags.ImplementsEwLink) {
          e.Effect = System.Windows.Forms.DragDropEffects.Copy;
        }
      }
    }
  }

  /// <summary>
  /// Mouse coordinates arrive in screen space and are converted to client space for the hit test.
  /// </summary>
  private void treeListMenu_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
    var dataItem = e.Data.GetData(typeof(DataObjectProjectTreeNode)) as DataObjectProjectTreeNode;
    if(dataItem != null) {
      var effect = System.Windows.Forms.DragDropEffects.None;
      if(dataItem.ProjectTreeNode.ItemEditorType != null) {
        if((dataItem.ProjectTreeNode.ItemEditorType.ItemFlags & EwPageDefines.EwItemImplementFlags.ImplementsEwLink) == EwPageDefines.EwItemImplementFlags.ImplementsEwLink) {
          effect = System.Windows.Forms.DragDropEffects.Copy;
          // Nodo destinazione...
          var clientPoint = treeListMenu.PointToClient(new System.Drawing.Point(e.X, e.Y));
          TreeListHitInfo hitInfo = treeListMenu.CalcHitInfo(clientPoint);
          TreeListNode destTreeNode = hitInfo.Node;
          // A drop on a row adds the new item as its child, and a drop on empty space adds it as a
          // root. Other hit areas add nothing.
          if((hitInfo.HitInfoType == HitInfoType.Empty) || (destTreeNode != null)) {
            TreeListNode newTreeListNode = this.DragDropCreateFromProjectItem(dataItem.ProjectTreeNode, destTreeNode);
            // Verifica se spostare il nodo appena inserito...
            if(newTreeListNode != null) {
              if(destTreeNode != null) {
                TreeListNode destTreeNodeParent = newTreeListNode.ParentNode;
                if(destTreeNodeParent != null) {
                  // KeyState bit 4 is the Shift key. For example, with Shift held, dropping on
                  // root row T at index 2 first creates the new item under T, then moves it to the
                  // root list and sets its index to 2, which pushes T to index 3.
                  if((e.KeyState & 4) != 0) {
                    // Sposta tra i sibling...
                    int destParentIndex = -1;
                    if(destTreeNodeParent.ParentNode != null) {
                      destParentIndex = destTreeNodeParent.ParentNode.Nodes.IndexOf(destTreeNodeParent);
                    }
                    else {
                      // E' sulla radice...
                      destParentIndex = treeListMenu.Nodes.IndexOf(destTreeNodeParent);
                    }
                    treeListMenu.MoveNode(newTreeListNode, destTreeNodeParent.ParentNode);
                    treeListMenu.SetNodeIndex(newTreeListNode, destParentIndex);
                  }
                }
              }
              else {
                // E' stato aggiunto sulla radice, lo mette in fondo...
                treeListMenu.SetNodeIndex(newTreeListNode, treeListMenu.Nodes.Count - 1);
              }
            }
          }
        }
      }
      e.Effect = effect;
    }
  }
  /// <summary>
  /// Builds an enabled item titled with the project node's name and linked to its item through
  /// EwUrlUtils. It adds the item under the given row, or at the root when that is null, then
  /// focuses it, loads its link info and returns the new row.
  /// </summary>
  private TreeListNode DragDropCreateFromProjectItem(IProjectTreeNode aProjectTreeNode, TreeListNode aParentTreeListNode) {
    MenuItemNode newMenuItem = new MenuItemNode();
    newMenuItem.Title = aProjectTreeNode.Name;
    newMenuItem.Enabled = true;
    newMenuItem.Url = EwUrlUtils.GetEwUrl(aProjectTreeNode.GuidItem);
    // Crea il nuovo nodo...
    newMenuItem.AppendListNode(treeListMenu, aParentTreeListNode);
    DoMemberDataChanged();
    // Espande il parent...
    if(aParentTreeListNode != null) {
      aParentTreeListNode.Expanded = true;
    }
    // Rende visibile il nuovo nodo...
    TreeListNode newNode = this.FindTreeListNode(newMenuItem);
    treeListMenu.FocusedNode = newNode;
    treeListMenu.MakeNodeVisible(newNode);
    // Aggiorna...
    this.LoadItemsEwLinkInfo(new MenuItemNode[] { newMenuItem });
    return newNode;
  }
}
}
