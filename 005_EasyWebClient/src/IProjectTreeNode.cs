/*
 * Represents one node of the project tree: item identity and metadata, its editor type and editor,
 * parent and child links with a loaded flag for children, section and language, permissions, and
 * popup menu building for creating child items.
 */
using System;
using Zenrilin.Windows.Forms;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
	public interface IProjectTreeNode
	{
		string ItemTypeName { get; }
		IItemEditorType ItemEditorType { get; }
		bool IsUnknownItemEditorType { get; }

		IItemEditor ItemEditor { get; }
		IProjectTreeNode[] SubNodes { get; }
		bool IsEndNode { get; }
		string Name { get; }
		DateTime Created { get; }
		DateTime? Modified { get; }
		Guid GuidItem { get; }
		Guid GuidParent { get; }
		Guid[] GetVersionGuidList();

		IProjectTreeNode Parent { get; }
		IProjectTreeNode[] GetPathNodes();

		Guid? GuidSection { get; }//null - this node is section, Guid of valid section - this node for section, Guid empty - node not for section
		string SectionIdentifier { get; }
		string Lang { get; }
		int ImageIndex { get; }

		/// <summary>
		/// aCreateByUser selects which creatable types are returned; one overload returns type
		/// names and the other returns editor types.
		/// </summary>
		string[] GetCanCreateUnderTypeNames(bool aCreateByUser);
		IItemEditorType[] GetCanCreateUnderTypes(bool aCreateByUser);

		void PopupMenuConstructItemCreate(PopupMenuItems aItems, bool independently, OnPopupItemActionHandler aDelegate);

		string Path { get; }
		string NameWithPath { get; }

		bool CheckPerm(ItemPermission aPermission);
		ItemPermission GetItemPermission();

		bool IsVisibleInProject { get; }

		void AddSubNode(IProjectTreeNode aSubNode);
		void RemoveSubNode(IProjectTreeNode aSubNode);
		bool SubNodesLoaded { get; }
	}
}
