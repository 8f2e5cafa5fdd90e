namespace EasyWeb.Client.Forms.EwRouting
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Xml.Linq;

	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraTreeList.Nodes.Operations;

	using Centaur.Client;
	using Zenrilin;
	using Zenrilin.Xml;
	using EasyWeb.Interfaces;

	/// <summary>
	/// Links the routing data and its schema to one TreeList and keeps each node's item object in
	/// its Tag, which every iteration over the tree reads back.
	/// </summary>
	class TreeListRoutingHelper
	{
		/// <summary>
		/// Strom, který se má odviset na data.
		/// </summary>
		private TreeList _TreeList;

		/// <summary>
		/// Data - reference na modul s daty o routě.
		/// </summary>
		private EwRoutingData _Data;

		/// <summary> Information describing the schema. </summary>
		private EwRoutingSchemaData _Schema;

		/// <summary>
		/// Seznam nodes řazeno dle identifikátoru nodu - udržováno pro kontext routy.
		/// </summary>
		private Dictionary<string, TreeListItemDataModule> _ModuleNodes = new Dictionary<string, TreeListItemDataModule>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Konstruktor a určení zdrojů i struktury. (kvůli vypsání položek, které nemají ve struktuře zastoupení)
		/// </summary>
		/// <param name="aTreeList">Strom, který se má navázat na data.</param>
		/// <param name="aRoutingData">Pomocná sturktura ke zpřístupnění dat.</param>
		public TreeListRoutingHelper(TreeList aTreeList, EwRoutingData aRoutingData)
		{
			this._TreeList = aTreeList;
			this._Data = aRoutingData;
			this._Schema = aRoutingData.Schema;
		}

		/// <summary>
		/// Vrací pouze referenci na datový zdroj.
		/// </summary>
		public EwRoutingSchemaData Schema { get { return this._Schema; } }

		/// <summary>
		/// Vrací pouze referenci na datový zdroj.
		/// </summary>
		public EwRoutingData RoutingData { get { return this._Data; } }

		/// <summary> Returns a list of trees. </summary>
		/// <value> A list of trees. </value>
		public TreeList TreeList { get { return this._TreeList; } }

		/// <summary>
		/// Vysypání stromu dat.
		/// </summary>
		public void ClearTree()
		{
			this._TreeList.Nodes.Clear();
		}

		/// <summary>
		/// Načtení stromu dat.
		/// </summary>
		public void LoadTree(bool aShowUnusedRoutes)
		{
			// Forces the control to initialise before nodes are appended, in case it has not been
			// shown yet.
			this._TreeList.ForceInitialize();
			this.ClearTree();

			// Tracks which modules came from the data, so the schema pass below adds only modules
			// that are missing.
			Dictionary<string, bool> loadedModules = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

			// Funguje to pro ty položky ve schématu, které se mají promítnout do dat
			foreach (var moduleData in this._Data.ModulesEnum)
			{
				// Vynechat nevyužité položky
				if (aShowUnusedRoutes || moduleData.IsUsed)
				{
					this.AddModuleNode(moduleData).LoadSubNodes(aShowUnusedRoutes);
					// Modules skipped as unused are not recorded here; the schema does not know
					// them, so the schema pass below does not add them either.
					loadedModules[moduleData.ModuleIdentifier] = true;
				}
			}

			// chybějící položky ve struktuře - jako povolené struktury, pokud v datech nejsou uvedeny deklarace
			foreach (var module in this._Data.Schema.ModulesEnum)
			{
				if (!loadedModules.ContainsKey(module.ModuleIdentifier))
				{
					var defData = new EwRoutingDataModuleInfo(this._Data, module.ModuleIdentifier);
					// Default modules get no LoadSubNodes, because a new data object has nothing
					// to load.
					this.AddModuleNode(defData);
				}
			}

			// Expansion is set after all nodes exist, because expanding a node before its children
			// are appended would have no visible effect.
			this._TreeList.NodesIterator.DoOperation(delegate (TreeListNode aNode)
			{
				TreeListItemData data = aNode.Tag as TreeListItemData;
				if (data != null)
				{
					data.Node.Expanded = data.AutoExpand;
				}
			});

			this._TreeList.MoveFirst();
		}

		/// <summary>
		/// Aktualizace node v dané stromu. Vhdoné pro použití po editaci a změně hodnot namedParams.
		/// </summary>
		public void RefreshTreeNodes()
		{
			// BeginUpdate/EndUpdate stop the control from repainting once per node; finally makes
			// sure EndUpdate runs even when a node refresh throws.
			this._TreeList.BeginUpdate();
			try
			{
				this._TreeList.NodesIterator.DoOperation(this.RefreshTreeNode);
			}
			finally
			{
				this._TreeList.EndUpdate();
			}
		}

		/// <summary>
		/// Metoda obnovy stromu (node).
		/// Použito z Iteratoru.
		/// </summary>
		/// <param name="aNode">Aktuálního node.</param>
		private void RefreshTreeNode(TreeListNode aNode)
		{
			TreeListItemData treeData = aNode.Tag as TreeListItemData;
			if (treeData != null)
			{
				treeData.SetTreeNodeData();
			}
		}

		/// <summary>
		/// Provede přidání node na základě pozice data v rámci identifikátoru modulu - routy, přeloženého modulu.
		/// </summary>
		private TreeListItemDataModule AddModuleNode(EwRoutingDataModuleInfo aModuleInfo)
		{
			if (aModuleInfo == null) return null;

			TreeListItemDataModule result;

			var schema = this._Schema.FindModuleInfo(aModuleInfo.ModuleIdentifier);
			result = new TreeListItemDataModule(this, aModuleInfo, schema);
			result.CreateTreeNode();
			// A later module with the same identifier, compared without case, replaces the earlier
			// entry.
			this._ModuleNodes[aModuleInfo.ModuleIdentifier] = result;
			return result;
		}

		/// <summary> Returns a type of the tree data item data. </summary>
		/// <value> A type of the tree data item data. </value>
		public TreeListItemDataType SelectedTreeItemDataType
		{
			get
			{
				TreeListItemData itemData = this.SelectedTreeItemData;
				if (itemData != null) return itemData.ItemDataType;
				return TreeListItemDataType.None; ;
			}
		}

		/// <summary>
		/// Aktuální objekt v node stromu - dotazuje se na FocusedNode.
		/// </summary>
		public TreeListItemData SelectedTreeItemData
		{
			get
			{
				TreeListNode node = this._TreeList.FocusedNode;
				if (node != null)
				{
					return node.Tag as TreeListItemData;
				}

				return null;
			}
		}

		/// <summary>
		/// Kvůli tisku a zpracování je nutné konvertovat data do strukturovaného formátu.
		/// Aby se nemusely zadávat sloupce ručně - funkce vrací strukturu DataTable.
		/// </summary>
		/// <returns>DataTable pro zpracování výpisů.</returns>
		public DataTable CreateDataTableOfRoutes()
		{
			return new DataTable()
			{
				Columns =
				{
					{ "ModuleIdentifier", typeof(string) },
					{ "ModuleName", typeof(string) },
					{ "ContextGroupIdentifier", typeof(string) },
					{ "ContextGroupDescription", typeof(string) },
					{ "RouteIdentifier", typeof(string) },
					{ "RouteName", typeof(string) },
					{ "IsSubroute", typeof(bool) },
					{ "UrlTemplate", typeof(string) },
					{ "EwTemplate", typeof(string) },
					{ "EwTemplateText", typeof(string) },
					{ "EwTemplateTextInherited", typeof(string) },
					{ "ItemTemplateName", typeof(string) },
					{ "ItemTemplateNameText", typeof(string) },
					{ "ItemTemplateNameTextInherited", typeof(string) },
					{ "Lang", typeof(string) },
					{ "LangName", typeof(string) },
					{ "TreeDataItem", typeof(object) },
					{ "Priority", typeof(int) },
					{ "SubPriority", typeof(int) },
					{ "IsCustomRoute", typeof(bool) },
					{ "IsUsed", typeof(bool) }
				}
			};
		}

		/// <summary>
		/// Aktualizace jednoho řádku data tabulky ze zadané položky.
		/// Použito pro destiguinh type funkcí.
		/// </summary>
		/// <param name="aTreeData"></param>
		/// <param name="aDr"></param>
		public void UpdateDataTableRow(TreeListItemData aTreeData, System.Data.DataRow aDr)
		{
			if (aTreeData != null)
			{
				bool isSubroute = false;
				TreeListItemDataRoute treeDataRoute = null;
				switch (aTreeData.ItemDataType)
				{
					case TreeListItemDataType.Route:
						treeDataRoute = (TreeListItemDataRoute)aTreeData;
						break;

					case TreeListItemDataType.SubRoute:
						treeDataRoute = ((TreeListItemDataSubRoute)aTreeData).TreeDataRoute;
						isSubroute = true;
						break;
				}

				if (treeDataRoute != null)
				{
					aDr["IsUsed"] = treeDataRoute.DataInfo.IsUsed;
					aDr["IsCustomRoute"] = false;
					aDr["ModuleIdentifier"] = treeDataRoute.DataInfo.ModuleIdentifier;
					aDr["ModuleName"] = treeDataRoute.DataInfo.ModuleName;
					aDr["ContextGroupIdentifier"] = treeDataRoute.DataInfo.ContextGroupInfo.ContextGroupIdentifier;
					aDr["ContextGroupDescription"] = treeDataRoute.DataInfo.ContextGroupInfo.ContextDescription;
					aDr["RouteIdentifier"] = treeDataRoute.DataInfo.RouteIdentifier;
					// A subroute row has its parent route's name with an arrow prefix; identifier,
					// module, group and language all come from the parent route.
					aDr["RouteName"] = (isSubroute ? " -> " : "") + treeDataRoute.DataInfo.RouteName;
					aDr["Lang"] = treeDataRoute.DataInfo.Lang; ;
					aDr["LangName"] = treeDataRoute.DataInfo.LangName;
					aDr["IsSubroute"] = isSubroute;
					aDr["TreeDataItem"] = aTreeData;

					aDr["SubPriority"] = treeDataRoute.SubPriority;

					// The template columns are read from the item itself, so a subroute row shows
					// the subroute's own parameters, which fall back to nothing above it.
					aDr["ItemTemplateNameTextInherited"] = aTreeData.GetParamInheritedTextItemTemplateName();
					aDr["EwTemplateTextInherited"] = aTreeData.GetParamInheritedTextEwTemplate();

					aDr["ItemTemplateNameText"] = aTreeData.GetParamTextItemTemplateName();
					aDr["EwTemplateText"] = aTreeData.GetParamTextEwTemplate();

					aDr["ItemTemplateName"] = aTreeData.GetParamValue("ItemTemplateName");
					aDr["EwTemplate"] = aTreeData.GetParamValue("EwTemplate");

					if (!isSubroute)
					{
						aDr["UrlTemplate"] = treeDataRoute.DataInfo.UrlTemplate;
						aDr["Priority"] = treeDataRoute.DataInfo.Priority;
					}
					else
					{
						// A subroute's own URL template and priority override the parent route's
						// values copied above.
						var indProjekt = ((TreeListItemDataSubRoute)aTreeData);
						aDr["UrlTemplate"] = indProjekt.DataInfo.UrlTemplate;
						aDr["Priority"] = indProjekt.DataInfo.Priority;
					}
				}
			}
		}

		/// <summary>
		/// Funkce převede stromovou strukturu na datovou tabulku.
		/// </summary>
		/// <param name="aShowUnusedRoutes">Je-li true pak se zahrnou do výstupu všechny.
		/// Je-li false tak se vynechají nenavazující položky.</param>
		public DataTable BuildDataTableOfRoutes(bool aShowUnusedRoutes)
		{
			return this.BuildDataTableOfRoutesInternal(aShowUnusedRoutes, true);
		}

		/// <summary>
		/// Tato procedura představuje vnitřní proceduru procházející celý strom.
		/// </summary>
		/// <returns>Výstupní DataTable</returns>
		internal DataTable BuildDataTableOfRoutesInternal(bool aShowUnusedRoutes, bool aLoadCustomRoutes)
		{
			var table = this.CreateDataTableOfRoutes();

			// Procházím celý strom pomocí rekurse iterátoru
			this._TreeList.NodesIterator.DoOperation(delegate (TreeListNode aNode)
			{
				TreeListItemData itemData = aNode.Tag as TreeListItemData;
				if (itemData != null)
				{
					if (itemData.ItemDataType == TreeListItemDataType.Route
						|| itemData.ItemDataType == TreeListItemDataType.SubRoute)
					{
						TreeListItemDataRoute routeData = itemData as TreeListItemDataRoute;
						if (routeData == null && itemData is TreeListItemDataSubRoute)
						{
							routeData = ((TreeListItemDataSubRoute)itemData).TreeDataRoute;
						}

						EwRoutingDataRouteInfo routeInfo = null;
						if (routeData != null)
						{
							routeInfo = routeData.DataInfo;
						}

						if (routeInfo != null)
						{
							// The filter uses the route's data IsUsed flag; a subroute is filtered
							// by its parent route's flag.
							if (aShowUnusedRoutes || routeInfo.IsUsed)
							{
								var dr = table.NewRow();
								this.UpdateDataTableRow(itemData, dr);
								table.Rows.Add(dr);
							}
						}
					}
				}
			});

			// přidám načtené custom routy
			if (aLoadCustomRoutes)
			{
				// Fixed routes come after all tree rows, so they form the tail of the table.
				this.LoadCustomRoutesIntoDataTable(table);
			}

			return table;
		}

		/// <summary> Load custom routes into data table. </summary>
		/// <param name="aTable"> The table. </param>
		private void LoadCustomRoutesIntoDataTable(DataTable aTable)
		{
			// Loads fixed routes from the server through the ew_routing:custom_routes_get_xml call
			// each time a table is built; a failed call or malformed XML throws out of the build.
			var resultXml = XDocument.Parse(Convert.ToString(ModuleIndex.GetQxModule().ExecuteParams("ew_routing:custom_routes_get_xml").Params["xml"]));
			var items = resultXml.Elements("CustomRoutes").Elements("CustomRoute");

			foreach (var item in items)
			{
				var dr = aTable.NewRow();

				dr["IsCustomRoute"] = true;
				dr["IsUsed"] = true;
				dr["ModuleIdentifier"] = string.Empty;
				// Fixed routes have no module, so this label takes the place of a module name when
				// the table is grouped for printing.
				dr["ModuleName"] = "Fixní routy";
				dr["ContextGroupIdentifier"] = string.Empty;
				dr["ContextGroupDescription"] = string.Empty;
				// A fixed route has no identifier of its own, so its name fills both the
				// identifier and the name column.
				dr["RouteIdentifier"] = item.GetAttribute("RouteName", false);
				dr["RouteName"] = item.GetAttribute("RouteName", false);
				var lang = item.GetAttribute("Lang", false);
				dr["Lang"] = lang;
				dr["LangName"] = SharedDataSelectLanguage.GetLangName(lang); ;
				dr["IsSubroute"] = false;
				// With no tree item behind it, a fixed-route row cannot be traced back to a node.
				dr["TreeDataItem"] = null;
				dr["Priority"] = item.GetAttributeInt32("Priority");
				dr["SubPriority"] = item.GetAttributeInt32("SubPriority");

				dr["UrlTemplate"] = item.GetAttribute("Url", false);

				aTable.Rows.Add(dr);
			}
		}

		/// <summary>
		/// Metoda zajišťuje obnovení stromu dat a jeho uzlů.
		/// </summary>
		public void RefreshAllNodesAfterEdit()
		{
			// Procházím celý strom pomocí rekurse iterátoru
			this._TreeList.NodesIterator.DoOperation(delegate (TreeListNode node)
			{
				// Same walk as RefreshTreeNodes but with no BeginUpdate, so the control can
				// repaint after each node.
				TreeListItemData itemData = node.Tag as TreeListItemData;
				if (itemData != null)
				{
					itemData.SetTreeNodeData();
				}
			});
		}
	}
}
