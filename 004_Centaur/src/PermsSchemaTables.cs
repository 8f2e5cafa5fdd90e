/*
 * Plain data holders for the permission schema: context items, expression templates, permission
 * groups and single permission items, each carrying a Lang value. A group locates itself by module
 * and group, and an item adds an item identifier, joined with ':' in the same forms the parsers in
 * PermNameIdentifiers read. PermInfo reads names, descriptions, priorities and context ids from
 * these objects.
 */
using System;

namespace Centaur {
	[Serializable]
	public class PermsSchemaContextItem {
		/// <summary>
		/// Only Lang is given a value; ContextItemId and Name stay null until set, and
		/// PermInfo.ContextItemId returns this id whenever an item is attached.
		/// </summary>
		public PermsSchemaContextItem() => Lang = String.Empty;

		public string ContextItemId { get; set; }

		public string Name { get; set; }

		public string Lang { get; set; }
	}

	/// <summary>
	/// Cast schematu prav, urcena k editaci pravidla, ktera ma rozpoznavat expression_template
	/// obveven pravidla pro UpperCase apod.
	/// </summary>
	[Serializable]
	public class PermsSchemaExpressionTemplate {
		public PermsSchemaExpressionTemplate() {
			ModuleName = String.Empty;
			Identifier = String.Empty;
			Expression = String.Empty;
			Message = String.Empty;
		}

		public override string ToString() => $"PermsSchemaExpressionTemplate Identifier: {Identifier}, Expression: {Expression}";

		public string ModuleName { get; set; }

		public string Identifier { get; set; }

		public string Expression { get; set; }

		public string Message { get; set; }

		/// <summary>
		/// Lang is not given a value in the constructor and stays null until set.
		/// </summary>
		public string Lang { get; set; }
	}

	/// <summary>
	/// Cast schematu prav, urcena k editaci skupiny prav
	/// </summary>
	[Serializable]
	public class PermsSchemaGroup {
		public PermsSchemaGroup() {
			ModuleName = String.Empty;
			GroupIdentifier = String.Empty;
			Path = String.Empty;
			Name = String.Empty;
			Description = String.Empty;
			DependOnContext = false;
			ContextName = String.Empty;
			UserClass = String.Empty;
			Lang = String.Empty;
		}

		public override string ToString() => $"PermsSchemaGroup {GetPermGroupIdentifier()}, Name: {Name}";

		#region vlastnosti

		public string ModuleName { get; set; }

		public string GroupIdentifier { get; set; }

		public string Path { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public bool DependOnContext { get; set; }

		public string ContextName { get; set; }

		public string UserClass { get; set; }

		public string Lang { get; set; }

		#endregion

		public string GetPermGroupIdentifier() => ModuleName + ":" + GroupIdentifier;

		/// <summary>
		/// Joins ContextName whether or not DependOnContext is set, so an empty ContextName yields
		/// 'module:'.
		/// </summary>
		public string GetPermContextIdentifier() => ModuleName + ":" + ContextName;

	} // class

	/// <summary>
	/// Cast schematu prav, urcena k editaci jednotlive polozky
	/// </summary>
	[Serializable]
	public class PermsSchemaItem {
		public PermsSchemaItem() {
			Name = String.Empty;
			Description = String.Empty;
			Lang = String.Empty;
			Priority = 0;
		}

		public override string ToString() => $"PermsSchemaItem {GetPermFullIdentifier()}, Name: {Name}";

		/// <summary>
		/// Created once and never replaced; the three properties below and
		/// PermInfo.PermFullIdentifier all hand out this same object, so a change made through
		/// PermInfo also changes this item.
		/// </summary>
		private PermFullIdentifier _PermFullIdentifier = new PermFullIdentifier();
		public PermFullIdentifier PermFullIdentifier {
			get => _PermFullIdentifier;
		}

		public string GetPermGroupIdentifier() => _PermFullIdentifier.GetPermGroupIdentifier();

		/// <summary>
		/// Returns 'module:group:item'; with all three parts still empty this is '::'.
		/// </summary>
		public string GetPermFullIdentifier() => _PermFullIdentifier.Identifier;

		public string Name { get; set; }

		public string Description { get; set; }

		public int Priority { get; set; }

		public string Lang { get; set; }
		#region vlastnosti z PermFullIdentifier

		public string ModuleName {
			get => _PermFullIdentifier.ModuleName;
			set => _PermFullIdentifier.ModuleName = value;
		}

		public string GroupIdentifier {
			get => _PermFullIdentifier.GroupIdentifier;
			set => _PermFullIdentifier.GroupIdentifier = value;
		}

		public string ItemIdentifier {
			get => _PermFullIdentifier.ItemIdentifier;
			set => _PermFullIdentifier.ItemIdentifier = value;
		}
		#endregion
	} // class
} // namespace
