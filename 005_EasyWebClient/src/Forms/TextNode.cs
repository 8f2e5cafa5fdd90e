/*
 * Builds a DevExpress TreeList of text items from an XML document and groups the items into folder
 * nodes by their slash-separated Path attribute. A TextNode is either a folder, built from a title
 * alone, or a text item carrying module and text metadata. AppendListNode adds a TextNode to the
 * tree and tags the new tree node with it. LoadTreeListFromXml clears the tree, the combo items
 * and the static folder dictionary, then walks the Module elements and adds the items that pass
 * the module filter and the user-level check. GetParentFolderTreeListNode creates missing folders
 * on demand and caches them in that dictionary, so the dictionary has to be cleared before each
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using Zenrilin;
using System.Xml.Linq;
using Zenrilin.Xml;

namespace EasyWeb.Client.Forms
{
    /// <summary>
    /// One row of the text tree; IsItemText is false for a folder node and true for a text item.
    /// </summary>
    public class TextNode
    {
        private string _DisplayTitle = string.Empty;

        private string _ModuleName = string.Empty;
        private string _ModuleId = string.Empty;

        private bool _IsItemText = false;

        private string _TxtId = string.Empty;
        private string _TxtName = string.Empty;
        private string _TxtPath = string.Empty;
        private string _TxtDescription = string.Empty;
        private bool _TxtIsTemplate = false;
        private bool _TxtCacheEnabled = false;
        private string _TxtType = string.Empty;
        private string _TxtUserLevel = string.Empty;

        /// <summary>
        /// Folder constructor: only the title is set, and the module and text fields stay empty
        /// strings.
        /// </summary>
        public TextNode(string aDisplayTitle)
        {
            this._IsItemText = false;
            this._DisplayTitle = aDisplayTitle;
        }

        /// <summary>
        /// Item constructor: the tree shows the text's name, because DisplayTitle is copied from
        /// aTxtName.
        /// </summary>
        public TextNode(string aModuleName, string aModuleId, string aTxtId, string aTxtName, string aTxtPath, string aTxtDescription, bool aTxtIsTemplate, bool aTxtCacheEnabled, string aTxtType, string aTxtUserLevel)
        {
            this._ModuleName = aModuleName;
            this._ModuleId = aModuleId;

            this._IsItemText = true;
            this._DisplayTitle = aTxtName;
            this._TxtId = aTxtId;
            this._TxtName = aTxtName;
            this._TxtPath = aTxtPath;
            this._TxtDescription = aTxtDescription;
            this._TxtIsTemplate = aTxtIsTemplate;
            this._TxtCacheEnabled = aTxtCacheEnabled;
            this._TxtType = aTxtType;
            this._TxtUserLevel = aTxtUserLevel;            
        }

        //TreeList.
        public TreeListNode ListNode { get; set; }

        /// <summary>
        /// Every setter returns early when the value is equal; otherwise it stores the value and
        /// calls OnChanged, whose body is empty, so setting a property only stores it.
        /// </summary>
        public string DisplayTitle
        {
            get
            {
                return this._DisplayTitle;
            }
            set
            {
                if (this.DisplayTitle == value)
                    return;

                this._DisplayTitle = value;
                this.OnChanged();
            }
        }

        public string ModuleName
        {
            get
            {
                return this._ModuleName;
            }
            set
            {
                if (this.ModuleName == value)
                    return;

                this._ModuleName = value;
                this.OnChanged();
            }
        }
        public string ModuleId
        {
            get
            {
                return this._ModuleId;
            }
            set
            {
                if (this.ModuleId == value)
                    return;

                this._ModuleId = value;
                this.OnChanged();
            }
        }

        public bool IsItemText
        {
            get
            {
                return _IsItemText;
            }
            set
            {
                if (this.IsItemText == value)
                    return;

                this._IsItemText = value;
                this.OnChanged();
            }
        }

        public string TxtId
        {
            get
            {
                return this._TxtId;
            }
            set
            {
                if (this.TxtId == value)
                    return;

                this._TxtId = value;
                this.OnChanged();
            }
        }

        public string TxtName
        {
            get
            {
                return this._TxtName;
            }
            set
            {
                if (this.TxtName == value)
                    return;

                this._TxtName = value;
                this.OnChanged();
            }
        }

        public string TxtPath
        {
            get
            {
                return this._TxtPath;
            }
            set
            {
                if (this.TxtPath == value)
                    return;

                this._TxtPath = value;
                this.OnChanged();
            }
        }

        public string TxtDescription
        {
            get
            {
                return this._TxtDescription;
            }
            set
            {
                if (this.TxtDescription == value)
                    return;

                this._TxtDescription = value;
                this.OnChanged();
            }
        }

        public bool TxtIsTemplate
        {
            get
            {
                return this._TxtIsTemplate;
            }
            set
            {
                if (this.TxtIsTemplate == value)
                    return;

                this._TxtIsTemplate = value;
                this.OnChanged();
            }
        }

        public bool TxtCacheEnabled
        {
            get
            {
                return this._TxtCacheEnabled;
            }
            set
            {
                if (this.TxtCacheEnabled == value)
                    return;

                this._TxtCacheEnabled = value;
                this.OnChanged();
            }
        }

        public string TxtType
        {
            get
            {
                return this._TxtType;
            }
            set
            {
                if (this.TxtType == value)
                    return;

                this._TxtType = value;
                this.OnChanged();
            }
        }

        public string TxtUserLevel
        {
            get
            {
                return this._TxtUserLevel;
            }
            set
            {
                if (this.TxtUserLevel == value)
                    return;

                this._TxtUserLevel = value;
                this.OnChanged();
            }
        }

        private void OnChanged()
        {
        }

        /// <summary>
        /// Row data for the single tree column, so the title is the only value displayed.
        /// </summary>
        public object GetTreeListData()
        {
            return new object[] { this.DisplayTitle };
        }

        /// <summary>
        /// Appends under parent, or at the top level when parent is null. The Tag links the tree
        /// node back to this TextNode, so code handling the tree node can get at its metadata.
        /// Image index 3 marks a text item and 1 marks a folder.
        /// </summary>
        public TreeListNode AppendListNode(DevExpress.XtraTreeList.TreeList list, TreeListNode parent, bool aIsTextItem)
        {
            this.ListNode = list.AppendNode(this.GetTreeListData(), parent);
            this.ListNode.Tag = this;
            this.ListNode.ImageIndex = aIsTextItem ? 3 : 1;
            this.ListNode.SelectImageIndex = aIsTextItem ? 3 : 1;
            return this.ListNode;
        }
    }   

    /// <summary>
    /// State shared between calls lives in the static _FolderDict, so a load must clear it before
    /// it adds nodes.
    /// </summary>
    static class TextNodeUtils
    {
        //Collect all folders and save it in the dictionary and it is used in the 
        //next loop , first saving it in the treenodes and next just palcing item of the items in the 
        //folders
        static Dictionary<string, TreeListNode> _FolderDict = new Dictionary<string, TreeListNode>();

        /// <summary>
        /// Returns the folder node for a full path and creates each missing ancestor on the way.
        /// Example with an empty dictionary and "a/b/c": the first '/' is at 1, so "a" is created
        /// at the top level. The next is at 3, so "b" is created under "a" and keyed "a/b". No '/'
        /// follows, so "c" is created under "a/b", keyed "a/b/c" and returned. A second call with
        /// "a/b/c" returns the cached node at once.
        /// </summary>
        static TreeListNode GetParentFolderTreeListNode(string aPath, TreeListNodes aNodes)
        {
            if (_FolderDict.ContainsKey(aPath))
            {
                return _FolderDict[aPath];
            }
            else
            {
                //split the path into its folders
                string[] splittedFolder = aPath.Split('/');
                
                //save the most current
                string currentFolder = "";
                // position is where the next '/' search starts, and i indexes the segment of
                // splittedFolder being handled; both advance together once per '/'.
                int position = 0;
                int i = 0;
                TreeListNode lastListNode;

                //while number is not {-1} means not founded if equal means we are in the last part and we devide it alone
                while (aPath.IndexOf('/', position) != -1)
                {
                    int currentPosition = aPath.IndexOf('/', position);
                    //path up to the current / (without it)
                    string partOfWhole = aPath.Substring(0, currentPosition);
                    // TryGetValue sets lastListNode to null when the prefix is not cached, and
                    // that null selects the creating branch.
                    _FolderDict.TryGetValue(partOfWhole, out lastListNode);
                    if (lastListNode != null)
                    {
                        currentFolder = partOfWhole;
                        position = currentPosition + 1;
                        i++;
                    }
                    else
                    {
                        TextNode folderNode = new TextNode(splittedFolder[i]);
                        // On the first segment currentFolder is "", which is never a key, so
                        // lastListNode becomes null and the folder is placed at the top level.
                        _FolderDict.TryGetValue(currentFolder, out lastListNode);
                        _FolderDict.Add(partOfWhole, folderNode.AppendListNode(aNodes.TreeList, lastListNode, false));
                        currentFolder = partOfWhole;
                        //position is the next of that 
                        position = currentPosition + 1;
                        i++;
                    }
                }

                // Once the loop ends, i points at the last segment, the folder the path names.
                // aPath itself is not yet a key, because the method returned early when it was, so
                // Add cannot clash.
                TextNode lastFolder = new TextNode(splittedFolder[i]);
                _FolderDict.TryGetValue(currentFolder, out lastListNode);
                _FolderDict.Add(aPath, lastFolder.AppendListNode(aNodes.TreeList, lastListNode, false));

                //current our whole path
                _FolderDict.TryGetValue(aPath, out lastListNode);
                //return the folder
                return lastListNode;
            }
        }

        /// <summary>
        /// Rebuilds the whole tree. aModuleIds selects which modules' items are shown, and an empty
        /// array shows every module. The combo repository is refilled with every module whether it
        /// is shown or not.
        /// </summary>
        public static void LoadTreeListFromXml(XDocument aXDoc, TreeListNodes aNodes, string[] aModuleIds, DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit aComboRepository)
        {

            List<string> comboFilter = new List<string>();
            foreach (string s in aModuleIds)
            {
                comboFilter.Add(s);
            }
            //clear the tree([TreeList.ClearNodes()])
            aNodes.TreeList.ClearNodes();
            //in node to delte all of the node-items in the tree
            aNodes.Clear();
            //clear all of the items(folders and in the folders) in dict ,becauser per module is added. 
            _FolderDict.Clear();
            //clear check comboboz
            aComboRepository.Items.Clear();
            // Takes Module elements at any depth below EwTextsMeta; each module's direct children
            // are its text items.
            foreach (var module in aXDoc.Descendants("EwTextsMeta").Descendants("Module").Select(c => c))
            {
                //get the text-module id and name of the module
                var moduleId = module.GetAttribute("TextsModuleIdentifier");
                var moduleName = module.GetAttribute("ModuleName");
                // The combo is filled before the filter is checked, so modules that are hidden can
                // still be picked in the combo.
                aComboRepository.Items.Add(new EwTexts.ModuleItemData(moduleId, moduleName));
                //only show the modules chosen in the filter
                bool showIt = false;
                //showit is true that only show all of it else need additional check if it is true also show it
                if (comboFilter.Count == 0)
                {
                    showIt = true;
                }
                // Example: with filter ["m1"], module "m2" leaves showIt false; its items are
                // skipped, but it has already been listed in the combo.
                if (comboFilter.Count > 0 && comboFilter.Contains(moduleId))
                {
                    showIt = true;
                }

                if (showIt)
                {
                    //module element child elements==>item or folder 
                    //<EwTextsMeta> <Module> <Item>
                    foreach (var item in module.Elements())
                    {
                        //UserLevel
                        var userLevel = item.GetAttribute("UserLevel");
                        // The UserLevel text is parsed by name into EasyWebUserLevel. Enum.Parse
                        // throws for a name the enum does not define, and the load stops at that
                        // item. Items the permission check rejects are left out of the tree.
                        if (PermsHelper.UserLevelCheck((EasyWeb.Interfaces.EasyWebUserLevel)Enum.Parse(typeof(EasyWeb.Interfaces.EasyWebUserLevel), userLevel)))
                        {
                            var folder = item.GetAttribute("Path");
                            // The parent stays null when Path is empty, so such items sit at the
                            // top level.
                            TreeListNode treeNode = null;
                            if (!string.IsNullOrEmpty(folder))
                            {
                                // Path holds the item's folder path only; the folder it names
                                // becomes the item's direct parent.
                                treeNode = GetParentFolderTreeListNode(folder, aNodes);

                            }

                            //TextNode for the text item which is added to the TreeList
                            TextNode xNode = new TextNode(moduleName, moduleId, item.GetAttribute("TextIdentifier"), item.GetAttribute("Name"), folder, item.GetAttribute("Description"), item.GetAttributeBoolean("IsTemplate"), item.GetAttributeBoolean("CacheEnabled"), item.GetAttribute("TextType"), item.GetAttribute("UserLevel"));
                            // Passing true gives the node the text-item icon.
                            xNode.AppendListNode(aNodes.TreeList, treeNode, true);  
                        } 
                    }
                }
            }
        }
    }
}
