/*
 * Shows the permission groups from the get_perm_groups_list query as a folder tree and reports the
 * chosen group's data row through PermGroupSelected. ReloadItems fills tableGroups, adds PATH_FULL
 * and DEPTH to each row, and rebuilds the tree in depth order through AddTreePermGroup, which
 * creates or reuses folder nodes with ForceNamedTreeNode and FindNamedTreeNode. Selecting a node,
 * or finishing a reload, raises the event.
 */
using System;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;

namespace Tortadex.Client.UsersManager
{
	public partial class PermGroupsTree : RefsUserControl
    {
        public PermGroupsTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sent as the USER_CLASS and START_WITH query parameters by ReloadItems, so a change here
        /// shows only after the next reload.
        /// </summary>
        public String UserClass = "main";
        public String PermGroupStartWith = "";

		public event PermGroupSelected PermGroupSelected;

		private TreeNode ForceNamedTreeNode(TreeNodeCollection aNodes, String aName)
		{
			TreeNode lTreeNode = FindNamedTreeNode(aNodes, aName);
			if (lTreeNode == null)
			{
				lTreeNode = new TreeNode(aName);
				aNodes.Add(lTreeNode);
			}
			return lTreeNode;
		}

		private TreeNode FindNamedTreeNode(TreeNodeCollection aNodes, String aName)
		{
			foreach (TreeNode lTreeNode in aNodes)
			{
				// Only folder nodes (Tag null) match, so a group node is never reused as a folder:
				// if group "A" exists and "A/B" arrives, a second node "A" is created to hold B.
				if (lTreeNode.Text == aName && lTreeNode.Tag == null)
				{
					return lTreeNode;
				}
			}
			return null;
		}

		private void AddTreePermGroup(System.Data.DataRow aPermGroupDataRow)
		{
			String lPermGrouphPath = (String)aPermGroupDataRow["PATH_FULL"];
			// Example: "/Admin/Edit" becomes "Admin/Edit" and splits to ["Admin","Edit"], so
			// "Admin" turns into a folder node with image 0 and "Edit" into the group leaf with
			// image 2 whose Tag holds the row.
			if (lPermGrouphPath.StartsWith("/")) lPermGrouphPath = lPermGrouphPath.Substring(1, lPermGrouphPath.Length - 1);
			String[] lTreeFolders = lPermGrouphPath.Split((char)'/');

			TreeNodeCollection lTreeNodes = treePermGroups.Nodes;
			if (lTreeFolders.Length == 0)
			{
				return;
			}
			else
			{
				int lLevel = 0;
				foreach (String lTreeFolderName in lTreeFolders)
				{
					if (lLevel == lTreeFolders.Length - 1)
					{
						TreeNode lTreeNode = ForceNamedTreeNode(lTreeNodes, lTreeFolderName);
						lTreeNode.ImageIndex = 2;
						lTreeNode.SelectedImageIndex = 2;
						lTreeNode.Tag = aPermGroupDataRow;
					}
					else
					{
						TreeNode lTreeNode = ForceNamedTreeNode(lTreeNodes, lTreeFolderName);
						lTreeNode.ImageIndex = 0;
						lTreeNode.SelectedImageIndex = 0;
						lTreeNodes = lTreeNode.Nodes;
						lTreeNode.Tag = null;
					}
					lLevel++;
				}
			}
		}

		public void ReloadItems()
		{
			getPermGroupsListQuery.Params.Clear();
			getPermGroupsListQuery.Params.Add("USER_CLASS", Centaur.Data.DataType.Cuid, UserClass);
			getPermGroupsListQuery.Params.Add("START_WITH", Centaur.Data.DataType.Cuid, PermGroupStartWith);
			getPermGroupsListQuery.ExecuteFillDataTable();

			foreach (System.Data.DataRow lPermGroupDataRow in tableGroups.Rows)
			{
				// For PATH "/Admin" and NAME "Edit" this gives "/Admin/Edit"; the empty segment
				// before the leading slash is counted, so DEPTH is 3.
				String lPermGroupPath = (String)lPermGroupDataRow["PATH"] + "/" + (String)lPermGroupDataRow["NAME"];
				lPermGroupDataRow["PATH_FULL"] = lPermGroupPath;
				lPermGroupDataRow["DEPTH"] = lPermGroupPath.Split((char)'/').Length;
			}

			// Seřadim si to podle adresářů a headerů
			System.Data.DataView lDataSortedView = new System.Data.DataView(tableGroups, "", "DEPTH, PATH_FULL", System.Data.DataViewRowState.CurrentRows);

			// Oťapnu strom
			treePermGroups.SuspendLayout();
			try
			{
				treePermGroups.Nodes.Clear();
				foreach (System.Data.DataRowView lPermGroupView in lDataSortedView)
				{
					AddTreePermGroup(lPermGroupView.Row);
				}
				treePermGroups.ExpandAll();
			}
			finally
			{
				treePermGroups.ResumeLayout();
			}
			// Passing null reports a null row, so listeners drop whatever group they held before
			// the tree was rebuilt.
			treePermGroups_AfterSelect(null, null);
		}

		private void treePermGroups_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (PermGroupSelected != null)
			{
				if (e == null || e.Node == null)
				{
					PermGroupSelected(null);
				}
				else
				{
                    // Folder nodes carry a null Tag, so selecting a folder also reports null.
                    PermGroupSelected((System.Data.DataRow)e.Node.Tag);
				}
			}
		}

		private void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ReloadItems();
		}
	}
}
