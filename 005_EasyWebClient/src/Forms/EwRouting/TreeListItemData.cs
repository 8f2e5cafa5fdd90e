namespace EasyWeb.Client.Forms.EwRouting
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraTreeList.Nodes.Operations;

	using Zenrilin;
	using EasyWeb.Interfaces;

	/// <summary>
	/// Základní třída pro jednotlivé položky stromu.
	/// </summary>
	abstract class TreeListItemData
	{
		/// <summary> Returns the tree list routing object. </summary>
		/// <value> The tree list routing helper. </value>
		public TreeListRoutingHelper TreeListRoutingHelper { get { return _TreeListRoutingHelper; } }
		/// <summary>
		/// Set once in the constructor; every item in one tree shares the same helper and through
		/// it the same TreeList and schema.
		/// </summary>
		private TreeListRoutingHelper _TreeListRoutingHelper;

		/// <summary> Gets the node. </summary>
		/// <value> The node. </value>
		public TreeListNode Node { get; protected set; }

		/// <summary> typ položky. </summary>
		public abstract TreeListItemDataType ItemDataType { get; }

		/// <summary> Obsahuje routa používanou? Podrouty vracejí pokaždé true. </summary>
		public virtual bool IsUsed { get { return true; } }

		/// <summary>
		/// Konstruktor položky stromu.
		/// </summary>
		/// <param name="aTreeListRoutingHelper">Pomocník stromu routování.</param>
		public TreeListItemData(TreeListRoutingHelper aTreeListRoutingHelper)
		{
			_TreeListRoutingHelper = aTreeListRoutingHelper;
			// Structural levels open on load; route and subroute constructors turn this off so the
			// tree opens down to the routes but not below.
			AutoExpand = true;
		}

		/// <summary> Nastavení v položce stromu. </summary>
		public virtual void SetTreeNodeData()
		{
			// Node is null until CreateTreeNode has run, so the inherited columns are skipped for
			// an item not yet in the tree.
			if (Node != null)
			{
				Node.SetValue("EwTemplateTextInherited", GetParamInheritedTextEwTemplate());
				Node.SetValue("ItemTemplatNameTextInherited", GetParamInheritedTextItemTemplateName());
			}
		}

		/// <summary> Indicates whether this instance can be edited. </summary>
		/// <value> true if this object can edit, false if not. </value>
		public virtual bool CanEdit { get { return false; } }

		/// <summary> Indicates whether this instance can be deleted. </summary>
		/// <value> true if this object can delete, false if not. </value>
		public virtual bool CanDelete { get { return false; } }

		/// <summary>
		/// Příznak, že se má node otevřít při načítání do stromu.
		/// </summary>
		public bool AutoExpand { get; protected set; }

		/// <summary>
		/// Params položky.
		/// </summary>
		public virtual NamedParams Params { get { return null; } }

		/// <summary>
		/// Params rodiče.
		/// </summary>
		protected virtual TreeListItemData ParamInheritedParentItem => null;

		/// <summary>
		/// Metoda zajišťuje vracení hodnoty hledaného parametru jak v aktuální položce tak i v jejích předcích.
		/// Výsledkem je buď jehodnota nebo pokud není aktuálně nastavena - text, že byla zdědena.
		/// </summary>
		/// <param name="aParamName">Jméno parametru, ke kterému se mají najít zděděné hodnoty.</param>
		/// <returns>Hodnota, která byla nalezena v parametru nebo u některého z jeho předků.</returns>
		private string GetParamInheritedValue(string aParamName)
		{
			// Only an empty own value falls back to the parent; a non-empty value here stops the
			// walk up the tree, so the inherited text is never shown for an item that sets its
			// own.
			var result = GetParamText(aParamName);
			if (string.IsNullOrEmpty(result))
			{
				var parent = ParamInheritedParentItem;
				if (parent != null)
				{
					result = parent.GetParamInheritedValue(aParamName);
					if (!string.IsNullOrEmpty(result))
					{
						// Each level of inheritance adds one leading ">", so the marker counts the
						// levels climbed: a value set on the module and read on a route via its
						// context group comes back as ">> value", a single level as "> value".
						if (result.StartsWith(">"))
						{
							result = ">" + result;
						}
						else
						{
							// The space is added only on the first level; deeper levels prepend a
							// bare ">" so the markers stay together ahead of a single space.
							result = "> " + result;
						}
					}
				}
			}

			// Empty when neither this item nor any ancestor reached through
			// ParamInheritedParentItem sets the parameter.
			return result;
		}

		/// <summary> 
		/// Metoda zajišťuje vracení hodnoty EwTemplate jak v aktuální položce tak i v jejích předcích.
		/// Výsledkem je buď jehodnota nebo pokud není aktuálně nastavena - text, že byla zdědena.
		/// </summary>
		/// <returns>Hodnota, která byla nalezena v EwTemplate nebo u některého z jeho předků.</returns>
		internal virtual string GetParamInheritedTextEwTemplate()
		{
			return GetParamInheritedValue("EwTemplate");
		}

		/// <summary> 
		/// Metoda zajišťuje vracení hodnoty ItemTemplateName jak v aktuální položce tak i v jejích předcích.
		/// Výsledkem je buď jehodnota nebo pokud není aktuálně nastavena - text, že byla zdědena.
		/// </summary>
		/// <returns>Hodnota, která byla nalezena v ItemTemplateName nebo u některého z jeho předků.</returns>
		internal virtual string GetParamInheritedTextItemTemplateName()
		{
			return GetParamInheritedValue("ItemTemplateName");
		}

		/// <summary>
		/// Podle jména parametru vrací jeho hodnotu - vhodné pro parametry obsahující textové hodnoty
		/// </summary>
		private string GetParamText(string aParamName)
		{
			string result = string.Empty;
			if (Params != null)
			{
				result = Params.GetStringOrDefault(aParamName, string.Empty);
				// Only EwTemplate is dereferenced; any other parameter is returned exactly as
				// stored.
				if (StringComparer.OrdinalIgnoreCase.Compare(aParamName, "EwTemplate") == 0)
				{
					// Ošetřuje sitauci, kdy podřiženému nastavujeme šablonu - UM takové rozumí - dereferencuje na text.
					if (result.StartsWith("ewi"))
					{
						// A value starting with "ewi" is read as an object identifier and replaced
						// by the template name, so the tree and the printed table show the name
						// instead of the identifier.
						var ret = new EwObjectIdentifier(result);
						result = SharedDataSelectItemOfType.InstanceEwTemplate.GetNameOfItem(ret.ObjectIdAsGuid);
					}
				}
			}

			return result;
		}

		/// <summary> Alternate method of converting paramName to a string. </summary>
		/// <returns> The parameter text ew template. </returns>
		internal virtual string GetParamTextEwTemplate()
		{
			return GetParamText("EwTemplate");
		}

		/// <summary> Returns text of conversion paramName from the template to a string. </summary>
		/// <returns> The parameter text item of template name. </returns>
		internal virtual string GetParamTextItemTemplateName()
		{
			return GetParamText("ItemTemplateName");
		}

		/// <summary> Returns value of conversion paramName from the template to a string. </summary>
		/// <param name="aParamName"> Name of the parameter. </param>
		/// <returns> The parameter value. </returns>
		public string GetParamValue(string aParamName)
		{
			string result = string.Empty;
			if (Params != null)
			{
				result = Params.GetStringOrDefault(aParamName, string.Empty);
			}

			return result;
		}
	}

	/// <summary>
	/// Top level of the tree. Either side may be missing: a module found only in the schema gets a
	/// default data object, and a module found only in the data has no schema and cannot be edited.
	/// </summary>
	class TreeListItemDataModule : TreeListItemData
	{
		/// <summary> Returns the schema of module. </summary>
		/// <value> Information describing the schema. </value>
		public EwRoutingSchemaModuleInfo SchemaInfo { get; protected set; }

		/// <summary> Returns the data of module. </summary>
		/// <value> Information describing the data. </value>
		public EwRoutingDataModuleInfo DataInfo { get; protected set; }

		/// <summary> Returns the module identifier. </summary>
		/// <value> Identifier for the module. </value>
		public string ModuleIdentifier
		{
			get
			{
				// Data wins over schema here; the display name in SetTreeNodeData prefers the
				// schema's ModuleName instead.
				if (DataInfo != null) return this.DataInfo.ModuleIdentifier;
				if (SchemaInfo != null) return this.SchemaInfo.ModuleIdentifier;
				// Reached only when both data and schema are null.
				throw new System.Exception(EasyWeb.Client.Properties.Resources.Exception_TreeListItemDataModule_ModuleIdentifier);
			}
		}

		/// <summary> Příznak, že modul je zahrnut do průběhu aplikace - definuje se na základě obsahu.
		/// Vhodné pro ošetření chybových stavů při editaci. </summary>
		public override bool IsUsed { get { return (this.DataInfo != null) && this.DataInfo.IsUsed; } }

		/// <summary>
		/// Konstruktor a určení zdrojů i struktury. (kvůli vypsání položek, které nemají ve struktuře zastoupení)
		/// </summary>
		public TreeListItemDataModule(TreeListRoutingHelper aTreeListRoutingHelper, EwRoutingDataModuleInfo aDataInfo, EwRoutingSchemaModuleInfo aSchemaInfo)
			: base(aTreeListRoutingHelper)
		{
			this.SchemaInfo = aSchemaInfo;
			this.DataInfo = aDataInfo;
		}

		/// <summary>
		/// Připojení node v rámci stromu.
		/// </summary>
		public void CreateTreeNode()
		{
			// A null parent appends the node at the root of the tree.
			this.Node = this.TreeListRoutingHelper.TreeList.AppendNode(this, null);
			this.Node.Tag = this;
			this.SetTreeNodeData();
		}

		/// <summary> Nastavení v položce stromu. </summary>
		public override void SetTreeNodeData()
		{
			base.SetTreeNodeData();

			string name = this.ModuleIdentifier;
			// The schema name is used when available; otherwise the identifier stands in as the
			// name.
			if (this.SchemaInfo != null) name = this.SchemaInfo.ModuleName;
			this.Node.SetValue("Name", name);
			this.Node.StateImageIndex = 0;
		}

		/// <summary> Indicates whether this instance can be edited. </summary>
		/// <value> true if this object can edit, false if not. </value>
		public override bool CanEdit
		{ get { return this.SchemaInfo != null; } }

		/// <summary>
		/// Params položky.
		/// </summary>
		public override NamedParams Params { get { return this.DataInfo.Params; } }

		/// <summary> typ položky. </summary>
		public override TreeListItemDataType ItemDataType { get { return TreeListItemDataType.Module; } }

		/// <summary>
		/// Může se do struky modulu přidávat nanperklad kontext
		/// </summary>
		public bool CanAddContextGroup { get { return (this.SchemaInfo != null) && (this.SchemaInfo.HasContextGroupsVariable); } }

		/// <summary> Metoda přidává data do struktury jako logické podřízení. </summary>
		/// <param name="aShowUnusedRoutes"> If false, vynechá nenavazující konstrukce. </param>
		public void LoadSubNodes(bool aShowUnusedRoutes)
		{
			// Funguje to pro ty položky ve schématu, které se mají promítnout do dat
			foreach (var contextGroupData in this.DataInfo.ContextGroupsEnum)
			{
				// Context groups are added without checking aShowUnusedRoutes; the flag is applied
				// per route one level down.
				this.AddContextGroupNode(contextGroupData).LoadSubNodes(aShowUnusedRoutes);
			}
		}

		/// <summary>
		/// Pro daný kontext vrací node kontextu do stromu.
		/// </summary>
		private TreeListItemDataContextGroup AddContextGroupNode(EwRoutingDataContextGroupInfo aContextGroupData)
		{
			// The schema may have no entry for this group; the item is still created with a null
			// schema and then cannot be edited or deleted.
			var schema = this.TreeListRoutingHelper.Schema.FindContextGroupInfo(this.DataInfo.ModuleIdentifier, aContextGroupData.ContextGroupIdentifier);
			var result = new TreeListItemDataContextGroup(this, aContextGroupData, schema);
			result.CreateTreeNode();
			return result;
		}

		/// <summary>
		/// Metoda odstranění kontextExample v modulu, použito před úplným vyjmutím po editaci.
		/// </summary>
		internal void RemoveContextGroup(TreeListItemDataContextGroup aTreeListItemDataContextGroup)
		{
			// The data object is updated before the node is removed, so the data no longer lists
			// the group once it leaves the tree.
			this.DataInfo.RemoveContextGroup(aTreeListItemDataContextGroup.DataInfo);
			this.Node.Nodes.Remove(aTreeListItemDataContextGroup.Node);
		}

		public void Delete()
		{
			// Removes from the data by identifier and then drops the root node; the node is taken
			// from the TreeList root collection because modules have no parent node.
			this.DataInfo.RoutingData.RemoveModule(this.ModuleIdentifier);
			this.Node.TreeList.Nodes.Remove(this.Node);
		}
	}

	/// <summary>
	/// Second level of the tree. Its child nodes are always language items, which
	/// ForceContextGroupLang and RemoveContextGroupLang rely on when they cast each child's Tag.
	/// </summary>
	class TreeListItemDataContextGroup : TreeListItemData
	{
		/// <summary> Returns the module data of routing. </summary>
		/// <value> Information describing the tree data module. </value>
		public TreeListItemDataModule TreeDataModule { get; protected set; }

		/// <summary> Returns the schema of context group. </summary>
		/// <value> Information describing the schema. </value>
		public EwRoutingSchemaContextGroupInfo SchemaInfo { get; protected set; }

		/// <summary> Returns the data of context group. </summary>
		/// <value> Information describing the data. </value>
		public EwRoutingDataContextGroupInfo DataInfo { get; protected set; }

		/// <summary> Příznak, že context je zahrnut do průběhu aplikace - definuje se na základě obsahu.
		/// Vhodné pro ošetření chybových stavů při editaci. </summary>
		public override bool IsUsed { get { return (this.TreeDataModule == null) || this.TreeDataModule.IsUsed; } }

		/// <summary>
		/// Params rodiče.
		/// </summary>
		protected override TreeListItemData ParamInheritedParentItem { get { return TreeDataModule; } }

		/// <summary>
		/// Konstruktor a určení zdrojů i struktury. (kvůli vypsání položek, které nemají ve struktuře zastoupení)
		/// </summary>
		public TreeListItemDataContextGroup(TreeListItemDataModule aTreeDataModule, EwRoutingDataContextGroupInfo aDataInfo, EwRoutingSchemaContextGroupInfo aSchemaInfo)
			: base(aTreeDataModule.TreeListRoutingHelper)
		{
			this.TreeDataModule = aTreeDataModule;
			this.SchemaInfo = aSchemaInfo;
			this.DataInfo = aDataInfo;
		}

		/// <summary>
		/// Připojení node v rámci stromu.
		/// </summary>
		public void CreateTreeNode()
		{
			this.Node = this.TreeListRoutingHelper.TreeList.AppendNode(this, this.TreeDataModule.Node);
			this.Node.Tag = this;
			this.SetTreeNodeData();
		}

		/// <summary> Nastavení v položce stromu. </summary>
		public override void SetTreeNodeData()
		{
			base.SetTreeNodeData();

			this.Node.SetValue("Name", this.DataInfo.ContextDescription);
			this.Node.StateImageIndex = 1;
		}

		/// <summary> Indicates whether this instance can be edited. </summary>
		/// <value> true if this object can edit, false if not. </value>
		public override bool CanEdit
		{ get { return this.SchemaInfo != null; } }

		/// <summary> Indicates whether this instance can be deleted. </summary>
		/// <value> true if this object can delete, false if not. </value>
		public override bool CanDelete
		{ get { return (this.SchemaInfo != null) && this.SchemaInfo.IsVariable; } }

		/// <summary>
		/// Params položky.
		/// </summary>
		public override NamedParams Params { get { return this.DataInfo.Params; } }

		/// <summary>
		/// Najde v uzlu objekt typu SourceCulture, který reprezentuje jaykové překlady. Neexistuje-li, pak založí a vrací.
		/// </summary>
		private TreeListItemDataContextGroupLang ForceContextGroupLang(string aLang)
		{
			foreach (var el in this.Node.Nodes)
			{
				// The cast expects every child of a context group node to be a language item; any
				// other Tag type here throws.
				var treeItem = (TreeListItemDataContextGroupLang)((TreeListNode)el).Tag;
				// Languages match without regard to case, so "CS" and "cs" share one node.
				if (StringComparer.OrdinalIgnoreCase.Compare(treeItem.Lang, aLang) == 0)
				{
					return treeItem;
				}
			}

			// jazyk nenalezen musíme přidat do struktury v mezi data.
			var result = new TreeListItemDataContextGroupLang(this) { Lang = aLang };
			// A language node is created on first use, so a group never shows an empty language
			// node coming from the data.
			result.CreateTreeNode(this.TreeListRoutingHelper.TreeList, this);

			return result;
		}

		/// <summary>
		/// typ položky.
		/// </summary>
		public override TreeListItemDataType ItemDataType { get { return TreeListItemDataType.ContextGroup; } }

		/// <summary>
		/// Složitá metoda přidávající data do struktury jako logické podřízení.
		/// </summary>
		/// <param name="aShowUnusedRoutes">Pokud je nastaveno na false, dojde k vynechání nenavazujících konstrukcí.</param>
		public void LoadSubNodes(bool aShowUnusedRoutes)
		{
			// Funguje to pro ty položky ve schématu, které se mají promítnout do dat
			foreach (var routeData in this.DataInfo.RoutesEnum)
			{
				// Vynechat nevyužité položky
				if (aShowUnusedRoutes || routeData.IsUsed)
				{
					// Routes of one group are sorted under language nodes by their Lang, in the
					// order the data enumerates them.
					this.ForceContextGroupLang(routeData.Lang).AddRouteNode(routeData).LoadSubNodes();
				}
			}
		}

		/// <summary>
		/// Metoda odstranění kontextExample v lang, použito před úplným vyjmutím po editaci.
		/// </summary>
		internal void RemoveContextGroupLang(TreeListItemDataContextGroupLang aTreeListItemDataContextGroupLang)
		{
			// The language is normalised before matching, and the same normalised value is handed
			// to the data removal below.
			var lang = EwUtils.LangCorrection(aTreeListItemDataContextGroupLang.Lang);
			TreeListNode node = null;
			foreach (TreeListNode n in this.Node.Nodes)
			{
				var item = (TreeListItemDataContextGroupLang)n.Tag;
				if (StringComparer.OrdinalIgnoreCase.Compare(item.Lang, lang) == 0)
				{
					// The loop keeps running after a match, so with duplicate matches the last one
					// is removed.
					node = n;
				}
			}

			// Pokud návaznosti nenajde tak může dojít k neplatnsoti dat a pádu
			// 		protože už může být odstraněno v aRefresh, nebo jde o pokus o odstranění neplatné contextGroup, které už bylo v celku vyjmuto.
			if (node != null)
				this.Node.Nodes.Remove(node);
			// Runs even when no node was found, so the data is cleaned up whether or not the tree
			// still shows the language.
			this.DataInfo.RemoveContextGroupLang(lang);
		}

		/// <summary>
		/// Provede akci odstranění daťového objektu (pouze pokud to schéma umožňuje).
		/// </summary>
		public void Delete()
		{
			this.TreeDataModule.RemoveContextGroup(this);
		}

		/// <summary>
		/// Jestliže v objektu contextGroup nejsou do objektu routesInfo nic navěšeno pak se provede metoda delete.
		/// </summary>
		public void DeleteIfEmpty()
		{
			// Called after a language is removed so that a group left with no routes is removed as
			// well.
			if (this.DataInfo.RoutesEnum.Count() == 0)
			{
				this.Delete();
			}
		}
	}

	/// <summary>
	/// Third level of the tree, with no data object of its own: it groups the routes of one context
	/// group that share a language. It holds no Params, so it adds no inherited values.
	/// </summary>
	class TreeListItemDataContextGroupLang : TreeListItemData
	{
		/// <summary> Returns the context group data. </summary>
		/// <value> Information describing the tree data context group. </value>
		public TreeListItemDataContextGroup TreeDataContextGroup { get; protected set; }

		/// <summary> Jazyk položky. </summary>
		public string Lang { get; set; }

		/// <summary> Příznak, že context je zahrnut do průběhu aplikace - definuje se na základě obsahu.
		/// Vhodné pro ošetření chybových stavů při editaci. </summary>
		public override bool IsUsed { get { return (this.TreeDataContextGroup == null) || (this.TreeDataContextGroup.TreeDataModule == null) || this.TreeDataContextGroup.TreeDataModule.IsUsed; } }

		/// <summary>
		/// Konstruktor a určení zdrojů i struktury. (kvůli vypsání položek, které nemají ve struktuře zastoupení)
		/// </summary>
		public TreeListItemDataContextGroupLang(TreeListItemDataContextGroup aTreeDataContextGroup)
			: base(aTreeDataContextGroup.TreeListRoutingHelper)
		{
		}

		/// <summary>
		/// Zajišťuje vytvoření node v rámci stromu.
		/// </summary>
		public void CreateTreeNode(TreeList aTreeRouting, TreeListItemDataContextGroup aContextGroupData)
		{
			// The parent is set here rather than in the constructor, so TreeDataContextGroup stays
			// null until the node is created.
			this.TreeDataContextGroup = aContextGroupData;
			this.Node = aTreeRouting.AppendNode(this, this.TreeDataContextGroup.Node);
			this.Node.Tag = this;
			this.SetTreeNodeData();
		}

		/// <summary> Nastavení v položce stromu. </summary>
		public override void SetTreeNodeData()
		{
			base.SetTreeNodeData();

			this.Node.SetValue("Name", this.Lang + " - " + SharedDataSelectLanguage.GetLangName(this.Lang));
			this.Node.StateImageIndex = 3;
		}

		/// <summary> Indicates whether this instance can be edited. </summary>
		/// <value> true if this object can edit, false if not. </value>
		public override bool CanEdit
		{ get { return false; } }

		/// <summary> Indicates whether this instance can be deleted. </summary>
		/// <value> true if this object can delete, false if not. </value>
		public override bool CanDelete
		{
			get
			{
				// Deleting a language requires a variable group whose schema also allows the
				// language context to vary.
				return (this.TreeDataContextGroup != null) && (this.TreeDataContextGroup.SchemaInfo != null) &&
					this.TreeDataContextGroup.SchemaInfo.IsVariable && this.TreeDataContextGroup.SchemaInfo.LangContextVariable;
			}
		}

		/// <summary> Přidá do objektu dat lozále specifickou cestu. </summary>
		/// <param name="aRouteInfo"> Information describing the route. </param>
		/// <returns> A TreeListItemDataRoute. </returns>
		public TreeListItemDataRoute AddRouteNode(EwRoutingDataRouteInfo aRouteInfo)
		{
			var schemaInfo = this.TreeListRoutingHelper.Schema.FindRouteInfo(aRouteInfo.ModuleIdentifier, aRouteInfo.RouteIdentifier);
			var result = new TreeListItemDataRoute(this, aRouteInfo, schemaInfo);
			result.CreateTreeNode();
			return result;
		}

		/// <summary>
		/// typ položky.
		/// </summary>
		public override TreeListItemDataType ItemDataType { get { return TreeListItemDataType.ContextGroupLang; } }

		/// <summary>
		/// Provede akci odstranění daťového objektu (pouze pokud to schéma umožňuje).
		/// </summary>
		public void Delete()
		{
			// Removing the last language may leave the group empty, and DeleteIfEmpty then removes
			// the group from its module as well.
			this.TreeDataContextGroup.RemoveContextGroupLang(this);
			this.TreeDataContextGroup.DeleteIfEmpty();
		}
	}

	/// <summary>
	/// Definice jedné routy.
	/// </summary>
	class TreeListItemDataRoute : TreeListItemData
	{
		/// <summary> Returns the context group. </summary>
		/// <value> The identifier of the tree data context group. </value>
		public TreeListItemDataContextGroupLang TreeDataContextGroupLang { get; set; }

		/// <summary> Returns the schema of rootingu. </summary>
		/// <value> Information describing the schema. </value>
		public EwRoutingSchemaRouteInfo SchemaInfo { get; protected set; }

		/// <summary> Returns the data of rootingu. </summary>
		/// <value> Information describing the data. </value>
		public EwRoutingDataRouteInfo DataInfo { get; protected set; }

		/// <summary> Returns the route identifier from the schema. </summary>
		/// <value> Identifier for the route. </value>
		public string ModuleIdentifier { get { return this.SchemaInfo.RouteIdentifier; } }

		/// <summary> Příznak, že routa je zahrnut do zpracování - definuje se na základě obsahu.
		/// Vhodné pro ošetření chybových stavů při editaci. </summary>
		public override bool IsUsed { get { return this.DataInfo.IsUsed; } }

		/// <summary>
		/// Params rodiče.
		/// </summary>
		protected override TreeListItemData ParamInheritedParentItem
		{
			get
			{
				if ((TreeDataContextGroupLang != null) && (TreeDataContextGroupLang.TreeDataContextGroup != null))
				{
					// The language level is skipped: a route inherits straight from its context
					// group, since the language item has no parameters.
					return TreeDataContextGroupLang.TreeDataContextGroup;
				}

				return null;
			}
		}

		/// <summary> Konstruktor a určení zdrojů i struktury. (kvůli vypsání položek, které nemají ve struktuře zastoupení). </summary>
		/// <param name="aTreeDataContextGroupLang"> The identifier of the tree data context group. </param>
		/// <param name="aDataInfo"> The data. </param>
		/// <param name="aSchemaInfo"> The schema. </param>
		public TreeListItemDataRoute(
				TreeListItemDataContextGroupLang aTreeDataContextGroupLang,
				EwRoutingDataRouteInfo aDataInfo,
				EwRoutingSchemaRouteInfo aSchemaInfo
			)
			: base(aTreeDataContextGroupLang.TreeListRoutingHelper)
		{
			this.TreeDataContextGroupLang = aTreeDataContextGroupLang;
			this.DataInfo = aDataInfo;
			this.SchemaInfo = aSchemaInfo;
			// Route nodes start collapsed so that their subroutes stay hidden after loading.
			this.AutoExpand = false;
		}

		/// <summary> Připojení node v rámci stromu. </summary>
		public void CreateTreeNode()
		{
			this.Node = this.TreeListRoutingHelper.TreeList.AppendNode(this, this.TreeDataContextGroupLang.Node);
			this.Node.Tag = this;
			this.SetTreeNodeData();
		}

		/// <summary> Nastavení v položce stromu. </summary>
		public override void SetTreeNodeData()
		{
			base.SetTreeNodeData();

			this.Node.SetValue("Name", this.DataInfo.RouteName);
			this.Node.SetValue("UrlTemplate", this.DataInfo.UrlTemplate);
			this.Node.SetValue("Priority", this.DataInfo.Priority);
			this.Node.StateImageIndex = 2;
		}

		/// <summary> Indicates whether this instance can be edited. </summary>
		/// <value> true if this object can edit, false if not. </value>
		public override bool CanEdit
		{ get { return this.SchemaInfo != null; } }

		/// <summary>
		/// typ položky.
		/// </summary>
		public override TreeListItemDataType ItemDataType { get { return TreeListItemDataType.Route; } }

		/// <summary>
		/// Params položky.
		/// </summary>
		public override NamedParams Params { get { return this.DataInfo.Params; } }

		/// <summary>
		/// Vrací prioritu u route v příslušném modulu. V rámci nastavení v modulu jiná routa nabývá stejnou hodnotu.
		/// To napomáhá lepší adresaci v modulu na úrovni editace. 
		/// </summary>
		public int SubPriority
		{
			get
			{
				int result = 0;
				if (this.SchemaInfo != null)
				{
					// Routes without a schema get a SubPriority of 0.
					result = this.SchemaInfo.SubPriority;
				}

				return result;
			}
		}

		/// <summary>
		/// Metoda přidává data do struktury jako logické podřízení
		/// </summary>
		public void LoadSubNodes()
		{
			// Funguje to pro ty položky ve schématu, které se mají promítnout do dat
			foreach (var subRouteData in this.DataInfo.SubRoutesEnum)
			{
				// Subroutes are created without an IsUsed filter; they follow the route's own
				// state through IsUsed.
				TreeListItemDataSubRoute treeData = new TreeListItemDataSubRoute(this, subRouteData);
				treeData.CreateTreeNode();
			}
		}
	}

	/// <summary>
	/// Definice jedné subroutz vázné na definovanou routu.
	/// </summary>
	class TreeListItemDataSubRoute : TreeListItemData
	{
		/// <summary> Data aktuální routy. </summary>
		public TreeListItemDataRoute TreeDataRoute { get; set; }

		/// <summary> Data o subroutě. </summary>
		public EwRoutingDataSubRouteInfo DataInfo { get; set; }

		/// <summary> Příznak, že subrouta je zahrnut do zpracování - definuje se na základě obsahu rodičovsé routy.
		/// Vhodné pro ošetření chybových stavů při editaci. </summary>
		public override bool IsUsed { get { return (this.TreeDataRoute == null) || this.TreeDataRoute.IsUsed; } }

		/// <summary>
		/// Konstruktor a určení zdrojů i struktury. (kvůli vypsání položek, které nemají ve struktuře zastoupení)
		/// </summary>
		public TreeListItemDataSubRoute(TreeListItemDataRoute aTreeDataRoute, EwRoutingDataSubRouteInfo aDataInfo)
			: base(aTreeDataRoute.TreeListRoutingHelper)
		{
			// Inherited values stop here, because a subroute does not override
			// ParamInheritedParentItem.
			this.TreeDataRoute = aTreeDataRoute;
			this.DataInfo = aDataInfo;
			this.AutoExpand = false;
		}

		/// <summary>
		/// Připojení node v rámci stromu.
		/// </summary>
		public void CreateTreeNode()
		{
			this.Node = this.TreeListRoutingHelper.TreeList.AppendNode(this, this.TreeDataRoute.Node);
			this.Node.Tag = this;
			this.SetTreeNodeData();
		}

		/// <summary> Nastavení v položce stromu. </summary>
		public override void SetTreeNodeData()
		{
			base.SetTreeNodeData();

			// Every subroute shows the same fixed resource name; URL template and priority tell
			// them apart.
			this.Node.SetValue("Name", EasyWeb.Client.Properties.Resources.TreeListItemDataSubRoute_SetTreeNodeData_Name);
			this.Node.SetValue("UrlTemplate", this.DataInfo.UrlTemplate);
			this.Node.SetValue("Priority", this.DataInfo.Priority);
			this.Node.StateImageIndex = 3;
		}

		/// <summary> Indicates whether this instance can be edited. </summary>
		/// <value> true if this object can edit, false if not. </value>
		public override bool CanEdit
		{ get { return this.TreeDataRoute.CanEdit; } }

		/// <summary>
		/// typ položky.
		/// </summary>
		public override TreeListItemDataType ItemDataType { get { return TreeListItemDataType.SubRoute; } }
	}
}
