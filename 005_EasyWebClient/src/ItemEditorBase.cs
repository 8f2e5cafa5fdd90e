using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Centaur.Data;
using EasyWeb.Interfaces;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client
{
	/// <summary>
	/// Base of the item editors the item type descriptors create for a tree node: the node's
	/// identity, its EasyWeb link and its server functions. The modules override the browser view,
	/// the version editor they open and the paste and drag variants they offer.
	/// </summary>
	public abstract class ItemEditorBase : IItemEditor
	{
		private readonly IProjectTreeNode _ProjectTreeNode;

		protected ItemEditorBase(IProjectTreeNode aNode)
		{
			_ProjectTreeNode = aNode;
		}

		public Guid GuidItem
		{
			get { return _ProjectTreeNode.GuidItem; }
		}

		public IProjectTreeNode ProjectTreeNode
		{
			get { return _ProjectTreeNode; }
		}

		/// <summary>
		/// The EasyWeb link of the item, as pasted into pages.
		/// </summary>
		public string EwUrl
		{
			get { return EwUrlUtils.GetEwUrl(GuidItem); }
		}

		public virtual bool IsEditable
		{
			get { return true; }
		}

		public virtual ItemQuickPerviewControl CreateQuickPreviewControl()
		{
			return null;
		}

		public virtual ItemBrowserViewControl CreateItemBrowserControl()
		{
			return new ItemBrowserViewControlMessage { Message = _ProjectTreeNode.Name };
		}

		/// <summary>
		/// Opens the version in the project's default language context.
		/// </summary>
		public void ExecuteItemEditor(Guid aGuidVersion)
		{
			ExecuteItemEditor(aGuidVersion, Project.Instance.LangDefault);
		}

		public abstract void ExecuteItemEditor(Guid aGuidVersion, string aLangContext);

		/// <summary>
		/// The item adds no entries of its own to the tree's popup unless it overrides this.
		/// </summary>
		public virtual void ConstructTreeItemPopup(PopupMenuItems aMenuItems)
		{
		}

		public Params ItemExecuteFunction(string aFunction, Params aParams)
		{
			return Project.Instance.ItemExecuteFunction(GuidItem, aFunction, aParams);
		}

		/// <summary>
		/// By default the item is dragged as its EasyWeb link.
		/// </summary>
		public virtual bool FillDragDataObject(System.Windows.Forms.DataObject aDataObject)
		{
			aDataObject.SetText(EwUrl, TextDataFormat.UnicodeText);
			return true;
		}

		public virtual List<PasteVariant> GetPasteVariants(PasteTargetType aTargetType)
		{
			return new List<PasteVariant>();
		}

		public virtual PasteVariantData GetPasteVariantData(PasteTargetType aTargetType, string aPasteVariantVerb)
		{
			return null;
		}
	}
}
