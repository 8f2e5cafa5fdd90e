/*
 * Keeps the client-side model of one project: a single shared instance that loads the project's
 * item types and XML properties from the server, caches a tree of item nodes indexed by Guid, and
 * sends server requests for item, version, URL-map and project-info actions. Each server call
 * builds a CentaurParamsService for the EasyWeb module, sets an action name and parameters, runs
 * ExecuteRequest and casts values out of Response.Params. Item-changing operations send their
 * request, announce the change through DataClassHelper.InvokeUpdateById, then merge the parent's
 * children again via LoadNodeSubNodes, which raises SubItemsUpdated. The Guid index is kept by
 * TreeItemAdded and TreeItemRemoved, so lookups only find nodes currently registered in the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Centaur.Client;
using Centaur.Data;
using System.Linq;
using EasyWeb.Client.EwObjects;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Hyperion.DataQx;
using Tortadex.CentaurClient;
using Hyperion;
using Zenrilin;
using Zenrilin.IO;

namespace EasyWeb.Client
{
    /// <summary>
    /// Singleton project model; also enumerable, yielding the tree nodes currently held in the Guid
    /// index.
    /// </summary>
    public class Project : EasyWeb.Client.IProject, IEnumerable
    {
        /// <summary>
        /// Runs before the first use of the type; the private constructor stores the new object in
        /// _Instance itself, so the result of new is not kept here.
        /// </summary>
        static Project()
        {
            new Project();
        }

        /// <summary>
        /// Filled in by the static constructor, so it is set before any caller can read it.
        /// </summary>
        public static Project Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Guid-to-node index behind the indexer and GetEnumerator; entries are added and removed
        /// only by TreeItemAdded and TreeItemRemoved.
        /// </summary>
        private readonly Hashtable _Items = new Hashtable();
        private readonly EasyWeb.Client.ItemTypesRegister _ItemTypes = new EasyWeb.Client.ItemTypesRegister();
        private readonly EasyWeb.Client.ProjectTreeNode _RootNode = new EasyWeb.Client.ProjectTreeNode();
        private static Project _Instance;
        /// <summary>
        /// Set only after LoadBaseProjectProperties returns, so a load that throws leaves it false
        /// and UseTree will try again.
        /// </summary>
        private bool _Initialized;
        private EasyWeb.Interfaces.XmlProperties _XmlProperties;
        /// <summary>
        /// Case-insensitive dictionary handed out unchanged through Objects.
        /// </summary>
        private readonly IDictionary _Objects = new HashtableCaseInsensitive();
        /// <summary>
        /// Guards PanelsInit so the browser panel is added to the panel set only once.
        /// </summary>
        private bool _PanelsInitialized;
        private EasyWeb.Client.Panels.ToolPanels _Panels;

        /// <summary>
        /// The "any language" marker of texts and versions.
        /// </summary>
        public static readonly string LANG_ANY = EwUtils.LangAnyIdentifier;

        /// <summary>
        /// A second construction throws instead of replacing the stored instance, so Instance keeps
        /// pointing at the first object.
        /// </summary>
        private Project()
        {
            if (Project._Instance == null)
            {
                // Stored before InitProject runs, so code reached during the initial load can
                // already read Instance.
                Project._Instance = this;
                this.InitProject();
            }
            else
            {
                throw new EasyWebClientException(Properties.Resources.Exception_Project_Singleton);
            }
        }

        public EasyWeb.Client.ItemTypesRegister ItemTypes
        {
            get { return this._ItemTypes; }
        }

        public EasyWeb.Client.IItemEditorType GetItemEditorType(string aTypeName)
        {
            return this._ItemTypes.GetItemEditorType(aTypeName);
        }

        public EasyWeb.Client.IItemEditorType[] GetItemEditorKnownTypes()
        {
            return this._ItemTypes.GetItemEditorKnownTypes();
        }

        /// <summary>
        /// Loads the base project data only when the earlier load has not completed; otherwise it
        /// does nothing.
        /// </summary>
        public void UseTree()
        {
            if (!this._Initialized)
                this.InitProject();
        }

        private void InitProject()
        {
            this.LoadBaseProjectProperties();
            this._Initialized = true;
        }

        /// <summary>
        /// Asks the server for the project info, reloads the item type register from the
        /// "object_types" table of the returned DataSet, and builds the XML properties.
        /// </summary>
        private void LoadBaseProjectProperties()
        {
            CentaurParamsService centaurSvc = new CentaurParamsService();
            centaurSvc.ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb();
            centaurSvc.Action = "project_get_info";
            centaurSvc.ExecuteRequest();
            DataTable table = ((DataSet)centaurSvc.Response.Params["data"]).Tables["object_types"];
            this._ItemTypes.ReloadItemTypes(table);
            // A response without "properties" still yields an empty XmlProperties object, so the
            // XmlProperties getter does not return null after a completed load.
            if(centaurSvc.Response.Params.Contains("properties"))
                this._XmlProperties = new XmlProperties((byte[])centaurSvc.Response.Params["properties"]);
            else
                this._XmlProperties = new XmlProperties();
        }

        /// <summary>
        /// Clears the root and rebuilds all its children from the server, rather than merging them
        /// with the existing ones.
        /// </summary>
        private void RootNodeReload()
        {
            this._RootNode.Clear();
            this.LoadNodeSubNodes(this._RootNode, true);
        }

        public EasyWeb.Client.IProjectTreeNode RootNode
        {
            get { return this._RootNode; }
        }

        /// <summary>
        /// A null Guid means the root, which is rebuilt in full; for any other Guid the node's
        /// children are merged, and a Guid not in the index is ignored without a request.
        /// </summary>
        public void ReloadNodeSubNodes(Guid? aNodeGuid)
        {
            if (!aNodeGuid.HasValue)
            {
                this.RootNodeReload();
                return;
            }
            var node = this[aNodeGuid.Value];
            if (node != null)
                this.LoadNodeSubNodes(node, false);
        }

        /// <summary>
        /// Returns the indexed node when it is already loaded; otherwise asks the server for the
        /// item's Guid path and loads the tree one level at a time down that path.
        /// </summary>
        public EasyWeb.Client.IProjectTreeNode GetOrLoadItemTreeNode(Guid aGuidItem)
        {
            EasyWeb.Client.IProjectTreeNode foundNode = this[aGuidItem];
            if (foundNode != null)
                return foundNode;

            EwItemPathInfo pathInfo = this.GetEwItemPathInfo(aGuidItem);

            EasyWeb.Client.IProjectTreeNode nodeCurrent = null;
            Guid? prevNode = null;

            // For a path A, B, C: if A is missing the root is rebuilt; if B is then missing, A's
            // children are merged; if C is missing, B's children are merged. After each reload the
            // node must be present or an exception is thrown.
            foreach(Guid nodeGuid in pathInfo.GuidPath)
            {
                nodeCurrent = this[nodeGuid];
                if (nodeCurrent == null)
                {
                    ReloadNodeSubNodes(prevNode);
                    nodeCurrent = this[nodeGuid];
                    if (nodeCurrent == null)
                        throw new Exception(Properties.Resources.Exception_Project_GetOrLoadItemTreeNode);                    
                }

                // Remembers this level so that a missing next node triggers loading of this node's
                // children.
                prevNode = nodeGuid;
            }

            // Only reached with null when the server returns an empty path; otherwise the node for
            // the last Guid of the path is returned.
            if (nodeCurrent == null)
                throw new Exception(Properties.Resources.Exception_Project_GetOrLoadItemTreeNode);                    

            return nodeCurrent;
        }

        /// <summary>
        /// Single round trip for one item; the server reply is cast directly to EwItemPathInfo.
        /// </summary>
        public EwItemPathInfo GetEwItemPathInfo(Guid aGuidItem)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService
                                                  {
                                                      ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb(),
                                                      Action = "project_item_path",
                                                      Params =
                                                          {
                                                              {"GuidItem", aGuidItem}
                                                              
                                                          }
                                                  };

            centaurSvc.ExecuteRequest();

            return (EwItemPathInfo)centaurSvc.Response.Params["PathInfo"];
        }

        /// <summary>
        /// Batch form of GetEwItemPathInfo that fetches the paths of many items in one request.
        /// </summary>
        public EwItemPathInfo[] GetEwItemPathInfoArray(Guid[] aGuidItemArray)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService
                                                  {
                                                      ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb(),
                                                      Action = "project_item_path_array",
                                                      Params =
                                                          {
                                                              {"GuidItemArray", aGuidItemArray}
                                                              
                                                          }
                                                  };
            centaurSvc.ExecuteRequest();
            return (EwItemPathInfo[])centaurSvc.Response.Params["Data"];
        }

        /// <summary>
        /// Sends all link strings in one request and returns whatever array the server places under
        /// "Data".
        /// </summary>
        public EwLinkUserInfo[] GetEwLinkUserInfoArray(string[] aEwLinkArray)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService
                                                  {
                                                      ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb(),
                                                      Action = "get_ew_link_user_info_array",
                                                      Params =
                                                          {
                                                              {"EwLinkArray", aEwLinkArray}
                                                              
                                                          }
                                                  };
            centaurSvc.ExecuteRequest();
            return (EwLinkUserInfo[])centaurSvc.Response.Params["Data"];
        }

        /// <summary>
        /// Fetches the node's direct children from the server and either replaces them all (aReload
        /// true) or merges them with the children already present, keeping existing node objects.
        /// </summary>
        internal void LoadNodeSubNodes(EasyWeb.Client.IProjectTreeNode aNode, bool aReload)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService()
            {
                ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb(),
                Action = "project_list_items"
            };
            // The root's Guid is empty, and the server expects a null parent for top-level items,
            // so the empty Guid is turned into null.
            Nullable<Guid> parent = aNode.GuidItem;
            if (parent == Guid.Empty)
                parent = null;
            centaurSvc.Params.Add("Parent", DataType.UniqueIdentifier, parent);
            centaurSvc.ExecuteRequest();
            DataTable itemsTable = ((DataSet)centaurSvc.Response.Params["data"]).Tables["items"];
            // Full rebuild: every returned row becomes a fresh node and SetSubNodes receives them
            // all at once.
            if (aReload)
            {
                var subNodes = new ArrayList();
                foreach (DataRow row in itemsTable.Rows)
                {
                    EasyWeb.Client.IProjectTreeNode subNodeTmp = new EasyWeb.Client.ProjectTreeNode(row);
                    subNodes.Add(subNodeTmp);
                }

                ((EasyWeb.Client.ProjectTreeNode)aNode).SetSubNodes((EasyWeb.Client.IProjectTreeNode[])subNodes.ToArray(typeof(EasyWeb.Client.IProjectTreeNode)));
            }
            else
            {
                var subNodesAdd = new ArrayList();

                // Merge mode: every old child is put in a table by Guid; anything still left there
                // after the rows are read no longer exists on the server.
                EasyWeb.Client.IProjectTreeNode[] oldSubNodesArray = aNode.SubNodes;
                Hashtable subNodesChange = new Hashtable();
                foreach (EasyWeb.Client.IProjectTreeNode treeNodeTemp in oldSubNodesArray)
                {
                    subNodesChange[treeNodeTemp.GuidItem] = treeNodeTemp;
                }

                // For old children X, Y and rows Y, Z: Y is updated in place and taken out of the
                // table, Z is created new, and X stays in the table and is removed below.
                foreach (DataRow row in itemsTable.Rows)
                {
                    Guid nodeGuid = (Guid)row["Id"];
                    if (subNodesChange[nodeGuid] != null)
                    {
                        ((EasyWeb.Client.ProjectTreeNode)subNodesChange[nodeGuid]).UpdateState(row);
                        subNodesChange.Remove(nodeGuid);
                    }
                    else
                    {
                        EasyWeb.Client.IProjectTreeNode subNode = new EasyWeb.Client.ProjectTreeNode(row);
                        subNodesAdd.Add(subNode);
                    }
                }

                // Removals run before additions, so a node removed and a node added under the same
                // parent are handled in a fixed order.
                foreach (EasyWeb.Client.IProjectTreeNode treeNodeTemp in subNodesChange.Values)
                {
                    ((EasyWeb.Client.ProjectTreeNode)aNode).RemoveSubNode(treeNodeTemp);
                }
                foreach (EasyWeb.Client.IProjectTreeNode treeNodeTemp in subNodesAdd)
                {
                    ((EasyWeb.Client.ProjectTreeNode)aNode).AddSubNode(treeNodeTemp);
                }
            }
            
            // Raised in both modes, once per call, after the children are in their final state.
            DoSubItemsUpdated(aNode);
        }

        /// <summary>
        /// Returns null for a Guid not in the index, since a Hashtable lookup of a missing key
        /// yields null.
        /// </summary>
        public EasyWeb.Client.IProjectTreeNode this[Guid aGuid]
        {
            get { return (EasyWeb.Client.IProjectTreeNode)this._Items[aGuid]; }
        }

        /// <summary>
        /// Raises ItemBeforeRemove while the node is still indexed, so handlers can still find it
        /// by Guid, then drops it from the index.
        /// </summary>
        internal void TreeItemRemoved(EasyWeb.Client.IProjectTreeNode[] aNodes)
        {
            foreach (EasyWeb.Client.IProjectTreeNode treeNodeTemp in aNodes)
            {
                DoItemBeforeRemove(treeNodeTemp);
                this._Items.Remove(treeNodeTemp.GuidItem);
            }
        }

        /// <summary>
        /// Indexes the node before raising ItemAfterAdd, so handlers can already look it up by
        /// Guid; a node with a Guid already present replaces the earlier entry.
        /// </summary>
        internal void TreeItemAdded(EasyWeb.Client.IProjectTreeNode[] aNodes)
        {
            foreach (EasyWeb.Client.IProjectTreeNode treeNodeTemp in aNodes)
            {
                this._Items[treeNodeTemp.GuidItem] = treeNodeTemp;
                DoItemAfterAdd(treeNodeTemp);
            }
        }

        /// <summary>
        /// Only raises ItemAfterUpdate for each node; the index is left as it is.
        /// </summary>
        internal void TreeItemUpdated(EasyWeb.Client.IProjectTreeNode[] aNodes)
        {
            foreach (EasyWeb.Client.IProjectTreeNode treeNodeTemp in aNodes)
            {
                DoItemAfterUpdate(treeNodeTemp);
            }
        }

        /// <summary>
        /// Enumerates the indexed nodes in Hashtable order, which does not follow the tree
        /// structure.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this._Items.Values.GetEnumerator();
        }

        /// <summary>
        /// The new item is not returned as a node; callers get its Guid and can find it in the
        /// index once the parent merge below has added it.
        /// </summary>
        public Guid ItemCreate(Guid? aGuidParent, EasyWeb.Client.IItemEditorType aItemType, string aItemName)
        {

            EasyWeb.Client.IProjectTreeNode parentNode = null;
            // Null and the empty Guid both mean a top-level item: the root becomes the parent and
            // the server gets a null parent.
            if (aGuidParent == null || aGuidParent == Guid.Empty)
            {
                parentNode = this.RootNode;
                aGuidParent = null;
            }

            if(aGuidParent.HasValue)
                parentNode = this[aGuidParent.Value];

            // A non-root parent must already be in the index; the request is not sent otherwise.
            if(parentNode == null)
                throw new EasyWebClientException(string.Format(Properties.Resources.Exception_Project_ItemCreate, aGuidParent));

            CentaurParamsService centaurSvc = new CentaurParamsService();
            centaurSvc.ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb();
            centaurSvc.Action = "project_item_create";
            centaurSvc.Params.Add("Parent", DataType.UniqueIdentifier, aGuidParent);
            centaurSvc.Params["Name"] = aItemName;
            centaurSvc.Params["ItemType"] = aItemType.ItemTypeName;
            centaurSvc.ExecuteRequest();

            Guid newItemGuid = (Guid)centaurSvc.Response.Params["GuidItem"];
            // Announces the added item to data-class listeners before the tree is refreshed.
            DataClassHelper.InvokeUpdateById("ew_system:EwSysItem", DataClassItemUpdateType.ItemAdd, newItemGuid);

            // Merges rather than rebuilds, so the parent's existing child nodes keep their
            // identity.
            this.LoadNodeSubNodes(parentNode, false);

            return newItemGuid;
        }

        /// <summary>
        /// The parent must already be loaded in the tree. That parent is merged afterwards, so the
        /// new item shows up without rebuilding its siblings.
        /// </summary>
        public Guid ItemClone(Guid aGuidParent, Guid aGuidItem, String aItemName)
        {
            // A top-level item's parent is the root node, whose Guid is empty.
            EasyWeb.Client.IProjectTreeNode parentNode = aGuidParent == Guid.Empty ? this.RootNode : this[aGuidParent];
            // The parent check runs before any check on the item itself, so a missing parent is
            // reported first.
            if (parentNode == null)
                throw new EasyWebClientException(string.Format(Properties.Resources.ExceptionProject_ItemClone_Parent, aGuidParent));

            EasyWeb.Client.IProjectTreeNode cloneNode = this[aGuidItem];
            if (cloneNode == null)
                throw new EasyWebClientException(string.Format(Properties.Resources.Exception_Project_CantFindItem, aGuidItem));

            // An item needs a known editor type that allows cloning; both checks fail before any
            // server request is made.
            if (cloneNode.ItemEditorType == null)
                throw new EasyWebClientException(string.Format(Properties.Resources.Exception_Project_ItemClone_ItemEditorType, cloneNode.Name));

            if(!cloneNode.ItemEditorType.ItemTypeIsCloneable)
                throw new EasyWebClientException(string.Format(Properties.Resources.Exception_Project_ItemClone_Node_Cloneable, cloneNode.Name, cloneNode.GuidItem));

            CentaurParamsService centaurSvc = new CentaurParamsService()
            {
                ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                Action = "project_item_clone",
                Params =
                {
                    {"GuidParent", aGuidParent},
                    {"GuidItem", aGuidItem},
                    {"NewName", aItemName}
                }
            };

            centaurSvc.ExecuteRequest();

            // The server chooses the new item's Guid and returns it under "NewItemGuid".
            Guid newItemGuid = (Guid)centaurSvc.Response.Params["NewItemGuid"];
            DataClassHelper.InvokeUpdateById("ew_system:EwSysItem", DataClassItemUpdateType.ItemAdd, newItemGuid);

            this.LoadNodeSubNodes(parentNode, false);

            return newItemGuid;
        }

        /// <summary>
        /// The node must be in the index; its parent is read before the request, because after the
        /// merge the deleted node is gone from the tree and the index.
        /// </summary>
        public void ItemDelete(Guid aGuidItem)
        {
            EasyWeb.Client.IProjectTreeNode foundNode = this[aGuidItem];
            if (foundNode == null)
                throw new EasyWebClientException(string.Format(Properties.Resources.Exception_Project_CantFindItem, aGuidItem));

            var parentNode = foundNode.Parent;

            CentaurParamsService centaurSvc = new CentaurParamsService()
            {
                ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                Action = "project_item_delete",
                Params =
                {
                    {"GuidItem", aGuidItem}
                }
            };
            centaurSvc.ExecuteRequest();
            // Announces the removal with the deleted Guid, then the parent merge drops the node,
            // which raises ItemBeforeRemove when the tree removes it.
            DataClassHelper.InvokeUpdateById("ew_system:EwSysItem", DataClassItemUpdateType.ItemRemove, aGuidItem);

            this.LoadNodeSubNodes(parentNode, false);
        }

        /// <summary>
        /// Only sends the request; the tree and data-class listeners are not updated here.
        /// </summary>
        public void VersionDelete(Guid aGuidVersion)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService()
            {
                ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                Action = "project_item_version_delete",
                Params =
                {
                    {"GuidVersion", aGuidVersion}
                }
            };
            centaurSvc.ExecuteRequest();
        }

        /// <summary>
        /// Same pattern as ItemDelete: look up the node, remember its parent, send the request,
        /// announce an update, merge the parent.
        /// </summary>
        public void ItemRename(Guid aGuidItem, string aNewName)
        {
            EasyWeb.Client.IProjectTreeNode foundNode = this[aGuidItem];
            if (foundNode == null)
                throw new EasyWebClientException(string.Format(Properties.Resources.Exception_Project_CantFindItem, aGuidItem));

            var parentNode = foundNode.Parent;

            CentaurParamsService centaurSvc = new CentaurParamsService()
            {
                ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                Action = "project_item_rename",
                Params =
                {
                    {"GuidItem", aGuidItem},
                    {"Name", aNewName}
                }
            };
            centaurSvc.ExecuteRequest();
            DataClassHelper.InvokeUpdateById("ew_system:EwSysItem", DataClassItemUpdateType.ItemUpdate, aGuidItem);

            this.LoadNodeSubNodes(parentNode, false);
        }

        /// <summary>
        /// The update notice carries the new Guid; in the parent merge the old Guid's node is no
        /// longer in the rows and is removed, while the row with the new Guid is added as a fresh
        /// node.
        /// </summary>
        public void ItemChangeGuid(Guid guidItemOriginal, Guid guidItemNew)
        {
            EasyWeb.Client.IProjectTreeNode foundNode = this[guidItemOriginal];
            if (foundNode == null)
                throw new EasyWebClientException(string.Format(Properties.Resources.Exception_Project_CantFindItem, guidItemOriginal));

            var parentNode = foundNode.Parent;

            CentaurParamsService centaurSvc = new CentaurParamsService()
            {
                ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                Action = "project_item_change_guid",
                Params =
                {
                    {"GuidItem", guidItemOriginal},
                    {"GuidItemNew", guidItemNew}

                }
            };
            centaurSvc.ExecuteRequest();
            DataClassHelper.InvokeUpdateById("ew_system:EwSysItem", DataClassItemUpdateType.ItemUpdate, guidItemNew);

            this.LoadNodeSubNodes(parentNode, false);
        }

        /// <summary>
        /// A parent Guid of Guid.Empty means top level and skips the local check; any other parent
        /// must be loaded. aGuidItemCurrent may be null and is sent typed as a unique identifier.
        /// </summary>
        public bool ItemCheckCanUseName(Guid aGuidItemParent, string aNewName, Guid? aGuidItemCurrent = null)
        {
   
            if ((aGuidItemParent != Guid.Empty) && (this[aGuidItemParent] == null))
            {
                throw new EasyWebClientException(
                    string.Format(Properties.Resources.Exception_Project_CantFindItem, aGuidItemParent));
            }

            CentaurParamsService centaurSvc = new CentaurParamsService()
                                                  {
                                                      ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                                                      Action = "project_item_can_use_name",
                                                      Params =
                                                          {
                                                              {"GuidItemParent", DataType.UniqueIdentifier, aGuidItemParent},
                                                              {
                                                                  "GuidItemCurrent", DataType.UniqueIdentifier,
                                                                  aGuidItemCurrent
                                                              },
                                                              {"Name", DataType.String, aNewName}
                                                          }
                                                  };
            centaurSvc.ExecuteRequest();
            return (bool) centaurSvc.Response.Params["result"];
        }

        /// <summary>
        /// Sends the folder's section and language settings; a null section is sent typed as a
        /// unique identifier, then the item's parent is merged so the node reflects the new state.
        /// </summary>
        public void ItemSetFolderProperties(Guid aGuidItem, Guid? aGuidSection, string aLang)
        {
            EasyWeb.Client.IProjectTreeNode foundNode = this[aGuidItem];
            if (foundNode == null)
                throw new EasyWebClientException(string.Format(Properties.Resources.Exception_Project_CantFindItem, aGuidItem));

            var parentNode = foundNode.Parent;

            CentaurParamsService centaurSvc = new CentaurParamsService();
            centaurSvc.ModuleProvider = ModuleIndex.GetModuleEasyWeb();
            centaurSvc.Action = "project_item_set_folder_properties";
            centaurSvc.Params["GuidItem"] = aGuidItem;
            centaurSvc.Params.Add("GuidSection", DataType.UniqueIdentifier, aGuidSection);
            centaurSvc.Params["Lang"] = aLang;
            centaurSvc.ExecuteRequest();
            DataClassHelper.InvokeUpdateById("ew_system:EwSysItem", DataClassItemUpdateType.ItemUpdate, aGuidItem);

            this.LoadNodeSubNodes(parentNode, false);


        }

        /// <summary>
        /// aParams stays null unless the server reports the item exists; then it receives the whole
        /// response parameter set.
        /// </summary>
        public bool ItemExists(Guid aGuidItem, out Params aParams)
        {
            aParams = null;
            CentaurParamsService centaurSvc = new CentaurParamsService();
            centaurSvc.ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb();
            centaurSvc.Action = "project_item_info";
            centaurSvc.Params["GuidItem"] = aGuidItem;
            centaurSvc.ExecuteRequest();
            bool result = (bool)centaurSvc.Response.Params["Result"];
            if (result)
            {
                aParams = centaurSvc.Response.Params;
            }
            return result;
        }

        /// <summary>
        /// Item-level functions go through EwObjectsManager with an item object identifier; the
        /// version methods below do the same with a version identifier.
        /// </summary>
        public Params ItemExecuteFunction(Guid aGuidItem, string aFunction, Params aParams)
        {
            return EwObjectsManager.ObjectExecuteFunction(EwObjectIdentifier.GetEwItemObjectIdentifier(aGuidItem), aFunction, aParams);
        }

        public void VersionUploadData(Guid aGuidVersion, NamedDataFile[] aDataFiles)
        {
            EwObjectsManager.ObjectUploadData(EwObjectIdentifier.GetEwVersionObjectIdentifier(aGuidVersion), aDataFiles);
        }

        public NamedDataFile[] VersionUploadDataTest(Guid aGuidVersion, NamedDataFile[] aDataFiles, string[] aReturnFiles)
        {
            return EwObjectsManager.ObjectUploadDataTest(EwObjectIdentifier.GetEwVersionObjectIdentifier(aGuidVersion), aDataFiles, aReturnFiles);
        }

        public NamedDataFile VersionDownloadData(Guid aGuidVersion, string aDataName)
        {
            return EwObjectsManager.ObjectDownloadData(EwObjectIdentifier.GetEwVersionObjectIdentifier(aGuidVersion), aDataName);
        }

        public NamedDataFile[] VersionDownloadData(Guid aGuidVersion, string[] aDataNames)
        {
            return EwObjectsManager.ObjectDownloadData(EwObjectIdentifier.GetEwVersionObjectIdentifier(aGuidVersion), aDataNames);
        }

        public ItemComplexData VersionDownloadComplexData(Guid aGuidVersion, string[] aDataNames)
        {
            return EwObjectsManager.ObjectDownloadComplexData(EwObjectIdentifier.GetEwVersionObjectIdentifier(aGuidVersion), aDataNames);
        }

        public Params VersionExecuteFunction(Guid aGuidVersion, string aFunction, Params aParams)
        {
            return EwObjectsManager.ObjectExecuteFunction(EwObjectIdentifier.GetEwVersionObjectIdentifier(aGuidVersion), aFunction, aParams);
        }

        /// <summary>
        /// Text fields pass through Convert.ToString, which turns a null value into an empty
        /// string; Modified may be null, while Created, GuidItem and IsActive must be present.
        /// </summary>
        public VersionInfo GetVersionInfo(Guid aGuidVersion)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService();
            centaurSvc.ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb();
            centaurSvc.Action = "project_item_version_get_info";
            centaurSvc.Params["GuidVersion"] = aGuidVersion;
            centaurSvc.ExecuteRequest();
            return new VersionInfo(
                (Guid)centaurSvc.Response.Params["GuidItem"],
                aGuidVersion,
                Convert.ToString(centaurSvc.Response.Params["Lang"]),
                Convert.ToString(centaurSvc.Response.Params["Version"]),
                (DateTime)centaurSvc.Response.Params["Created"],
                centaurSvc.Response.Params.GetNullable<DateTime>("Modified"),
                (bool)centaurSvc.Response.Params["IsActive"],
                Convert.ToString(centaurSvc.Response.Params["Note"]));
        }

        /// <summary>
        /// Returns the Guids of the item's versions as the server lists them under "Result".
        /// </summary>
        public Guid[] GetVersionGuidListOfItem(Guid aGuidItem)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService
            {
                ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb(),
                Action = "project_item_get_version_list",
                Params = { { "GuidItem", aGuidItem } }
            };
            centaurSvc.ExecuteRequest();
            return (Guid[])centaurSvc.Response.Params["Result"];
        }


        /// <summary>
        /// Only sends the flag; no tree refresh or data-class notice follows.
        /// </summary>
        public void SetVersionActiveFlag(Guid aGuidVersion, bool aActiveFlag)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService
            {
                ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb(),
                Action = "project_item_version_set_active_flag",
                Params =
                {
                    {"GuidVersion", aGuidVersion},
                    {"ActiveFlag", aActiveFlag}                                       
                }
            };
            centaurSvc.ExecuteRequest();
        }

        /// <summary>
        /// Wraps the array form with one name; an empty result becomes null, otherwise the first
        /// file is returned.
        /// </summary>
        public NamedDataFile ProjectInfoDownloadData(string aDataName)
        {
            NamedDataFile[] dataFiles = this.ProjectInfoDownloadData(new string[] { aDataName });
            if(dataFiles.Length == 0)
                return null;

            return dataFiles[0];
        }


        /// <summary>
        /// Downloads named project-level data files in one request; XmlPropertiesReload uses this
        /// with the name "properties".
        /// </summary>
        public NamedDataFile[] ProjectInfoDownloadData(string[] aDataNames)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService
                                                  {
                                                      ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                                                      Action = "project_info_download",
                                                      Params = {{"DataNames", aDataNames}}
                                                  };
            centaurSvc.ExecuteRequest();
            return (NamedDataFile[])centaurSvc.Response.Params["DataFiles"];
        }

        /// <summary>
        /// Uploads project-level data files in one request; the cached XmlProperties is not
        /// reloaded here.
        /// </summary>
        public void ProjectInfoUploadData(NamedDataFile[] aDataFiles)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService
                                                  {
                                                      ModuleProvider = Client.ModuleIndex.GetModuleEasyWeb(),
                                                      Action = "project_info_upload",
                                                      Params = {{"DataFiles", aDataFiles}}
                                                  };
            centaurSvc.ExecuteRequest();
        }

        /// <summary>
        /// Returns the server's "ExistsAlready" flag, false when the response does not contain it.
        /// </summary>
        public bool SetUrlMapsPath(string aEwObjectIdentifier, string aLang, string aUrlPath)
        {
            CentaurParamsService centaurSvc = new CentaurParamsService
                                                  {
                                                      ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                                                      Action = "url_maps_set_item_url",
                                                      Params =
                                                          {
                                                              {"ObjectIdentifier", aEwObjectIdentifier},
                                                              {"Lang", aLang},
                                                              {"UrlPath", aUrlPath}
                                                          }
                                                  };
            centaurSvc.ExecuteRequest();
            return centaurSvc.Response.Params.GetBooleanOrDefault("ExistsAlready", false);
        }

        /// <summary>
        /// Builds the item's object identifier and calls the string overload.
        /// </summary>
        public bool SetUrlMapsPath(Guid aGuidItem, string aLang, string aUrlPath)
        {
            return this.SetUrlMapsPath(EwObjectIdentifier.GetEwItemObjectIdentifier(aGuidItem), aLang, aUrlPath);
        }

        public event EasyWeb.Client.ItemSubItemsUpdatedHandler SubItemsUpdated;

        /// <summary>
        /// The On-style raisers below each check for subscribers first, so raising with no handlers
        /// does nothing.
        /// </summary>
        private void DoSubItemsUpdated(EasyWeb.Client.IProjectTreeNode aNode)
        {
            if (this.SubItemsUpdated != null)
            {
                this.SubItemsUpdated(aNode);
            }
        }

        public event EasyWeb.Client.ItemAfterAddHandler ItemAfterAdd;

        private void DoItemAfterAdd(EasyWeb.Client.IProjectTreeNode aNode)
        {
            if (this.ItemAfterAdd != null)
            {
                this.ItemAfterAdd(aNode);
            }
        }

        public event EasyWeb.Client.ItemAfterUpdateHandler ItemAfterUpdate;

        private void DoItemAfterUpdate(EasyWeb.Client.IProjectTreeNode aNode)
        {
            if (this.ItemAfterUpdate != null)
            {
                this.ItemAfterUpdate(aNode);
            }
        }

        public event EasyWeb.Client.ItemBeforeRemoveHandler ItemBeforeRemove;

        private void DoItemBeforeRemove(EasyWeb.Client.IProjectTreeNode aNode)
        {
            if (this.ItemBeforeRemove != null)
            {
                this.ItemBeforeRemove(aNode);
            }
        }

        public IDictionary Objects
        {
            get { return this._Objects; }
        }

        /// <summary>
        /// Derived from the Centaur web URL base: trailing slashes are trimmed, a final "centaur"
        /// (any case) is cut off, then an end slash is forced. A base ending in "/centaur/" becomes
        /// the same base without "centaur", ending in "/".
        /// </summary>
        public string ProjectHttpRootPath
        {
            get
            {
                string httpAddress = Tortadex.CentaurClient.CentaurProvider.Connection.CentaurWebUrlBase;
                httpAddress = httpAddress.TrimEnd('/');
                if (httpAddress.EndsWith("centaur", StringComparison.OrdinalIgnoreCase))
                {
                    httpAddress = httpAddress.Substring(0,httpAddress.Length - "centaur".Length);
                }

                httpAddress = PathUtils.UrlForceEndSlash(httpAddress);

                return httpAddress;
            }
        }

        /// <summary>
        /// Read from the shared Centaur provider each time, not cached.
        /// </summary>
        public string CentaurSessionId
        {
            get { return Tortadex.CentaurClient.CentaurProvider.Instance.SessionId; }
        }

        public EasyWeb.Interfaces.XmlProperties XmlProperties
        {
            get { return this._XmlProperties; }
        }

        public event XmlPropertiesConfigurationChangedHandler XmlPropertiesConfigurationChanged;

        /// <summary>
        /// Replaces the cached properties from the server's "properties" data file, or with empty
        /// properties if none comes back, then raises the change event after the swap.
        /// </summary>
        public void XmlPropertiesReload()
        {
            var namedDataFile = ProjectInfoDownloadData("properties");

            if (namedDataFile != null)
                this._XmlProperties = new XmlProperties(namedDataFile.DataAsByteArray);
            else
                this._XmlProperties = new XmlProperties();

            if (XmlPropertiesConfigurationChanged != null)
                XmlPropertiesConfigurationChanged();
        }

        /// <summary>
        /// Makes sure the shared language table is loaded, then treats the project as multilingual
        /// only when it has more than one language row; zero or one row gives false.
        /// </summary>
        public Boolean IsProjectMultilanguage
        {
            get
            {
                SharedDataSelectLanguage.Instance.DataControler.UseDataNow();

                return SharedDataSelectLanguage.Instance.Table.Rows.Count > 1;
            }
        }

        /// <summary>
        /// Read from the cached XmlProperties, so it reflects the last load or XmlPropertiesReload.
        /// </summary>
        public string LangDefault
        {
            get { return this.XmlProperties["defaults/@lang"]; }
        }

        /// <summary>
        /// Both known execute types open a form with the context under "EditorContext": a work tab
        /// or a modal editor. Any other type throws.
        /// </summary>
        public void ExecuteEditor(EasyWeb.Client.IEditorContext aEditorContext)
        {
            EditorExecuteType executeType = aEditorContext.ExecuteType;
            switch (executeType)
            {
                case EditorExecuteType.GlobalWorkTab:
                    {
                        NamedParams initParams = new NamedParams();
                        initParams["EditorContext"] = aEditorContext;
                        TortadexApplication.ExecuteForm(typeof (EditorWorkTabEditors), initParams);
                    }
                    break;

                case EditorExecuteType.ModalEditor:
                    {
                        NamedParams initParams = new NamedParams();
                        initParams["EditorContext"] = aEditorContext;
                        TortadexApplication.ExecuteForm(typeof(ModalEditor), initParams);
                    }
                    break;

                default:
                    throw new EasyWebClientException(
                        string.Format(Properties.Resources.Exception_Project_ExecuteEditor_Unknown_Editor, aEditorContext.ExecuteType));
            }
        }

        /// <summary>
        /// Does nothing when the item is not in the index; otherwise hands the version and starting
        /// language to the node's item editor.
        /// </summary>
        public void ExecuteEditor(Guid aGuidItem, Guid aGuidVersion, string aLangContextStart)
        {
            var itemNode = this[aGuidItem];
            if (itemNode != null)
                itemNode.ItemEditor.ExecuteItemEditor(aGuidVersion, aLangContextStart);
        }

        /// <summary>
        /// Same as the three-argument overload but without a starting language.
        /// </summary>
        public void ExecuteEditor(Guid aGuidItem, Guid aGuidVersion)
        {
            var itemNode = this[aGuidItem];
            if (itemNode != null)
                itemNode.ItemEditor.ExecuteItemEditor(aGuidVersion);
        }

        /// <summary>
        /// Only called from the Panels getter after _Panels is set; going through Panels here does
        /// not recurse because the field is no longer null.
        /// </summary>
        private void PanelsInit()
        {
            if (!this._PanelsInitialized)
            {
                this.Panels.AddPanel(new EasyWeb.Client.Panels.ToolPanelBrowser());
                this._PanelsInitialized = true;
            }
        }

        /// <summary>
        /// Creates the panel set on first read and fills it with the browser panel; the field must
        /// be assigned before PanelsInit runs, or the getter would create a new set again.
        /// </summary>
        public EasyWeb.Client.Panels.ToolPanels Panels
        {
            get
            {
                if (this._Panels == null)
                {
                    this._Panels = new EasyWeb.Client.Panels.ToolPanels();
                    this.PanelsInit();
                }
                return this._Panels;
            }
        }

        /// <summary>
        /// Adds panels in the order of aPanels; names the panel set does not know are skipped
        /// without error.
        /// </summary>
        public void ConstructEditorToolPanels(IPanelsContainer aContainer, String[] aPanels)
        {
            foreach (String panelName in aPanels)
            {
                EasyWeb.Client.ToolPanelBase panel
                    = this.Panels.PanelByName(panelName);
                if (panel != null)
                    aContainer.AddPanel(panel);
            }
        }

        /// <summary>
        /// Checks a system permission in the "ew_system" module by prefixing the module name and a
        /// colon.
        /// </summary>
        public Boolean CheckEasyWebPermSystem(string aPermission)
        {
            return CentaurProvider.Instance.CheckPermTemplate("ew_system:" + aPermission);
        }

        /// <summary>
        /// Same check with a caller-chosen module prefix.
        /// </summary>
        public Boolean CheckEasyWebPermSystem(string aModule, string aPermission)
        {
            return CentaurProvider.Instance.CheckPermTemplate(aModule + @":" + aPermission);
        }

        /// <summary>
        /// Checks each requested flag in the order access, edit, activate, delete, create and stops
        /// at the first denial. ItemPermission.None checks nothing and gives true; Access plus Edit
        /// checks edit only if access was granted.
        /// </summary>
        public Boolean CheckEasyWebPermSection(Guid aGuidSection, EasyWeb.Interfaces.ItemPermission aPermission)
        {
            Boolean result = true;

            string sectionString = aGuidSection.ToString();

            if ((aPermission & ItemPermission.Access) != 0)
                result = CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_access", sectionString);

            if (result && ((aPermission & ItemPermission.Edit) != 0))
                result = CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_edit", sectionString);

            if (result && ((aPermission & ItemPermission.Activate) != 0))
                result = CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_activate", sectionString);

            if (result && ((aPermission & ItemPermission.Delete) != 0))
                result = CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_delete", sectionString);

            if (result && ((aPermission & ItemPermission.Create) != 0))
                result = CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_create", sectionString);

            return result;
        }

        /// <summary>
        /// Unlike CheckEasyWebPermSection, all five section permissions are queried every time and
        /// each granted one is ORed into the result, starting from None.
        /// </summary>
        public EasyWeb.Interfaces.ItemPermission GetItemPermissionForSection(Guid aGuidSection)
        {
            ItemPermission result = ItemPermission.None;

            string sectionString = aGuidSection.ToString();
            if(CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_access", sectionString))
                result |= ItemPermission.Access;

            if (CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_edit", sectionString))
                result |= ItemPermission.Edit;

            if (CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_activate", sectionString))
                result |= ItemPermission.Activate;

            if (CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_delete", sectionString))
                result |= ItemPermission.Delete;

            if (CentaurProvider.Instance.CheckPermTemplateContext("ew_system:section_create", sectionString))
                result |= ItemPermission.Create;

            return result;
        }
    }
}
