using System;
using System.Windows.Forms;
using EasyWeb.Interfaces;
using Zenrilin.Windows.Forms;
using Centaur.Data;

namespace EasyWeb.Client
{
	/// <summary>
	/// Per-item editor; also supplies paste variants for its item.
	/// </summary>
	public interface IItemEditor : IPasteVariantsProvider
	{
		Guid GuidItem { get; }
		IProjectTreeNode ProjectTreeNode { get; }
		ItemQuickPerviewControl CreateQuickPreviewControl();

		//Item Browser
		ItemBrowserViewControl CreateItemBrowserControl();

		//Execute item editor
		void ExecuteItemEditor(Guid aGuidVersion);
		void ExecuteItemEditor(Guid aGuidVersion, string aLangContext);

		//IsEditable říká, zda je možno ItemEditor v desingMode vůbec volat. Pokud ne, pak jde jen o development aplikaci
		//a dotaz jde do knihovny icarus, protože tam jsou spolu oba projekty.
		bool IsEditable { get; }

		//Budování Popup pro strom
		void ConstructTreeItemPopup(PopupMenuItems aMenuItems);

		//Construtk EasyWeb URL
		string EwUrl { get; }

		/// <summary>
		/// Runs a named item function with parameters and returns its result parameters.
		/// </summary>
		Params ItemExecuteFunction(string aFunction, Params aParams);

		/// <summary>
		/// Returns whether drag data was added for the item.
		/// </summary>
		bool FillDragDataObject(System.Windows.Forms.DataObject aDataObject);
	}

	/// <summary>
	/// Type description that creates editors and states which types may nest under each other.
	/// </summary>
	public interface IItemEditorType
	{
		System.Drawing.Image Icon { get; }
		string ItemTypeName { get; }
		string ItemTypeDescription { get; }
		bool ItemTypeIsCloneable { get; }
		string CreateNewMenuPath {get;}
		/// <summary>
		/// Used to order item types where they are listed.
		/// </summary>
		int ItemPriority { get; }

		IItemEditor CreateItemEditor(IProjectTreeNode aNode);

		ItemContentType ContentType { get; }
		ItemTypeFlags ItemFlags { get; }
		string[] GetRelevantChildrenTypes();
		string[] GetRelevantParentTypes();
		bool IsRelevantParentType(string aTypeName);
		bool CanCreateByUser { get; }
		bool IsVisibleInProject { get; }
	}
}
