using System;

namespace Centaur {
	[Serializable]
	public class PermInfo {
		public PermInfo() {
			UID = String.Empty;
			CheckedByGroup = false;
			CheckedByUser = false;
		}

		/// <summary>
		/// These constructors leave UID null, unlike the parameterless one, which sets it to empty.
		/// </summary>
		public PermInfo(PermsSchemaItem aPermsSchemaItem) => SchemaItem = aPermsSchemaItem;

		public PermInfo(PermsSchemaItem aPermsSchemaItem, PermsSchemaContextItem aPermsSchemaContextItem) : this(aPermsSchemaItem) => SchemaContextItem = aPermsSchemaContextItem;

		public override string ToString() => $"PermInfo {GetPermFullIdentifier()}, UID: {UID}, CheckByUser: {CheckedByUser}, CheckByGroup: {CheckedByGroup}";

		public PermsSchemaItem SchemaItem { get; set; }

		public PermsSchemaContextItem SchemaContextItem { get; set; }

		/// <summary>
		/// UID - jak skupiny tak uzivatele
		/// </summary>
		public string UID { get; set; }

		string _ContextItemId = String.Empty;

		/// <summary>
		/// Kontekst id, pokud je definovany v perms_schema_context_items a je prave urceny touto konkretni permitionou.
		/// Pokud nemusi nula.
		/// </summary>
		public string ContextItemId {
			// A linked context item takes precedence over anything set here. The setter only fills
			// the backing field, and that field is read only while no context item is attached.
			get => SchemaContextItem != null ? SchemaContextItem.ContextItemId : _ContextItemId;
			set => _ContextItemId = value;
		}

		/// <summary>
		/// Pravo je vlastnostmi nastavenymi na skupine
		/// </summary>
		public bool CheckedByGroup { get; set; }

		/// <summary>
		/// Pravo je vlastnostmi nastavenymi u uzivatele
		/// </summary>
		public bool CheckedByUser { get; set; }

		private PermFullIdentifier _PermFullIdentifier;

		/// <summary>
		/// With a schema item, the ModuleName, GroupIdentifier and ItemIdentifier setters below
		/// write into the schema item's own identifier object. Without one, a local identifier is
		/// created on first access and then kept.
		/// </summary>
		public PermFullIdentifier PermFullIdentifier => SchemaItem?.PermFullIdentifier ?? (_PermFullIdentifier ?? (_PermFullIdentifier = new PermFullIdentifier()));

		public string GetPermFullIdentifier() => PermFullIdentifier.Identifier;

		public string GetPermGroupIdentifier() => PermFullIdentifier.GetPermGroupIdentifier();
		#region vlastnosti na plny identifier
		public string ModuleName {
			get => PermFullIdentifier.ModuleName;
			set => PermFullIdentifier.ModuleName = value;
		}
		public string GroupIdentifier {
			get => PermFullIdentifier.GroupIdentifier;
			set => PermFullIdentifier.GroupIdentifier = value;
		}
		public string ItemIdentifier {
			get => PermFullIdentifier.ItemIdentifier;
			set => PermFullIdentifier.ItemIdentifier = value;
		}
		#endregion

		/// <summary>
		/// Nazev prava - z schema - v prostredich schema dital napovidani
		/// </summary>
		public string Name => SchemaItem != null ? SchemaItem.Name : String.Empty;

		/// <summary>
		/// Popis prava - z schema - v prostredich schema dital napovidani
		/// </summary>
		public string Description => SchemaItem != null ? SchemaItem.Description : String.Empty;

		/// <summary>
		/// Priorita prava - se kterou se zobrazi prvek v gridu 
		/// </summary>
		public int Priority => SchemaItem != null ? SchemaItem.Priority : 0;

		/// <summary>
		/// Nazev polozky ciselniku pro kontext, kterym je definovano pravo, pokud je definovano
		/// </summary>
		public string ContextItemName => SchemaContextItem != null ? SchemaContextItem.Name : String.Empty;

		/// <summary>
		/// true pokud je bud vlastni uzivatel ci jeho skupina - priznak v tabulce perms_jointable a pokud je skupina zakazana tak false !!!
		/// </summary>
		public bool Checked => CheckedByUser || CheckedByGroup;
	} // class
} // namespace
