using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client
{
	/// <summary>
	/// Signatura uzlu
	/// </summary>
	public class ProjectTreeNode : IProjectTreeNode
	{
		private bool _SubNodesLoaded;
		private readonly ArrayList _SubNodes = new ArrayList();
		private readonly IItemEditorType _ProjectItemEditorType;
		private Guid _GuidItem = Guid.Empty;
		private IProjectTreeNode _Parent;
		private string _Name = String.Empty;
		private int _ImageIndex;
		private String _SectionIdentifier = String.Empty;
		private Guid? _GuidSection;
		private string _Lang;
		private readonly string _ItemTypeName = string.Empty;
		private DateTime? _Modified;
		private DateTime _Created = DateTime.MinValue;

		private IItemEditor _ItemEditor;
		private bool _ItemEditorCreated;

		internal ProjectTreeNode()
		{
		}

		/// <summary>
		/// Builds a node from a row; the row must have Id (a Guid), ItemType, Name and
		/// SubItemsCount, and a cast failure on Id throws.
		/// </summary>
		internal ProjectTreeNode(DataRow dr)
		{
			_GuidItem = (Guid) dr["Id"];
			_ItemTypeName = Convert.ToString(dr["ItemType"]);
			_ImageIndex = Project.Instance.ItemTypes.GetImageIndex(_ItemTypeName);
			_ProjectItemEditorType = Project.Instance.ItemTypes.GetItemEditorType(_ItemTypeName);
			// An item type with no registered editor falls back to image 0 and leaves the node
			// marked as an unknown editor type.
			if (_ProjectItemEditorType == null)
			{
				_ImageIndex = 0;
			}
			UpdateState(dr);
		}

		/// <summary>
		/// A row may refresh this node only when it has the same item type and the same Id;
		/// otherwise a new node must be built.
		/// </summary>
		internal bool CanUpdateState(DataRow dr)
		{
			if (_ItemTypeName != Convert.ToString(dr["ItemType"])) return false;
			if (_GuidItem != (Guid) dr["Id"]) return false;
			return true;
		}

		/// <summary>
		/// Refreshes the mutable fields from a row. Missing columns or non-DateTime values fall
		/// back to null, MinValue or empty instead of throwing.
		/// </summary>
		internal void UpdateState(DataRow dr)
		{
			_Name = Convert.ToString(dr["Name"]);

			try
			{
				if (dr["Modified"] is DateTime)
					_Modified = Convert.ToDateTime(dr["Modified"]);
				else
					_Modified = null;
			}
			catch
			{
				_Modified = null;
			}

			try
			{
				if (dr["Created"] is DateTime)
					_Created = Convert.ToDateTime(dr["Created"]);
				else
					_Created = DateTime.MinValue;

			}
			catch
			{
				_Created = DateTime.MinValue;
			}

			// A count of zero marks the children as loaded and empty, so SubNodes won't query the
			// project. A nonzero count leaves a loaded, non-empty list as it was, but marks an
			// empty list as not loaded so SubNodes queries the project again.
			if (Convert.ToInt32(dr["SubItemsCount"]) == 0)
			{
				_SubNodesLoaded = true;
				_SubNodes.Clear();
			}
			else if (_SubNodes.Count == 0)
			{
				_SubNodesLoaded = false;
			}

			// Section columns may be absent from the row; both section fields then reset together.
			try
			{
				_GuidSection = DataUtils.GetNullable<Guid>(dr["EwSysSectionId"]);
				_SectionIdentifier = Convert.ToString(dr["SectionIdentifier"]);
			}
			catch
			{
				_GuidSection = null;
				_SectionIdentifier = string.Empty;
			}
			try
			{
				_Lang = Convert.ToString(dr["Lang"]);
			}
			catch
			{
				_Lang = string.Empty;
			}
		}


		/// <summary>
		/// Guid polozky
		/// </summary>
		public Guid GuidItem
		{
			get { return _GuidItem; }
		}


		/// <summary>
		/// Parent object
		/// </summary>
		public IProjectTreeNode Parent
		{
			get { return _Parent; }
		}

		/// <summary>
		/// Guid parent objektu
		/// </summary>
		public Guid GuidParent
		{
			get { return _Parent != null ? _Parent.GuidItem : Guid.Empty; }
		}

		/// <summary>
		/// Vraci GUIDS vsech verzi uzlu
		/// </summary>
		/// <returns></returns>
		public Guid[] GetVersionGuidList()
		{
			return Project.Instance.GetVersionGuidListOfItem(GuidItem);
		}

		/// <summary>
		/// Index icony
		/// </summary>
		public int ImageIndex
		{
			get { return _ImageIndex; }
		}

		/// <summary>
		/// Nazev polozky
		/// </summary>
		public string Name
		{
			get { return _Name; }
		}

		/// <summary>
		/// Guid sekce
		/// </summary>
		public Guid? GuidSection
		{
			get { return _GuidSection; }
		}

		public string Lang
		{
			get { return _Lang; }
		}

		/// <summary>
		/// Identifikator sekce
		/// </summary>
		public string SectionIdentifier
		{
			get { return _SectionIdentifier; }
		}

		/// <summary>
		/// Typ polozky
		/// </summary>
		public string ItemTypeName
		{
			get { return _ItemTypeName; }
		}

		/// <summary>
		/// Datum a cas poslední modifikace
		/// </summary>
		public DateTime? Modified
		{
			get { return _Modified; }
		}

		/// <summary>
		/// Datum a cas vytvoreni
		/// </summary>
		public DateTime Created
		{
			get { return _Created; }
		}

		/// <summary>
		/// Set subnodes of the node reference
		/// </summary>
		public void SetSubNodes(IProjectTreeNode[] aSubNodes)
		{
			// Clear detaches the old children and reports them removed before the new set is
			// added, so listeners see a remove followed by an add.
			Clear();
			_SubNodes.AddRange(aSubNodes);

			_SubNodesLoaded = true;
			// Each element must be a ProjectTreeNode, or this cast throws; the same holds in
			// AddSubNode, RemoveSubNode and Clear.
			foreach (ProjectTreeNode subnode in _SubNodes)
			{
				subnode._Parent = this;
			}
			Project.Instance.TreeItemAdded(aSubNodes);
		}

		/// <summary>
		/// Vsechny uzly v ceste i ja sam (od korene projektu)
		/// </summary>
		public IProjectTreeNode[] GetPathNodes()
		{
			List<IProjectTreeNode> list = new List<IProjectTreeNode>();
			var node = (IProjectTreeNode) this;
			// Walks upward until it reaches a null parent or the root (Guid.Empty), so the root
			// node is never included. For root > A > B, called on B, the result is [A, B].
			do
			{
				list.Add(node);
				node = node.Parent;
			} while ((node != null) && (node.GuidItem != Guid.Empty));

			list.Reverse();
			return list.ToArray();
		}

		/// <summary>
		/// Textova cesta od korene bez vlastniho nazvu. Format root / parent / ...
		/// </summary>
		public string Path
		{
			get
			{
				string output = string.Empty;
				IProjectTreeNode[] pathNodes = GetPathNodes();
				// Stops one short so the node's own name is left out: for A > B this gives "A".
				for (int i = 0; i < pathNodes.Length-1; i++)
				{
					var someNode = pathNodes[i];
					if(output != string.Empty) output += " / ";
					output += someNode.Name;
				}
				return output;
			}
		}

		/// <summary>
		/// Textova cesta od korene vcetne vlastniho nazvu. Format root / parent / ... / name
		/// </summary>
		public string NameWithPath
		{
			get
			{
				string output = string.Empty;
				IProjectTreeNode[] pathNodes = GetPathNodes();
				for (int i = 0; i < pathNodes.Length; i++)
				{
					var someNode = pathNodes[i];
					if (output != string.Empty) output += " / ";
					output += someNode.Name;
				}
				return output;
			}
		}


		/// <summary>
		/// Pridej jeste jeden do subnodes. Pozor. Nedoplni alreay allocated, proto musi byt SubNodesLoaded = true
		/// </summary>
		public void AddSubNode(IProjectTreeNode aSubNode)
		{
			// Adding to an unloaded list would be overwritten by the next lazy load, so this
			// throws instead.
			if (!SubNodesLoaded) throw new EasyWebClientException(Properties.Resources.Exception_ProjectTreeNode_AddSubNode);
			_SubNodes.Add(aSubNode);
			((ProjectTreeNode) aSubNode)._Parent = this;
			Project.Instance.TreeItemAdded(new[] {aSubNode});
		}


		/// <summary>
		/// Odstrani ze subnodes
		/// </summary>
		/// <param name="aSubNode"></param>
		public void RemoveSubNode(IProjectTreeNode aSubNode)
		{
			// A node that is not a child is ignored before the loaded state is checked.
			if (!_SubNodes.Contains(aSubNode)) return;
			if (!SubNodesLoaded) throw new EasyWebClientException(Properties.Resources.Exception_ProjectTreeNode_RemoveSubNode);
			((ProjectTreeNode) aSubNode).Clear();
			((ProjectTreeNode) aSubNode)._Parent = null;
			_SubNodes.Remove(aSubNode);
			Project.Instance.TreeItemRemoved(new[] {aSubNode});
		}

		/// <summary>
		/// Clear subitem. Does not clear custom data in objects. Later it may be called to UpdateState()
		/// </summary>
		public void Clear()
		{
			_SubNodesLoaded = false;
			// Clears recursively, so the whole subtree loses its parent links. Only the direct
			// children are reported to TreeItemRemoved.
			foreach (ProjectTreeNode node in _SubNodes)
			{
				node.Clear();
				node._Parent = null;
			}
			var removedNodes = (IProjectTreeNode[]) _SubNodes.ToArray(typeof (IProjectTreeNode));
			_SubNodes.Clear();
			Project.Instance.TreeItemRemoved(removedNodes);
		}


		/// <summary>
		/// Pokud je true, podrizene uzly jsou nahrany
		/// </summary>
		public bool SubNodesLoaded
		{
			get { return _SubNodesLoaded; }
		}

		/// <summary>
		/// Podrizene uzly. Pokud nejsou nahrany (SubNodesLoaded = false), nahraji se z projektu.
		/// </summary>
		public IProjectTreeNode[] SubNodes
		{
			get
			{
				if (!SubNodesLoaded)
				{
					// Loading is expected to fill the list through SetSubNodes.
					Project.Instance.LoadNodeSubNodes(this, true);
				}
				IProjectTreeNode[] nodes = (ProjectTreeNode[]) _SubNodes.ToArray(typeof (ProjectTreeNode));
				return nodes;
			}
		}

		/// <summary>
		/// True if subnodes are loaded and its empty
		/// </summary>
		public bool IsEndNode
		{
			get { return _SubNodesLoaded && (_SubNodes.Count == 0); }
		}

		/// <summary>
		/// Pocet podrizenych uzlu
		/// </summary>
		public int SubNodesCount
		{
			get { return _SubNodes.Count; }
		}

		/// <summary>
		/// Node is on the very root position
		/// </summary>
		public bool IsRootItem
		{
			get { return _GuidItem == Guid.Empty; }
		}

		/// <summary>
		/// Item editor used to manage this project item
		/// </summary>
		public IItemEditorType ItemEditorType
		{
			get
			{
				return _ProjectItemEditorType;
			}
		}

		/// <summary>
		/// True if item type of this node is unknown
		/// </summary>
		public bool IsUnknownItemEditorType
		{
			get
			{
				return _ProjectItemEditorType == null;
			}
		}

		/// <summary>
		/// Vraci mozne nazvy typu uzlu, ktere lze pod uzlem vytvaret
		/// </summary>
		public string[] GetCanCreateUnderTypeNames(bool aCreateByUser)
		{
			if (IsUnknownItemEditorType)
				return new string[] {};
			var output = new List<string>();
			string[] items = _ProjectItemEditorType.GetRelevantChildrenTypes();
			if ((items.Length > 0) && (items[0] == "*"))
			{
				if (Parent != null)
				{
					// Recursion runs up the Parent chain while each level's editor type starts its
					// list with "*".
					var parrentList = Parent.GetCanCreateUnderTypeNames(aCreateByUser);
					foreach (string parentType in parrentList)
					{
						if (!output.Contains(parentType))
						{
							output.Add(parentType);
						}
					}
				}
				foreach (string childType in items)
				{
					if (childType.Length > 0)
					{
						string name = childType.Substring(0, 1);
						if (name == "*")
						{
							continue;
						}
						if (name == "!")
						{
							string removedType = childType.Substring(1);
							output.Remove(removedType);
						}
						else if (!output.Contains(childType))
						{
							output.Add(childType);
						}
					}
				}
			}
			else
			{
				foreach (string childType in items)
				{
					if (!output.Contains(childType))
					{
						output.Add(childType);
					}
				}
			}

			IItemEditorType[] knownTypes = Project.Instance.GetItemEditorKnownTypes();
			foreach (IItemEditorType type in knownTypes)
			{
				if (type.IsRelevantParentType(_ProjectItemEditorType.ItemTypeName))
				{
					if (!output.Contains(type.ItemTypeName))
						output.Add(type.ItemTypeName);
				}
			}

			// For user creation, keeps only registered types that allow user creation and are not
			// Virtual.
			if (aCreateByUser)
			{
				var outputX = new List<string>();

				foreach (string oneType in output)
				{
					IItemEditorType itemEditorType = Project.Instance.GetItemEditorType(oneType);
					if (itemEditorType == null) continue;
					if (!(itemEditorType.CanCreateByUser && ((itemEditorType.ItemFlags & ItemTypeFlags.Virtual) != ItemTypeFlags.Virtual))) continue;
					outputX.Add(oneType);
				}
				return outputX.ToArray();
			}

			return output.ToArray();
		}

		/// <summary>
		/// Mozne typy uzlu, ktere lze pod uzlem vytvaret
		/// </summary>
		public IItemEditorType[] GetCanCreateUnderTypes(bool aCreateByUser)
		{
			if (IsUnknownItemEditorType)
				return new IItemEditorType[] {};
			var list = new List<IItemEditorType>();
			foreach (string name in GetCanCreateUnderTypeNames(aCreateByUser))
			{
				IItemEditorType itemType = Project.Instance.GetItemEditorType(name);
				if (itemType != null)
				{
					list.Add(itemType);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Guid section. Section identifier is from path
		/// </summary>
		private Guid? GetLastSecionGuidIdentifierInPath()
		{
			Guid? sectionGuid;

			// Walks upward until a node has a section. Null means no ancestor defines one.
			IProjectTreeNode traverse = this;
			do
			{
				sectionGuid = traverse.GuidSection;
				traverse = traverse.Parent;
			} while ((!sectionGuid.HasValue) && (traverse != null));

			return sectionGuid;
		}

		/// <summary>
		/// Check if user has permission for the section
		/// </summary>
		public bool CheckPerm(ItemPermission aPermission)
		{
			Guid? lastSectionGuid = GetLastSecionGuidIdentifierInPath();
			// With no section anywhere in the path, every permission is granted.
			if (!lastSectionGuid.HasValue) return true;
			return Project.Instance.CheckEasyWebPermSection(lastSectionGuid.Value, aPermission);
		}

		/// <summary>
		/// Permission for the section
		/// </summary>
		public ItemPermission GetItemPermission()
		{
			Guid? lastSectionGuid = GetLastSecionGuidIdentifierInPath();
			if (!lastSectionGuid.HasValue)
			{
				// With no section in the path, the item counts as Administrator.
				return ItemPermission.Administrator;
			}

			return Project.Instance.GetItemPermissionForSection(lastSectionGuid.Value);
		}

		/// <summary>
		/// Node can be visible in project - some nodes are hidden by system or have no user interface
		/// </summary>
		public bool IsVisibleInProject
		{
			get { return ItemEditorType == null || ItemEditorType.IsVisibleInProject; }
		}

		/// <summary>
		/// Build popup menu item
		/// </summary>
		public void PopupMenuConstructItemCreate(PopupMenuItems aItems, bool independently,
		                                         OnPopupItemActionHandler aDelegate)
		{
			var list = GetCanCreateUnderTypes(true);
			// Sorted by priority so a divider can go before the first item at priority 1000 or
			// more.
			Array.Sort(list, new IItemEditorTypeComparerPriority());

			int lastPriority = 0;

			foreach (var type in list)
			{
				string menuPath = independently ? "" : Properties.Resources.ProjectTreeNode_PopupMenuConstructItemCreate_PathBase;
				if (!string.IsNullOrEmpty(type.CreateNewMenuPath))
				{
					// Slashes are stripped at both ends, so exactly one "/" separates the path
					// from the description.
					menuPath += type.CreateNewMenuPath.TrimEnd(new[] {'/'}).TrimStart(new[] {'/'}) + "/";
				}
				PopupMenuItem newItem = aItems.CreateItem(menuPath + type.ItemTypeDescription);
				if ((lastPriority < 1000) && (type.ItemPriority >= 1000))
				{
					newItem.DividerBefore = true;
				}
				newItem.Glyph = type.Icon;
				newItem.Tag = type;
				newItem.OnExecute += aDelegate;
				lastPriority = type.ItemPriority;
			}
		}

		/// <summary>
		/// ItemEditor. While tree node can exist indepedently on item editor, item editor requires existing tree node.
		/// If item editor is not created, it is created onfly during first call.
		/// </summary>
		public IItemEditor ItemEditor
		{
			get
			{
				// The flag, not a null check, stops repeat attempts when there is no editor type
				// and the editor stays null.
				if (!_ItemEditorCreated)
				{
					CreateItemEditor();
				}
				return _ItemEditor;
			}
		}

		/// <summary>
		/// Create item editor.
		/// </summary>
		private void CreateItemEditor()
		{
			if(ItemEditorType != null)
			{
				_ItemEditor = ItemEditorType.CreateItemEditor(this);
			}
			// Set even when no editor was created, so a null editor is cached.
			_ItemEditorCreated = true;
		}
	}
}
