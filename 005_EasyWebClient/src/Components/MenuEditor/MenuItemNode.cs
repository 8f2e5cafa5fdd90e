/*
 * Holds a menu item bound to a node of a DevExpress TreeList, with helpers that save the tree as
 * nested MenuItem XML elements and rebuild it from them. AppendListNode stores each item in its
 * node's Tag. Saving walks the nodes depth-first and reads that Tag. Loading clears the target
 * nodes, builds items from the element attributes and appends nodes recursively. Column values are
 * passed by position in GetTreeListData and by column name in UpdateListNode.
 */
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Zenrilin;
using Zenrilin.Xml;

namespace EasyWeb.Client.Components.MenuEditor
{
    public class MenuItemNode
    {
        public MenuItemNode()
        {
        }

        public MenuItemNode(string aName, string aDescription, bool aEnabled, string aUrl, string aTarget)
        {
            _Title = aName;
            _Description = aDescription;
            _Enabled = aEnabled;
            _Url = aUrl;
            _Target = aTarget;
        }

        /// <summary>
        /// Set by AppendListNode; UpdateListNode needs it to be non-null.
        /// </summary>
        public TreeListNode ListNode { get; set; }

        private string _Title = string.Empty;
        public string Title
        {
            get { return _Title; }
            set
            {
                // The equality check skips both the assignment and OnChanged when the value is
                // unchanged; the other setters follow the same pattern.
                if (Title == value)
                    return;
                _Title = value;
                OnChanged();
            }
        }

        private string _Description = string.Empty;
        public string Description
        {
            get { return _Description; }
            set
            {
                if (Description == value)
                    return;
                _Description = value;
                OnChanged();
            }
        }

        private bool _Enabled = true;
        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                if (Enabled == value)
                    return;
                _Enabled = value;
                OnChanged();
            }
        }

        private string _Target = string.Empty;
        public string Target
        {
            get { return _Target; }
            set
            {
                if (Target == value)
                    return;
                _Target = value;
                OnChanged();
            }
        }

        private string _Url = string.Empty;
        public string Url
        {
            get { return _Url; }
            set
            {
                if (Url == value)
                    return;
                _Url = value;
                OnChanged();
            }
        }

        /// <summary>
        /// When set, the Url column shows its EwLinkDesc instead of Url. XML saving still writes
        /// Url.
        /// </summary>
        public EasyWeb.Interfaces.EwLinkUserInfo EwLinkUserInfo { get; set; }

        private void OnChanged()
        {
        }

        public object GetTreeListData()
        {
            // AppendNode assigns these values by position, so their order Title, Description,
            // Enabled, Url, Target must match the TreeList columns.
            return new object[] { Title, Description, Enabled, Url, Target };
        }

        public void UpdateListNode()
        {
            ListNode.SetValue("Title", Title);
            ListNode.SetValue("Description", Description);
            ListNode.SetValue("Enabled", Enabled);
            // Unlike GetTreeListData, this can put the link description instead of the raw Url in
            // the column.
            ListNode.SetValue("Url", GetEwLinkUserString());
            ListNode.SetValue("Target", Target);
        }

        private string GetEwLinkUserString()
        {
            return (EwLinkUserInfo != null) ? EwLinkUserInfo.EwLinkDesc : Url;
        }

        public TreeListNode AppendListNode(TreeList list, TreeListNode parent)
        {
            ListNode = list.AppendNode(GetTreeListData(), parent);
            // This back-reference is how SaveTreeListNodesToXml gets the item from a node.
            ListNode.Tag = this;
            return ListNode;
        }
    }

    internal static class MenuItemNodeUtils
    {
        /// <summary>
        /// Save/Load tree from/to XML document
        /// </summary>
        internal static void SaveTreeListNodesToXml(TreeList aTreeList, XElement aXElement)
        {
            SaveTreeListNodesToXml(aTreeList.Nodes, aXElement);
        }

        private static void SaveTreeListNodesToXml(TreeListNodes aNodes, XElement aXElement)
        {
            foreach (TreeListNode aNode in aNodes)
            {
                // A node whose Tag is not a MenuItemNode is skipped together with all of its
                // children.
                MenuItemNode item = aNode.Tag as MenuItemNode;
                if (item != null)
                {
                    var elem = new XElement("MenuItem",
                        new XAttribute("Title", item.Title),
                        new XAttribute("Description", item.Description),
                        new XAttribute("Enabled", item.Enabled ? "true" : "false"),
                        new XAttribute("Target", item.Target),
                        new XAttribute("Url", item.Url)
                    );

                    // Children are written as MenuItem elements inside their parent's element, so
                    // the XML keeps the tree's depth.
                    if (aNode.Nodes.Count > 0)
                        SaveTreeListNodesToXml(aNode.Nodes, elem);
                    aXElement.Add(elem);
                }
            }
        }

        internal static void LoadTreeListFromXml(TreeList aTreeList, XElement aXElement)
        {
            LoadTreeListFromXml(aTreeList.Nodes, aXElement, null);
        }

        private static void LoadTreeListFromXml(TreeListNodes aNodes, XElement aXElement, TreeListNode aParent)
        {
            // Clearing first means a load replaces the existing tree instead of adding to it.
            aNodes.Clear();
            foreach (var elem in aXElement.Elements("MenuItem").Select(o => o))
            {
                var item = new MenuItemNode
                {
                    Title = elem.GetAttribute("Title", false),
                    Description = elem.GetAttribute("Description", false),
                    Enabled = elem.GetAttribute("Enabled", false).ToLowerInvariant() == "true",
                    Target = elem.GetAttribute("Target", false),
                    Url = elem.GetAttribute("Url", false)
                };
                // Appends the new node under aParent, or at root level when aParent is null, in
                // the tree that owns aNodes.
                TreeListNode node = item.AppendListNode(aNodes.TreeList, aParent);
                // HasElements is true for any child element, but the recursive call reads only
                // MenuItem children.
                if (elem.HasElements)
                    LoadTreeListFromXml(node.Nodes, elem, node);
            }
        }

    }
}
