/*
 * A loaded project is a tree of item nodes reached from the root or by guid. Its operations
 * create, clone, rename, delete and move items, exchange named data files with versions, start
 * editors and check permissions. It also holds project configuration. Events for added, updated,
 * removed and reloaded nodes let views keep their trees in step.
 */
using System;
using System.Collections;
using Centaur.Data;
using EasyWeb.Interfaces;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client
{
	public delegate void ItemSubItemsUpdatedHandler(IProjectTreeNode aNode);
	public delegate void ItemAfterAddHandler(IProjectTreeNode aNode);
	public delegate void ItemAfterUpdateHandler(IProjectTreeNode aNode);
	public delegate void ItemBeforeRemoveHandler(IProjectTreeNode aNode);
	public delegate void XmlPropertiesConfigurationChangedHandler();

	public interface IProject : IEnumerable
	{
		IProjectTreeNode RootNode { get; }
		/// <summary>
		/// Indexer by item guid; GetOrLoadItemTreeNode below is a separate entry point that takes
		/// the same guid.
		/// </summary>
		IProjectTreeNode this[Guid aGuid] { get; }

		IProjectTreeNode GetOrLoadItemTreeNode(Guid guid);
		IItemEditorType GetItemEditorType(string aTypeName);
		IItemEditorType[] GetItemEditorKnownTypes();

		/// <summary>
		/// Returns the guid of the new item; the parent guid is nullable, so the signature accepts
		/// a call with no parent.
		/// </summary>
		Guid ItemCreate(Guid? aGuidParent, IItemEditorType aItemType, string aItemName);
		Guid ItemClone(Guid aGuidParent, Guid aGuidItem, string aItemName);
		void ItemDelete(Guid aGuidItem);
		void ItemRename(Guid aGuidItem, string aNewName);
		void ItemChangeGuid(Guid guidItemOriginal, Guid guidItemNew);
		void ItemSetFolderProperties(Guid aGuidItem, Guid? aGuidSection, string aLang);
		bool ItemExists(Guid aGuidItem, out Params aParams);
		/// <summary>
		/// aGuidItemCurrent is optional and defaults to null.
		/// </summary>
		bool ItemCheckCanUseName(Guid aGuidItemParent, string aNewName, Guid? aGuidItemCurrent = null);

		// guid může být item i version, která je uvnitř itemu
		void ExecuteEditor(Guid aGuidItem, Guid aGuidVersion);
		/// <summary>
		/// This ExecuteEditor overload also passes a starting language context; the third overload
		/// takes a prepared IEditorContext instead of guids.
		/// </summary>
		void ExecuteEditor(Guid aGuidItem, Guid aGuidVersion, string aLangContextStart);
		void ExecuteEditor(IEditorContext aEditorContext);

		Params ItemExecuteFunction(Guid aGuidItem, string aFunction, Params aParams);

		NamedDataFile VersionDownloadData(Guid aGuidVersion, string aDataName);
		/// <summary>
		/// The array overload fetches several named data files of one version in one call;
		/// VersionDownloadComplexData returns them wrapped as item complex data.
		/// </summary>
		NamedDataFile[] VersionDownloadData(Guid aGuidVersion, string[] aDataNames);
		ItemComplexData VersionDownloadComplexData(Guid aGuidVersion, string[] aDataNames);
		void VersionUploadData(Guid aGuidVersion, NamedDataFile[] aDataFiles);
		NamedDataFile[] VersionUploadDataTest(Guid aGuidVersion, NamedDataFile[] aDataFiles, string[] aReturnFiles);
		Params VersionExecuteFunction(Guid aGuidVersion, string aFunction, Params aParams);
		VersionInfo GetVersionInfo(Guid aGuidVersion);
		Guid[] GetVersionGuidListOfItem(Guid aGuidItem);
		void SetVersionActiveFlag(Guid aGuidVersion, bool aActiveFlag);
		bool SetUrlMapsPath(string aEwObjectIdentifier, string aLang, string aUrlPath);
		bool SetUrlMapsPath(Guid aGuidItem, string aLang, string aUrlPath);
		void VersionDelete(Guid guid);

		void ReloadNodeSubNodes(Guid? aNodeGuid);

		//události
		event ItemSubItemsUpdatedHandler SubItemsUpdated;
		event ItemAfterAddHandler ItemAfterAdd;
		event ItemAfterUpdateHandler ItemAfterUpdate;
		event ItemBeforeRemoveHandler ItemBeforeRemove;

		/// <summary>
		/// Untyped dictionary, so this contract does not fix the types of keys or values.
		/// </summary>
		IDictionary Objects { get; }
		string ProjectHttpRootPath { get; }

		string CentaurSessionId { get; }
		XmlProperties XmlProperties { get; }
		event XmlPropertiesConfigurationChangedHandler XmlPropertiesConfigurationChanged;

		/// <summary>
		/// Project-wide language settings; several members above also take a language string, such
		/// as SetUrlMapsPath and ItemSetFolderProperties.
		/// </summary>
		bool IsProjectMultilanguage { get; }
		string LangDefault { get; }

		void ConstructEditorToolPanels(IPanelsContainer aContainer, string[] aPanels);

		//Perms
		bool CheckEasyWebPermSystem(string aPermission);
		/// <summary>
		/// This overload qualifies the system permission by module; section checks take
		/// ItemPermission values rather than strings.
		/// </summary>
		bool CheckEasyWebPermSystem(string aModule, string aPermission);
		bool CheckEasyWebPermSection(Guid aGuidSection, ItemPermission aPermission);
		ItemPermission GetItemPermissionForSection(Guid aGuidSection);

		// Helper function for special users
		EwItemPathInfo GetEwItemPathInfo(Guid aGuidItem);
		EwItemPathInfo[] GetEwItemPathInfoArray(Guid[] aGuidItemArray);
		EwLinkUserInfo[] GetEwLinkUserInfoArray(String[] aEwLinkArray);
	}
}
