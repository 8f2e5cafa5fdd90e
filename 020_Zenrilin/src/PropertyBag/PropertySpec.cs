using System;

namespace Zenrilin.PropertyBag
{
	/// <summary>
	/// Describes one property that a PropertyBag shows in a PropertyGrid: its name, type, grid
	/// category and description, the value it resets to, and any extra attributes (an editor, a
	/// type converter, ReadOnly...).
	/// </summary>
	public class PropertySpec
	{
		private string _DisplayName;

		public PropertySpec(string aName, Type aType, string aCategory, string aDescription)
			: this(aName, aType, aCategory, aDescription, null)
		{
		}

		public PropertySpec(string aName, Type aType, string aCategory, string aDescription, object aDefaultValue)
		{
			if (aName == null) throw new ArgumentNullException("aName");
			if (aType == null) throw new ArgumentNullException("aType");
			Name = aName;
			PropertyType = aType;
			Category = aCategory;
			Description = aDescription;
			DefaultValue = aDefaultValue;
		}

		/// <summary>
		/// The attributes (for example an EditorAttribute and a TypeConverterAttribute) are given to
		/// the grid's property descriptor as they are.
		/// </summary>
		public PropertySpec(string aName, Type aType, string aCategory, string aDescription, object aDefaultValue, params Attribute[] aAttributes)
			: this(aName, aType, aCategory, aDescription, aDefaultValue)
		{
			Attributes = aAttributes;
		}

		/// <summary>
		/// The key the bag stores the value under; it never changes.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// The caption shown in the grid; Name when none was set.
		/// </summary>
		public string DisplayName
		{
			get { return string.IsNullOrEmpty(_DisplayName) ? Name : _DisplayName; }
			set { _DisplayName = value; }
		}

		public Type PropertyType { get; private set; }

		public string Category { get; set; }

		public string Description { get; set; }

		/// <summary>
		/// The value the grid's "Reset" gives back; null means the property has no default.
		/// </summary>
		public object DefaultValue { get; set; }

		/// <summary>
		/// Extra attributes of the property; may be null.
		/// </summary>
		public Attribute[] Attributes { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
