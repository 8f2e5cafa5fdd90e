/*
 * Runs the modal user-settings dialog: a tree of settings pages on the left and the selected
 * page's editor on the right. Execute builds the pages, wraps the current user configuration and
 * any page data files in an ItemComplexData, and fills every page from it. Edits raised through
 * the data manager set IsModified, and OK stays disabled until that happens. On OK each page
 * writes back into the shared data, and the main properties file and the other data files are
 * stored through UserConfiguration.
 */
using Tortadex.Application;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EasyWeb.Client.Components;
using EasyWeb.Client.Icons;
using EasyWeb.Interfaces;
using System.Linq;

namespace EasyWeb.Client.User.Configuration
{
    [PluginForm(Singleton = true)]
    [PluginActionServer("{3FD93861-FB05-4C32-8BE8-15C011603C17}")]
    [PluginActionIcon("icon_user_settings", typeof(ResourceIcons), MainIcon = true)]
    [PluginActionIcon("png48_user_settings", typeof(ResourceIcons))]
    public partial class FormUserConfiguration : ExecuteFormBase
    {
        #region Private Fields

        /// <summary>
        /// Shared by every page during both load and save; it holds the main properties file plus
        /// any data files the pages ask for.
        /// </summary>
        private ItemComplexData _Data;
        private ItemComplexDataManager _DataManager;
        /// <summary>
        /// Pages in creation order, with the main page first; loading, saving and validation all
        /// follow this order.
        /// </summary>
        private readonly List<IUserConfigurationPropertiesPage> _Pages = new List<IUserConfigurationPropertiesPage>();
        private bool _IsModified;
        private IUserConfigurationPropertiesPage _SelectedPage;

        #endregion Private Fields

        #region Public Constructors

        public FormUserConfiguration()
        {
            InitializeComponent();
            // With Sorted on, sibling nodes are ordered by the custom sorter, which compares the
            // pages' PosIndex.
            treeViewPanels.Sorted = true;
            treeViewPanels.TreeViewNodeSorter = new UserConfigurationPropertiesTreeViewNodeSorter();
        }

        #endregion Public Constructors

        #region Public Methods

        public override bool Execute(Zenrilin.NamedParams aParams)
        {
            // Pages must exist before the data is built, because their DataFileNames decide which
            // extra files are loaded.
            InitPages();
            // Snapshot of the current in-memory configuration, stored under the main properties
            // name as text/xml.
            var dfUserConfiguration = new NamedDataFile(UserConfiguration.NameOfMainPropertiesNamedDataFile, UserConfiguration.Instance.XmlProperties.AsByteArray, "text/xml");

            _Data = new ItemComplexData(new[] {dfUserConfiguration});
            _DataManager = new ItemComplexDataManager(_Data);
            // Any member change reported by the manager marks the dialog modified, which enables
            // OK.
            _DataManager.MemberDataChanged += DataManagerMemberDataChanged;

            // Gathers the extra data file names from all pages; pages returning null or an empty
            // array add nothing.
            var dfNames = new List<string>();
            foreach (var page in _Pages)
            {
                var pageDataFileNames = page.DataFileNames;
                if (pageDataFileNames != null && pageDataFileNames.Length > 0)
                {
                    dfNames.AddRange(pageDataFileNames);
                }
            }
            if (dfNames.Count > 0)
            {
                // Each loaded file is stored with SetFile, so a name already present would take
                // the file's slot.
                foreach (var namedDataFile in UserConfiguration.Instance.LoadData(dfNames.ToArray()))
                {
                    _Data.Files.SetFile(namedDataFile);
                }
            }

            LoadFromComplexData();

            // Reset after the pages are filled, so the dialog opens with OK disabled whatever
            // loading reported.
            IsModified = false;
            UpdateActions();

            if (treeViewPanels.Nodes.Count > 0)
            {
                // Selecting the first root node goes through AfterSelect, which shows the nearest
                // page under it.
                treeViewPanels.SelectedNode = treeViewPanels.Nodes[0];
            }

            treeViewPanels.ExpandAll();

            // True only when the dialog closes with OK, which btnOk_Click sets after a successful
            // save.
            return this.ShowDialogOnTop() == DialogResult.OK;
        }

        public bool IsModified
        {
            get { return _IsModified; }
            // Every change re-evaluates the OK button, so Enabled always tracks this flag.
            private set
            {
                _IsModified = value;
                UpdateActions();
            }
        }

        private void UpdateActions()
        {
            btnOk.Enabled = IsModified;
        }

        private void DataManagerMemberDataChanged(Control aSender)
        {
            IsModified = true;
        }

        /// <summary>
        /// Focuses the form that is already open and reports success.
        /// </summary>
        public override bool ExecuteFocus(Zenrilin.NamedParams aParams)
        {
            Focus();
            return true;
        }


        #endregion Public Methods

        #region Private Methods

        private void InitPages()
        {
            CreatePages();
            foreach (IUserConfigurationPropertiesPage aUserConfigurationPropertiesPage in _Pages)
            {
                AddPageToTree(aUserConfigurationPropertiesPage);
            }
        }

        private void CreatePages()
        {
            // The main settings page always comes first, followed by one new instance of each
            // registered page type.
            _Pages.Add(new Configuration.UcUserConfigurationMain());
            _Pages.AddRange(UserConfigurationPropertiesManager.CreateUserConfigurationPropertiesPages());
        }

        public ItemComplexData Data
        {
            get { return _Data; }
        }

        private void LoadFromComplexData()
        {
            foreach (var aUserConfigurationPropertiesPage in _Pages)
            {
                // Data manager values are loaded into the page's controls before the page's own
                // loading, and saving below runs in the reverse order.
                _DataManager.LoadFromComplexData(aUserConfigurationPropertiesPage as Control, true);
                aUserConfigurationPropertiesPage.LoadFromComplexData(Data);
            }
        }

        private void SaveToComplexData()
        {
            foreach (var aUserConfigurationPropertiesPage in _Pages)
            {
                // The page writes its own values first, then the manager copies bound control
                // values into the data.
                aUserConfigurationPropertiesPage.SaveToComplexData(Data);
                _DataManager.SaveToComplexData(aUserConfigurationPropertiesPage as Control, true);
            }
        }

        /// <summary>
        /// Returns the folder node named aName at this level, creating it if missing; a created
        /// node carries aPage as its Tag, so leaf nodes hold their page.
        /// </summary>
        private TreeNode ForceNamedTreeNode(TreeNodeCollection aNodes, String aName,
            IUserConfigurationPropertiesPage aPage = null)
        {
            var existsNode = FindNamedTreeNode(aNodes, aName);
            if (existsNode == null)
            {
                existsNode = new TreeNode(aName);
                existsNode.Tag = aPage;
                aNodes.Add(existsNode);
            }
            return existsNode;
        }

        private TreeNode FindNamedTreeNode(TreeNodeCollection aNodes, String aName)
        {
            foreach (TreeNode node in aNodes)
            {
                // Only nodes without a page match, so folders are shared between pages but each
                // page gets a node of its own.
                if (node.Text == aName && node.Tag == null)
                {
                    return node;
                }
            }
            return null;
        }

        private void AddPageToTree(IUserConfigurationPropertiesPage aPage)
        {
            // Example: "/General/Display" loses its leading slash and splits into "General" and
            // "Display"; "General" becomes a folder node with image 0 and "Display" a page node
            // with image 1 beneath it.
            var aPath = aPage.PageTreePath;
            if (aPath.StartsWith("/"))
            {
                aPath = aPath.Substring(1, aPath.Length - 1);
            }
            var ps = aPath.Split('/');
            var nodes = treeViewPanels.Nodes;
            if (ps.Length == 0)
                return;
            var i = 0;
            foreach (var aName in ps)
            {
                if (i == ps.Length - 1)
                {
                    var node = ForceNamedTreeNode(nodes, aName, aPage);
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;
                }
                else
                {
                    var newNode = ForceNamedTreeNode(nodes, aName, null);
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = 0;
                    // Descends into the folder, so the next path part is created under it.
                    nodes = newNode.Nodes;
                }
                i++;
            }
        }

        private void treeViewPanels_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a folder resolves to a page below it; if that page is already shown, the
            // panel is left untouched.
            if (GetNearestPage(e.Node) != _SelectedPage)
            {
                // Clears the panel before the nearest page, if any, is shown.
                SelectedPage = null;
                SelectNearestPageOfNode(e.Node);
            }
        }

        public IUserConfigurationPropertiesPage SelectedPage
        {
            get { return _SelectedPage; }
            set
            {
                // Reassigning the current page is ignored, so the panel is not rebuilt.
                if (value == _SelectedPage) return;
                // Removes the previous page, the header label and the not-found label before
                // adding the new content.
                panelProperties.Controls.Clear();
                if (value != null)
                {
                    var aPageAsUc = value as Control;
                    if (aPageAsUc != null)
                    {
                        _SelectedPage = value;
                        aPageAsUc.Dock = DockStyle.Fill;
                        panelProperties.Controls.Add(aPageAsUc);
                        // The header label shows the page name and is added after the page
                        // control.
                        labelPageName.Text = _SelectedPage.PageName;
                        panelProperties.Controls.Add(labelPageName);
                    }
                    else
                    {
                        // Shown when the page is not a Control and cannot be placed in the panel.
                        panelProperties.Controls.Add(labelNotFound);
                    }
                }
                _SelectedPage = value;
            }
        }

        /// <summary>
        /// Returns the node's own page, otherwise follows first children down, so a folder yields
        /// the first page in its leftmost branch; null when none is found.
        /// </summary>
        private IUserConfigurationPropertiesPage GetNearestPage(TreeNode aNode)
        {
            if (aNode == null) return null;

            var aPage = aNode.Tag as IUserConfigurationPropertiesPage;
            if (aPage != null) return aPage;
            if (aNode.Nodes.Count > 0)
                return GetNearestPage(aNode.Nodes[0]);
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

        private void FormUserConfiguration_Shown(object sender, EventArgs e)
        {
            if (SelectedPage != null)
            {
                // Moves focus into the properties panel once the form is first shown and a page is
                // already selected.
                var aPageAsForm = panelProperties as Control;
                if (aPageAsForm != null)
                    aPageAsForm.Focus();
            }
        }

        /// <summary>
        /// Orders sibling nodes by page PosIndex; nodes without a page compare equal to any node.
        /// </summary>
        class UserConfigurationPropertiesTreeViewNodeSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                var aNodePageX = ((TreeNode)x).Tag as IUserConfigurationPropertiesPage;
                var aNodePageY = ((TreeNode)y).Tag as IUserConfigurationPropertiesPage;
                if (aNodePageX == null || aNodePageY == null)
                    return 0;
                return aNodePageX.PosIndex.CompareTo(aNodePageY.PosIndex);
            }
        }

        /// <summary>
        /// Collects page name and message pairs for every page whose ValidationMessage is
        /// non-empty.
        /// </summary>
        private IList<KeyValuePair<string, string>> GetValidationMessages()
        {
            var aExceptionsPairs = new List<KeyValuePair<string, string>>();
            foreach (var aPage in _Pages)
            {
                var aValidationMessage = aPage.ValidationMessage;
                if (!String.IsNullOrEmpty(aValidationMessage))
                {
                    aExceptionsPairs.Add(new KeyValuePair<string, string>(aPage.PageName, aValidationMessage));
                }
            }
            return aExceptionsPairs;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var aValidationMessages = GetValidationMessages();

            if (aValidationMessages.Count > 0)
            {
                // Lists one "PageName:message" line per warning, then asks whether to continue;
                // answering No aborts the save.
                if (MessageBox.Show(string.Join(Environment.NewLine, aValidationMessages
                    .Select(vr => vr.Key + ":" + vr.Value)
                    .ToArray()) +
                                Environment.NewLine + Environment.NewLine
                                + "Pokračovat?",
                        "Upozornění", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // btnOk has no DialogResult of its own, so None keeps the dialog open for
                    // further edits.
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // Pages write into the shared data before it is validated and serialized.
            SaveToComplexData();
            Data.Validate();

            try
            {
            // The main file is rebuilt from Data.Properties, so it reflects what the pages just
            // saved.
            var dfUserConfiguration = new NamedDataFile(UserConfiguration.NameOfMainPropertiesNamedDataFile, Data.Properties.AsByteArray, "text/xml");
            UserConfiguration.Instance.SaveData(new[] {dfUserConfiguration});
            }
            finally
            {
                // Reloaded even when saving throws, so the in-memory configuration is re-read from
                // the stored file.
                UserConfiguration.Instance.XmlPropertiesReload();
            }

            var dataFiles = new List<NamedDataFile>();
            dataFiles.AddRange(Data.Files.Files);

            NamedDataFile namedDataFileUserConfiguration = null;
            foreach (var namedDataFile in dataFiles)
            {
                // Matched case-insensitively, so the main file is not stored a second time with
                // the remaining files.
                if(StringComparer.OrdinalIgnoreCase.Compare(namedDataFile.DataName, UserConfiguration.NameOfMainPropertiesNamedDataFile) == 0)
                    namedDataFileUserConfiguration = namedDataFile;
            }
            if(namedDataFileUserConfiguration != null)
                dataFiles.Remove(namedDataFileUserConfiguration);

            UserConfiguration.Instance.SaveData(dataFiles.ToArray());

            // Closes the dialog as OK, which makes Execute return true.
            DialogResult = DialogResult.OK;
        }

        #endregion Private Methods
    }
}
