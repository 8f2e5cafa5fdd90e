/*
 * Builds a tree of popup menu items from slash-separated text paths. PopupMenuItems holds one
 * level of items in a list, and CreateItem splits off the last path segment as the caption, walks
 * or creates the parent items through ForcePath and ForceSubItem, and appends the new item to the
 * parent's SubItems. SortByPriority orders a level by priority and then by ordinal text,
 * optionally down the whole tree. PopupMenuProvider adds a second route that packs path, handler,
 * tag, glyph and path properties into a PopupMenuItemCreateNew and hands it to a lazily created
 * PopupMenuTreeBuilder, which maps parsed path nodes onto PopupMenuItem instances.
 */
namespace Zenrilin.Windows.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Linq;
	using Zenrilin.MenuTree;
	
	[DebuggerDisplay("Count = {Count}")]
	public class PopupMenuItems : MarshalByRefObject, IPopupMenuItems, IEnumerable<IPopupMenuItem>, IMenuTreeNodeFolder<PopupMenuItem>, IEnumerable<PopupMenuItem>
	{
		/// <summary>
		/// Items of this level, in insertion order until SortByPriority reorders them.
		/// </summary>
		private readonly List<PopupMenuItem> _Items = new List<PopupMenuItem>();

		internal PopupMenuItems()
		{
		}

		public PopupMenuItem CreateItem(string aText)
		{
			return this.CreateItem(aText, (Image)null);
		}

		/// <summary>
		/// For "File/Recent/Open", i is the last '/', so itemPath is "File/Recent" and the caption
		/// is "Open". ForcePath finds or creates File and Recent, and the new item goes into
		/// Recent's SubItems. Unlike ForceSubItem, this always adds a new item, even when one with
		/// the same caption already exists at that level.
		/// </summary>
		public PopupMenuItem CreateItem(string aText, Image aGlyph)
		{
			PopupMenuItem result = null;
			PopupMenuItems items = this;

			string itemCaption = aText;
			if (aText.IndexOf('/') != -1)
			{
				int i = aText.LastIndexOf('/');
				string itemPath = aText.Substring(0, i);
				itemCaption = aText.Substring(i + 1);
				// For "/Open", itemPath is empty, ForcePath returns null and items stays this, so
				// the item lands at this level.
				PopupMenuItem item = this.ForcePath(itemPath);
				if (item != null)
				{
					items = item.SubItems;
				}
				// Only reached as null when the parent item found by ForcePath has no SubItems.
				if (items == null)
				{
					throw new Exception(string.Format("PopupMenu: Can't create sub item with path '{0}'!", itemPath));
				}
			}

			if (items != null)
			{
				result = new PopupMenuItem(itemCaption, aGlyph);
				items._Items.Add(result);
			}
			return result;
		}

		public PopupMenuItem CreateItem(string aText, OnPopupItemActionHandler aOnExecute)
		{
			PopupMenuItem item = this.CreateItem(aText);
			item.OnExecute += aOnExecute;
			return item;
		}

		public PopupMenuItem CreateItem(string aText, OnPopupItemActionHandler aOnExecute, Image aGlyph)
		{
			PopupMenuItem item = this.CreateItem(aText, aGlyph);
			item.OnExecute += aOnExecute;
			return item;
		}

		public PopupMenuItem CreateItem(string aText, OnPopupItemActionHandler aOnExecute, object aTag)
		{
			PopupMenuItem item = this.CreateItem(aText);
			item.OnExecute += aOnExecute;
			item.Tag = aTag;
			return item;
		}

		public PopupMenuItem CreateItem(string aText, OnPopupItemActionHandler aOnExecute, object aTag, Image aGlyph)
		{
			PopupMenuItem item = this.CreateItem(aText, aGlyph);
			item.OnExecute += aOnExecute;
			item.Tag = aTag;
			return item;
		}

		/// <summary>
		/// A divider is an item with empty text. Empty text holds no '/', so it always goes into
		/// this level.
		/// </summary>
		public PopupMenuItem CreateDivider()
		{
			return this.CreateItem(string.Empty);
		}

		/// <summary>
		/// Only the whole path is trimmed, not each segment, so "A//B" passes an empty segment to
		/// ForceSubItem. Returns the deepest item found or created, or null for a blank path.
		/// </summary>
		public PopupMenuItem ForcePath(string aPath)
		{
			PopupMenuItems items = this;
			PopupMenuItem result = null;

			string path = aPath.Trim();
			if (path != string.Empty)
			{
				string[] splitted = path.Split(new char[] { '/' });

				foreach (string itemText in splitted)
				{
					result = items.ForceSubItem(itemText);
					items = result.SubItems;
				}
			}

			return result;
		}

		/// <summary>
		/// The first existing item whose text matches by IsSameItemText is reused. Only when none
		/// matches is a new item appended, so repeated paths share their parent items.
		/// </summary>
		protected PopupMenuItem ForceSubItem(string aText)
		{
			foreach (PopupMenuItem item in this._Items)
			{
				if (item.IsSameItemText(aText))
				{
					return item;
				}
			}

			PopupMenuItem result = new PopupMenuItem(aText);
			this._Items.Add(result);

			return result;
		}

		/// <summary>
		/// The explicit interface members forward to the public overloads and return the concrete
		/// item typed as IPopupMenuItem.
		/// </summary>
		IPopupMenuItem IPopupMenuItems.CreateItem([JetBrains.Annotations.NotNullAttribute] string aText)
		{
			return this.CreateItem(aText);
		}

		IPopupMenuItem IPopupMenuItems.CreateItem(string aText, Image aGlyph)
		{
			return this.CreateItem(aText, aGlyph);
		}

		IPopupMenuItem IPopupMenuItems.CreateItem(string aText, OnPopupItemActionHandler aOnExecute)
		{
			return this.CreateItem(aText, aOnExecute);
		}

		IPopupMenuItem IPopupMenuItems.CreateItem(string aText, OnPopupItemActionHandler aOnExecute, Image aGlyph)
		{
			return this.CreateItem(aText, aOnExecute, aGlyph);
		}

		IPopupMenuItem IPopupMenuItems.CreateItem(string aText, OnPopupItemActionHandler aOnExecute, object aTag)
		{
			return this.CreateItem(aText, aOnExecute, aTag);
		}

		IPopupMenuItem IPopupMenuItems.CreateItem(string aText, OnPopupItemActionHandler aOnExecute, object aTag, Image aGlyph)
		{
			return this.CreateItem(aText, aOnExecute, aTag, aGlyph);
		}

		[JetBrains.Annotations.NotNullAttribute]
		IPopupMenuItem IPopupMenuItems.CreateDivider()
		{
			return this.CreateDivider();
		}

		IPopupMenuItem IPopupMenuItems.this[int aIndex]
		{
			get
			{
				return this._Items[aIndex];
			}
		}

		public void SortByPriority()
		{
			this.SortByPriority(true);
		}

		/// <summary>
		/// Each level is sorted before its children, and with aRecurse the children sort their own
		/// subtrees too.
		/// </summary>
		public void SortByPriority(bool aRecurse)
		{
			this._Items.Sort(new PopupMenuItemsComparerByPriority());

			if (aRecurse)
			{
				foreach (PopupMenuItem item in this._Items)
				{
					item.SubItems.SortByPriority(true);
				}
			}
		}

		public PopupMenuItem this[int aIndex]
		{
			get
			{
				return this._Items[aIndex];
			}
		}

		public void Clear()
		{
			this._Items.Clear();
		}

		public int Count
		{
			get
			{
				return this._Items.Count;
			}
		}

		internal void AddItem(PopupMenuItem item)
		{
			this._Items.Add(item);
		}

		int IMenuTreeNodeFolder<PopupMenuItem>.SubNodesCount
		{
			get
			{ return this.Count; }
		}

		public System.Collections.Generic.IEnumerator<IPopupMenuItem> GetEnumerator()
		{
			return this._Items.OfType<IPopupMenuItem>().GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this._Items.GetEnumerator();
		}

		void IMenuTreeNodeFolder<PopupMenuItem>.AddSubNode(PopupMenuItem subNode)
		{
			this._Items.Add(subNode);
		}

		System.Collections.Generic.IEnumerator<PopupMenuItem> System.Collections.Generic.IEnumerable<PopupMenuItem>.GetEnumerator()
		{
			return this._Items.GetEnumerator();
		}

		private class PopupMenuItemsComparerByPriority : IComparer<PopupMenuItem>
		{
			#region IComparer<PopupMenuItem> Members

			/// <summary>
			/// Null entries compare as equal to anything. Equal priorities fall back to ordinal
			/// text, so with priority 1 "b" and 1 "a", "a" comes first.
			/// </summary>
			public int Compare(PopupMenuItem x, PopupMenuItem y)
			{
				int result = 0;

				if (x == null || y == null)
				{
					return result;
				}

				result = x.Priority.CompareTo(y.Priority);

				if (result == 0)
				{
					result = string.Compare(x.Text, y.Text, StringComparison.Ordinal);
				}

				return result;
			}

			#endregion
		}
	}

	#region  PopupMenu Tree Classes 
	
	/// <summary>
	/// Carries one item request for the tree builder. GetPathNodes parses Path together with
	/// PathProperties.
	/// </summary>
	internal class PopupMenuItemCreateNew : IMenuTreeItem<MenuTreePathNode>
	{
		public string Path { get; set; }
		public string PathProperties { get; set; }
		public Image Glyph { get; set; }
		public object Tag { get; set; }
		public OnPopupItemActionHandler OnExecute { get; set; }

		public MenuTreePathNode[] GetPathNodes()
		{
			return MenuTreeItemTextPathParserHelper.ParsePathNodes<MenuTreePathNode>(Path, PathProperties);
		}
	}

	/// <summary>
	/// Supplies the hooks MenuTreeBuilderBase calls: create a node named after a path node, rename
	/// an existing node, and copy the request data into a node through SetItemCreateNew.
	/// </summary>
	internal class PopupMenuTreeBuilder : MenuTreeBuilderBase<PopupMenuItemCreateNew, PopupMenuItem, MenuTreePathNode>
	{
		protected override PopupMenuItem CreateTreeNodeFromPathNode(MenuTreePathNode pathNode)
		{
			PopupMenuItem result = new PopupMenuItem(pathNode.Name);
			return result;
		}

		protected override void AssignTreeNodeFromPathNode(PopupMenuItem treeNode, MenuTreePathNode pathNode)
		{
			treeNode.Text = pathNode.Name;
		}

		protected override void AssignItemDataToTreeNode(PopupMenuItem treeNode, PopupMenuItemCreateNew item)
		{
			treeNode.SetItemCreateNew(item);
		}
	}

	#endregion  PopupMenu Tree Classes 

	[DebuggerDisplay("Count = {Count}")]
	public class PopupMenuProvider : PopupMenuItems
	{
		#region  PopupMenu Tree Builder 

		private PopupMenuTreeBuilder _PopupMenuTreeBuilder;

		/// <summary>
		/// Created on first use and then reused for every CreateItemByTreeBuilder call on this
		/// provider.
		/// </summary>
		internal PopupMenuTreeBuilder PopupMenuTreeBuilder
		{
			get
			{
				if (this._PopupMenuTreeBuilder == null)
				{
					this._PopupMenuTreeBuilder = new PopupMenuTreeBuilder();
				}
				return this._PopupMenuTreeBuilder;
			}
		}

		#endregion  PopupMenu Tree Builder 

		#region  ICreateItemByPath Members

		/// <summary>
		/// This provider is passed as the root of the tree the builder adds to.
		/// </summary>
		public void CreateItemByTreeBuilder(string path, OnPopupItemActionHandler onExecute, object tag = null, Image glyph = null, string pathProperties = null)
		{
			this.PopupMenuTreeBuilder.AddItem(this, new PopupMenuItemCreateNew() { Path = path, OnExecute = onExecute, Tag = tag, Glyph = glyph, PathProperties = pathProperties });
		}

		#endregion  ICreateItemByPath Members
	}
}
