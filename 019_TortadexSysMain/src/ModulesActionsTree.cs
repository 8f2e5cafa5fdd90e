/*
 * Builds a WinForms tree of the runnable actions that ActionsHelper reports. RefreshItems asks
 * ActionsHelper for a fresh status, then rebuilds the tree between BeginUpdate and EndUpdate: it
 * clears the nodes and the image list, puts a blank bitmap at image index 0, and passes each
 * action link to ActionsTreeBuilder. The builder turns path segments into folder nodes and gives
 * each action node its link, tooltip and icon. Icons are appended to the image list while the tree
 * is built, so the nodes and the image list must be cleared together. The finished tree is sorted
 * and expanded level by level. A left double click or Enter runs the chosen node's link, and
 * failures go to ErrorHandlingManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin.MenuTree;

namespace Tortadex.SysMain
{
    /// <summary>
    /// The action navigator of the main form: the actions of ActionsHelper (local ones granted to
    /// the user, then the server's shortcuts) as a tree by their menu tree paths ("Folder/Sub/Name",
    /// segments may carry "[id^priority#posIndex@]"). A double click or Enter on an action runs it
    /// with its context parameters.
    /// </summary>
    public class ModulesActionsTree : UserControl
    {
        private readonly TreeView _Tree;
        /// <summary>
        /// Shared by all nodes. Index 0 is blank and serves folders and actions without an icon.
        /// </summary>
        private readonly ImageList _Images;

        public ModulesActionsTree()
        {
            _Images = new ImageList();
            _Images.ColorDepth = ColorDepth.Depth32Bit;
            _Images.ImageSize = new Size(16, 16);

            _Tree = new TreeView();
            _Tree.Name = "treeActions";
            _Tree.Dock = DockStyle.Fill;
            _Tree.BorderStyle = BorderStyle.None;
            _Tree.HideSelection = false;
            _Tree.ShowLines = false;
            _Tree.FullRowSelect = true;
            _Tree.ImageList = _Images;
            _Tree.NodeMouseDoubleClick += Tree_NodeMouseDoubleClick;
            _Tree.KeyDown += Tree_KeyDown;

            Name = "ModulesActionsTree";
            Controls.Add(_Tree);
        }

        /// <summary>
        /// Asks ActionsHelper for the current actions (server list, permissions) and rebuilds the
        /// tree from them.
        /// </summary>
        public void RefreshItems()
        {
            // A failed refresh is reported but does not stop the rebuild.
            try
            {
                ActionsHelper.RefreshActionsStatus();
            }
            catch (Exception ex)
            {
                // The tree then shows what ActionsHelper gathered before the failure.
                ErrorHandlingManager.DoException(ex);
            }

            // BeginUpdate stops repaints during the rebuild. The finally block ensures EndUpdate
            // runs even if building throws.
            _Tree.BeginUpdate();
            try
            {
                _Tree.Nodes.Clear();
                // Old icon indexes would not match the new nodes, so the icons are rebuilt along
                // with the nodes.
                _Images.Images.Clear();
                // Index 0: the (empty) image of the folders.
                _Images.Images.Add(new Bitmap(16, 16));

                var builder = new ActionsTreeBuilder(this);
                var root = new ActionsTreeRoot(_Tree.Nodes);
                foreach (ActionShortcutLinkInfo link in ActionsHelper.EnumActions().ToList())
                {
                    builder.AddItem(root, new ActionsTreeItem(link));
                }
                SortNodes(_Tree.Nodes);
                ExpandNodes(_Tree.Nodes);
            }
            finally
            {
                _Tree.EndUpdate();
            }
        }

        /// <summary>
        /// The action of the selected node, or null for a folder.
        /// </summary>
        public ActionShortcutLinkInfo SelectedAction
        {
            get
            {
                // A folder node has no Link, so it yields null here.
                var node = _Tree.SelectedNode as ActionsTreeNode;
                return node == null ? null : node.Link;
            }
        }

        /// <summary>
        /// Returns the index of the newly added icon, or 0 (the blank image) when the action has no
        /// icon or GetIcon16 throws; a thrown error is logged as a warning. Every action with an
        /// icon adds its own entry. For example, with the blank at 0 and two icons already added,
        /// the next icon gets index 3.
        /// </summary>
        private int AddIcon(ActionShortcutLinkInfo link)
        {
            Icon icon = null;
            try
            {
                icon = link.GetIcon16();
            }
            catch (Exception ex)
            {
                Logger.Write(LogLevel.Warn, "Can't get action icon: " + link, ex);
            }
            if (icon == null)
                return 0;
            _Images.Images.Add(icon);
            return _Images.Images.Count - 1;
        }

        /// <summary>
        /// Orders each level by the priority, then the position index of its path segment; equal
        /// ones keep the order of ActionsHelper.
        /// </summary>
        private static void SortNodes(TreeNodeCollection nodes)
        {
            // Each node's original position is captured before ordering and used as the last key.
            // For example, A(priority 1, pos 0), B(0, 5) and C(0, 2) come out as C, B, A.
            var sorted = nodes.OfType<ActionsTreeNode>()
                .Select((node, index) => new { node, index })
                .OrderBy(o => o.node.Priority).ThenBy(o => o.node.PosIndex).ThenBy(o => o.index)
                .Select(o => o.node)
                .ToArray();
            // The collection is refilled in sorted order, then each child level is sorted in turn,
            // depth first.
            nodes.Clear();
            nodes.AddRange(sorted);
            foreach (var node in sorted)
                SortNodes(node.Nodes);
        }

        private static void ExpandNodes(TreeNodeCollection nodes)
        {
            foreach (ActionsTreeNode node in nodes)
            {
                // A folder opens unless its Collapsed flag is set. The recursion also descends
                // into collapsed folders, so their subfolders are already open when the user opens
                // them.
                if (node.Nodes.Count > 0 && !node.Collapsed)
                    node.Expand();
                ExpandNodes(node.Nodes);
            }
        }

        private void ExecuteNode(TreeNode treeNode)
        {
            var node = treeNode as ActionsTreeNode;
            // Folders do nothing. A failing action is reported, and the tree stays usable.
            if (node == null || node.Link == null)
                return;
            try
            {
                node.Link.Execute();
            }
            catch (Exception ex)
            {
                ErrorHandlingManager.DoException(ex);
            }
        }

        private void Tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a left-button double click runs an action.
            if (e.Button == MouseButtons.Left)
                ExecuteNode(e.Node);
        }

        private void Tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && _Tree.SelectedNode != null)
            {
                ExecuteNode(_Tree.SelectedNode);
                // Marking the key as handled keeps the TreeView from doing its own handling of
                // Enter.
                e.Handled = true;
            }
        }

        #region tree building

        /// <summary>
        /// A folder or an action of the tree.
        /// </summary>
        private class ActionsTreeNode : TreeNode, IMenuTreeNode<ActionsTreeNode>, IMenuTreeNodeFolder<ActionsTreeNode>
        {
            /// <summary>
            /// Null for a folder node.
            /// </summary>
            public ActionShortcutLinkInfo Link { get; set; }

            /// <summary>
            /// Maps the menu tree's Name onto the text the TreeView displays.
            /// </summary>
            string IMenuTreeNode<ActionsTreeNode>.Name
            {
                get { return Text; }
                set { Text = value; }
            }
            public string Identifier { get; set; }
            /// <summary>
            /// Priority and PosIndex are the sort keys used by SortNodes. Collapsed is read by
            /// ExpandNodes.
            /// </summary>
            public int Priority { get; set; }
            public int PosIndex { get; set; }
            public bool Collapsed { get; set; }

            public void AddSubNode(ActionsTreeNode subNode)
            {
                Nodes.Add(subNode);
            }
            public int SubNodesCount
            {
                get { return Nodes.Count; }
            }
            public IEnumerator<ActionsTreeNode> GetEnumerator()
            {
                return Nodes.OfType<ActionsTreeNode>().GetEnumerator();
            }
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// The top level of the tree.
        /// </summary>
        private class ActionsTreeRoot : IMenuTreeNodeFolder<ActionsTreeNode>
        {
            /// <summary>
            /// Wraps the TreeView's top-level collection so the builder can add to it as if it were
            /// a folder.
            /// </summary>
            private readonly TreeNodeCollection _Nodes;
            public ActionsTreeRoot(TreeNodeCollection nodes)
            {
                _Nodes = nodes;
            }
            public void AddSubNode(ActionsTreeNode subNode)
            {
                _Nodes.Add(subNode);
            }
            public int SubNodesCount
            {
                get { return _Nodes.Count; }
            }
            public IEnumerator<ActionsTreeNode> GetEnumerator()
            {
                return _Nodes.OfType<ActionsTreeNode>().GetEnumerator();
            }
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// An action placed by its menu tree path; an action without a path stands at the top
        /// level under its identifier.
        /// </summary>
        private class ActionsTreeItem : IMenuTreeItem<MenuTreePathNode>
        {
            public ActionsTreeItem(ActionShortcutLinkInfo link)
            {
                Link = link;
            }
            public ActionShortcutLinkInfo Link { get; private set; }

            /// <summary>
            /// For example, "Folder/Sub/Name" gives three path nodes. An action with no path and
            /// identifier "Reports" gives one top-level node. With neither a path nor an
            /// identifier, an empty path is parsed.
            /// </summary>
            public MenuTreePathNode[] GetPathNodes()
            {
                string path = Link.MenuTreePath;
                if (string.IsNullOrEmpty(path))
                    path = Link.ActionIdentifier ?? string.Empty;
                return MenuTreeItemTextPathParserHelper.ParsePathNodes<MenuTreePathNode>(path);
            }
        }

        private class ActionsTreeBuilder : MenuTreeBuilderBase<ActionsTreeItem, ActionsTreeNode, MenuTreePathNode>
        {
            /// <summary>
            /// The builder needs the owner so that icons go into the owner's image list.
            /// </summary>
            private readonly ModulesActionsTree _Owner;
            public ActionsTreeBuilder(ModulesActionsTree owner)
            {
                _Owner = owner;
            }

            protected override ActionsTreeNode CreateTreeNodeFromPathNode(MenuTreePathNode pathNode)
            {
                var node = new ActionsTreeNode();
                node.Text = pathNode.Name;
                return node;
            }

            /// <summary>
            /// Only a non-empty segment name replaces the node's existing text.
            /// </summary>
            protected override void AssignTreeNodeFromPathNode(ActionsTreeNode treeNode, MenuTreePathNode pathNode)
            {
                if (!string.IsNullOrEmpty(pathNode.Name))
                    treeNode.Text = pathNode.Name;
            }

            /// <summary>
            /// The action node gets its link, and its tooltip is the full menu path, which is empty
            /// for actions placed by identifier. The same image index is used for the selected
            /// state, so the icon does not change when the node is selected.
            /// </summary>
            protected override void AssignItemDataToTreeNode(ActionsTreeNode treeNode, ActionsTreeItem item)
            {
                treeNode.Link = item.Link;
                treeNode.ToolTipText = item.Link.MenuTreePath;
                treeNode.ImageIndex = treeNode.SelectedImageIndex = _Owner.AddIcon(item.Link);
            }
        }

        #endregion
    }
}
