/*
 * Shows a modal dialog that edits project settings through property pages arranged in a tree.
 * Execute creates the pages and places them in the tree by their slash paths. It reloads the
 * project XML properties and combines them with any extra files the pages ask for into one
 * ItemComplexData, then loads every page from it. Selecting a tree node shows its nearest page in
 * the right panel, and any member data change enables OK. OK checks the pages' validation messages
 * and saves the pages back, then uploads the properties file first and the remaining files after
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EasyWeb.Client.Components;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client
{
	[PluginForm(Singleton = true)]
	[PluginActionServer("{5C17B530-3391-410e-8BD8-F43C99117D45}")]
	[PluginActionIcon("icon_settings", typeof(Icons.ResourceIcons), MainIcon = true)]
	[PluginActionIcon("png48_settings", typeof(Icons.ResourceIcons))]
	public class FormProjectProperties : ExecuteFormBase
	{
		/// <summary>
		/// Orders tree nodes by the PosIndex of their attached pages; a group node has no page and
		/// compares as equal to any node.
		/// </summary>
		private class ProjectPropertiesTreeViewNodeSorter : IComparer
		{
			public int Compare(object x, object y)
			{
				var xpage = ((TreeNode) x).Tag as IProjectPropertiesPage;
				var ypage = ((TreeNode) y).Tag as IProjectPropertiesPage;
				if ((xpage == null) || (ypage == null)) return 0;

				return xpage.PosIndex.CompareTo(ypage.PosIndex);
			}
		}

		/// <summary>
		/// Every page created for this dialog, in creation order; loading, saving and validation
		/// all iterate this list.
		/// </summary>
		private readonly List<IProjectPropertiesPage> _Pages = new List<IProjectPropertiesPage>();

		private IContainer components;
		private Panel panelBottom;
		private TreeView treeViewPanels;
		private Panel panelProperties;
		private ModuleIndex moduleIndex;
		private SimpleButton btnCancel;
		private SimpleButton btnOk;
		private ImageList imageListTree;
		private Label labelNotFound;
		private Label labelPageName;

		/// <summary>
		/// Constructor
		/// </summary>
		public FormProjectProperties()
		{
			InitializeComponent();
			// Sorted together with the custom sorter orders nodes by page PosIndex instead of by
			// text.
			treeViewPanels.Sorted = true;
			treeViewPanels.TreeViewNodeSorter = new ProjectPropertiesTreeViewNodeSorter();
		}

		private ItemComplexData _Data;
		private ItemComplexDataManager _DataManager;
		private bool _IsModified;
		private IProjectPropertiesPage _SelectedPage;

		public override bool Execute(NamedParams aParams)
		{
			// The pages must exist before their DataFileNames are read below.
			InitPages();
			Project.Instance.XmlPropertiesReload();

			var mainXml = new NamedDataFile("properties", Project.Instance.XmlProperties.AsByteArray,
			                                "text/xml");

			this._Data = new ItemComplexData(new[] {mainXml});
			this._DataManager = new ItemComplexDataManager(_Data);
			// Any change reported by the data manager marks the dialog modified, which enables OK.
			_DataManager.MemberDataChanged += DataManagerMemberDataChanged;

			List<string> additionalDataFileNames = new List<string>();
			foreach (var page in _Pages)
			{
				var names = page.DataFileNames;
				if (names != null && names.Length > 0)
				{
					additionalDataFileNames.AddRange(names);
				}
			}

			//This will preload specific data only once
			if (additionalDataFileNames.Count > 0)
			{
				// Requests all the extra files in one call, and each returned file is stored in
				// the data next to the main properties file.
				foreach (var fileName in Project.Instance.ProjectInfoDownloadData(additionalDataFileNames.ToArray()))
				{
					_Data.Files.SetFile(fileName);
				}
			}

			LoadFromComplexData();
			// Reset after loading so that OK starts disabled until the user changes something.
			IsModified = false;
			UpdateActions();

			if (treeViewPanels.Nodes.Count > 0)
			{
				// Selecting the first root node raises AfterSelect, which shows that node's
				// nearest page.
				treeViewPanels.SelectedNode = treeViewPanels.Nodes[0];
			}
			treeViewPanels.ExpandAll();

			// Returns true only when the dialog closes with OK.
			return IcarusApplicationHelper.ShowDialogOnTop(this) == DialogResult.OK;
		}

		/// <summary>
		/// The state has been modified
		/// </summary>
		public bool IsModified
		{
			get { return _IsModified; }
			private set
			{
				_IsModified = value;
				UpdateActions();
			}
		}

		/// <summary>
		/// OK is enabled only while there are unsaved changes.
		/// </summary>
		private void UpdateActions()
		{
			if(btnOk != null) btnOk.Enabled = IsModified;
		}

		private void DataManagerMemberDataChanged(Control sender)
		{
			IsModified = true;
		}

		public override bool ExecuteFocus(NamedParams aParams)
		{
			Focus();
			return true;
		}


		private void InitPages()
		{
			CreatePages();
			foreach (var page in _Pages)
			{
				AddPageToTree(page);
			}
		}

		private void CreatePages()
		{
			_Pages.Add(new UcPropertiesMain());

			_Pages.Add(new UcPropertiesHtmlStandard());
			_Pages.Add(new UcPropertiesHtmlSpecial());

			_Pages.Add(new UcPropertiesGoogle());
			_Pages.Add(new UcPropertiesFacebook());

			_Pages.Add(new UcPropertiesCookieOptOutPanel());

			_Pages.AddRange(ProjectPropertiesManager.CreateProjectPropertiesPages());
		}

		/// <summary>
		/// Item complex data
		/// </summary>
		public ItemComplexData Data
		{
			get { return _Data; }
		}

		/// <summary>
		/// For each page the data manager fills the page's controls first, and then the page loads
		/// its own values; SaveToComplexData runs the same two steps in reverse order.
		/// </summary>
		private void LoadFromComplexData()
		{
			foreach (var page in _Pages)
			{
				_DataManager.LoadFromComplexData(page as Control, true);
				page.LoadFromComplexData(Data);
			}
		}

		private void SaveToComplexData()
		{
			foreach (var page in _Pages)
			{
				page.SaveToComplexData(Data);
				_DataManager.SaveToComplexData(page as Control, true);
			}
		}


		/// <summary>
		/// Returns an existing group node with this name, or adds a new node tagged with aPage.
		/// FindNamedTreeNode matches only untagged nodes, so a page always gets its own leaf, even
		/// beside a node with the same text.
		/// </summary>
		private TreeNode ForceNamedTreeNode(TreeNodeCollection aNodes, string aName,
		                                    IProjectPropertiesPage aPage = null)
		{
			//Pokud je polozka null, vytvari skupinu

			var node = FindNamedTreeNode(aNodes, aName);
			if (node == null)
			{
				node = new TreeNode(aName);
				node.Tag = aPage;
				aNodes.Add(node);
			}
			return node;
		}

		private TreeNode FindNamedTreeNode(TreeNodeCollection aNodes, string aName)
		{
			foreach (TreeNode tn in aNodes)
			{
				if ((tn.Text == aName) && (tn.Tag == null))
					return tn;
			}
			return null;
		}

		/// <summary>
		/// Example: path "/Html/Special" loses its leading slash and splits into
		/// ["Html","Special"]. "Html" is found or created as a group with image 0, and "Special" is
		/// added under it as the page leaf with image 1.
		/// </summary>
		private void AddPageToTree(IProjectPropertiesPage aPage)
		{
			string path = aPage.PageTreePath;
			if (path.StartsWith("/")) path = path.Substring(1, path.Length - 1);

			string[] split = path.Split('/');
			var treeNodes = treeViewPanels.Nodes;

			if (split.Length == 0) return;
			int xyz = 0;
			foreach (var subPath in split)
			{
				// The last segment is the page leaf; each earlier segment is a group whose child
				// collection becomes the next level.
				if (xyz == split.Length - 1)
				{
					var node = ForceNamedTreeNode(treeNodes, subPath, aPage);
					node.ImageIndex = 1;
					node.SelectedImageIndex = 1;
				}
				else
				{
					var node = ForceNamedTreeNode(treeNodes, subPath, null);
					node.ImageIndex = 0;
					node.SelectedImageIndex = 0;
					treeNodes = node.Nodes;
				}
				xyz++;
			}
		}

		private void treeViewPanels_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// A group node resolves to its first descendant page, so selecting a node that maps to
			// the current page changes nothing.
			if (GetNearestPage(e.Node) != _SelectedPage)
			{
				SelectedPage = null;
				SelectNearestPageOfNode(e.Node);
			}
		}

		public IProjectPropertiesPage SelectedPage
		{
			get { return _SelectedPage; }
			set
			{
				// Reassigning the same page leaves the panel untouched.
				if (value == _SelectedPage) return;

				// Removes the previous page control along with both labels.
				panelProperties.Controls.Clear();
				if (value != null)
				{
					Control control = value as Control;
					if (control != null)
					{
						_SelectedPage = value;
						control.Dock = DockStyle.Fill;
						panelProperties.Controls.Add(control);
						labelPageName.Text = _SelectedPage.PageName;
						panelProperties.Controls.Add(labelPageName);
					}
					else
					{
						// The value is not a Control, so the not-found label is shown instead.
						panelProperties.Controls.Add(labelNotFound);
					}
				}
				_SelectedPage = value;
			}
		}

		/// <summary>
		/// Walks down the first children until it reaches a node tagged with a page. A group whose
		/// first child is page leaf P returns P; a group with no children returns null.
		/// </summary>
		private IProjectPropertiesPage GetNearestPage(TreeNode aNode)
		{
			if (aNode == null) return null;
			var page = aNode.Tag as IProjectPropertiesPage;
			if (page != null) return page;
			if (aNode.Nodes.Count > 0)
			{
				return GetNearestPage(aNode.Nodes[0]);
			}
			return null;
		}

		private void SelectNearestPageOfNode(TreeNode aNode)
		{
			if (aNode != null)
			{
				SelectedPage = GetNearestPage(aNode);
			}
			else
			{
				SelectedPage = null;
			}
		}

		private void FormProjectProperties_Shown(object sender, EventArgs e)
		{
			if (SelectedPage != null)
			{
				var control = panelProperties;
				if (control != null) control.Focus();
			}
		}

		/// <summary>
		/// Collects a (page name, message) pair for each page that reports a non-empty validation
		/// message.
		/// </summary>
		private IList<KeyValuePair<string, string>> GetValidationMessages()
		{
			var output = new List<KeyValuePair<string, string>>();
			foreach (var page in _Pages)
			{
				string message = page.ValidationMessage;
				if (!string.IsNullOrEmpty(message))
				{
					output.Add(new KeyValuePair<string, string>(page.PageName, message));
				}
			}
			return output;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			var validationMessages = GetValidationMessages();
			if (validationMessages.Count > 0)
			{
				// Shows the messages one per line as "name:message" and asks whether to continue;
				// answering No resets DialogResult so the dialog stays open.
				if (MessageBox.Show(string.Join(Environment.NewLine,
				                                validationMessages.Select(v => v.Key + ":" + v.Value).ToArray()) +
				                    Environment.NewLine +
				                    Environment.NewLine + "Pokračovat?",
				                    "Upozornění", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				{
					DialogResult = DialogResult.None;
					return;
				}
			}

			// The pages write their values into Data before the properties XML is built from it.
			SaveToComplexData();

			// These methods should rebuild the data blocks in the data files
			Data.Validate();

			// The finally block reloads the project properties even if the upload throws, and the
			// exception still propagates.
			try
			{
				var mainXml = new NamedDataFile("properties", Data.Properties.AsByteArray, "text/xml");
				Project.Instance.ProjectInfoUploadData(new[] {mainXml});
			}
			finally
			{
				Project.Instance.XmlPropertiesReload();
			}

			// The properties file was already uploaded above, so it is found by case-insensitive
			// name and removed before the second upload; if several files match, only the last one
			// is removed.
			var filesListAll = new List<NamedDataFile>();
			filesListAll.AddRange(Data.Files.Files);

			NamedDataFile filesListOfProperties = null;
			foreach (var current in filesListAll)
			{
				if (StringComparer.OrdinalIgnoreCase.Compare(current.DataName, "properties") == 0)
				{
					filesListOfProperties = current;
				}
			}
			if (filesListOfProperties != null)
			{
				filesListAll.Remove(filesListOfProperties);
			}

			Project.Instance.ProjectInfoUploadData(filesListAll.ToArray());
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(FormProjectProperties));
			this.panelBottom = new Panel();
			this.btnCancel = new SimpleButton();
			this.moduleIndex = new ModuleIndex();
			this.btnOk = new SimpleButton();
			this.treeViewPanels = new TreeView();
			this.imageListTree = new ImageList(this.components);
			this.panelProperties = new Panel();
			this.labelNotFound = new Label();
			this.labelPageName = new Label();
			this.panelBottom.SuspendLayout();
			this.panelProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.btnCancel);
			this.panelBottom.Controls.Add(this.btnOk);
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.Name = "panelBottom";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
			this.btnCancel.Tag = "cancel";
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.ImageIndex = 3;
			this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
			this.btnOk.Name = "btnOk";
			this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
			this.btnOk.Tag = "ok";
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// treeViewPanels
			// 
			resources.ApplyResources(this.treeViewPanels, "treeViewPanels");
			this.treeViewPanels.HideSelection = false;
			this.treeViewPanels.ImageList = this.imageListTree;
			this.treeViewPanels.Name = "treeViewPanels";
			this.treeViewPanels.AfterSelect += new TreeViewEventHandler(this.treeViewPanels_AfterSelect);
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = (ImageListStreamer) resources.GetObject("imageListTree.ImageStream");
			this.imageListTree.TransparentColor = Color.Magenta;
			this.imageListTree.Images.SetKeyName(0, "");
			this.imageListTree.Images.SetKeyName(1, "");
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.labelNotFound);
			this.panelProperties.Controls.Add(this.labelPageName);
			resources.ApplyResources(this.panelProperties, "panelProperties");
			this.panelProperties.Name = "panelProperties";
			// 
			// labelNotFound
			// 
			resources.ApplyResources(this.labelNotFound, "labelNotFound");
			this.labelNotFound.Name = "labelNotFound";
			// 
			// labelPageName
			// 
			this.labelPageName.BackColor = Color.Gray;
			resources.ApplyResources(this.labelPageName, "labelPageName");
			this.labelPageName.ForeColor = Color.White;
			this.labelPageName.Name = "labelPageName";
			// 
			// FormProjectProperties
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.panelProperties);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.treeViewPanels);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "FormProjectProperties";
			this.RemeberPosition = true;
			this.Shown += new EventHandler(this.FormProjectProperties_Shown);
			this.panelBottom.ResumeLayout(false);
			this.panelProperties.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
