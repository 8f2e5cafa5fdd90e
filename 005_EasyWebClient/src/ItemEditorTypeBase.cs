using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
	/// <summary>
	/// Base of the item type descriptors the modules declare (a singleton per type, exposed by a
	/// static Instance that ItemTypesRegister finds): the descriptor sets its properties in its
	/// constructor and creates the item editor of a node.
	/// </summary>
	public abstract class ItemEditorTypeBase : IItemEditorType
	{
		private readonly List<string> _RelevantParentTypes = new List<string>();
		private readonly List<string> _RelevantChildrenTypes = new List<string>();

		public Image Icon { get; protected set; }

		public string ItemTypeName { get; protected set; }

		public string ItemTypeDescription { get; protected set; }

		public bool ItemTypeIsCloneable { get; protected set; }

		/// <summary>
		/// The menu path under which "create new" offers the type; by default its description.
		/// </summary>
		public string CreateNewMenuPath
		{
			get { return _CreateNewMenuPath ?? ItemTypeDescription; }
			protected set { _CreateNewMenuPath = value; }
		}
		private string _CreateNewMenuPath;

		public int ItemPriority { get; protected set; }

		public ItemContentType ContentType { get; protected set; }

		public ItemTypeFlags ItemFlags { get; protected set; }

		public bool CanCreateByUser { get; protected set; }

		public bool IsVisibleInProject { get; protected set; }

		/// <summary>
		/// The item editor of a node; none (null) for a type without content of its own, which the
		/// project tree shows without a browser view or version editor.
		/// </summary>
		public virtual IItemEditor CreateItemEditor(IProjectTreeNode aNode)
		{
			return null;
		}

		public string[] GetRelevantChildrenTypes()
		{
			return _RelevantChildrenTypes.ToArray();
		}

		public string[] GetRelevantParentTypes()
		{
			return _RelevantParentTypes.ToArray();
		}

		/// <summary>
		/// A type that lists no parent types may be placed anywhere.
		/// </summary>
		public bool IsRelevantParentType(string aTypeName)
		{
			return _RelevantParentTypes.Count == 0 || _RelevantParentTypes.Contains(aTypeName, StringComparer.OrdinalIgnoreCase);
		}

		protected void AddRelevantParentType(string aTypeName)
		{
			_RelevantParentTypes.Add(aTypeName);
		}

		protected void AddRelevantChildrenType(string aTypeName)
		{
			_RelevantChildrenTypes.Add(aTypeName);
		}

		/// <summary>
		/// The icon from a manifest resource of the descriptor's assembly; a missing resource leaves
		/// the type without an icon.
		/// </summary>
		protected static void LoadIconImageFromResources(ItemEditorTypeBase aItemType, string aResourceName)
		{
			using (Stream stream = aItemType.GetType().Assembly.GetManifestResourceStream(aResourceName))
			{
				if (stream != null)
					aItemType.Icon = new Bitmap(Image.FromStream(stream));
			}
		}
	}
}
