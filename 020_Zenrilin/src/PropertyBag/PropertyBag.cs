using System;
using System.ComponentModel;
using System.Linq;

namespace Zenrilin.PropertyBag
{
	/// <summary>
	/// An object whose properties are not members of its class but PropertySpecs added at run time.
	/// A PropertyGrid given the bag (SelectedObject) lists the specs; reading a value raises
	/// GetValue and writing one raises SetValue, where the handlers keep the values.
	/// </summary>
	public class PropertyBag : ICustomTypeDescriptor
	{
		private readonly PropertySpecCollection _Properties = new PropertySpecCollection();

		/// <summary>
		/// The property that the grid selects first; none when null.
		/// </summary>
		public string DefaultProperty { get; set; }

		public PropertySpecCollection Properties
		{
			get { return _Properties; }
		}

		public event PropertySpecEventHandler GetValue;

		public event PropertySpecEventHandler SetValue;

		protected virtual void OnGetValue(PropertySpecEventArgs e)
		{
			if (GetValue != null)
				GetValue(this, e);
		}

		protected virtual void OnSetValue(PropertySpecEventArgs e)
		{
			if (SetValue != null)
				SetValue(this, e);
		}

		internal object ReadPropertyValue(PropertySpec aProperty)
		{
			var e = new PropertySpecEventArgs(aProperty, null);
			OnGetValue(e);
			return e.Value;
		}

		internal void WritePropertyValue(PropertySpec aProperty, object aValue)
		{
			OnSetValue(new PropertySpecEventArgs(aProperty, aValue));
		}

		#region ICustomTypeDescriptor

		AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		string ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		string ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			int index = DefaultProperty == null ? -1 : _Properties.IndexOf(DefaultProperty);
			return index < 0 ? null : new PropertySpecDescriptor(_Properties[index], this);
		}

		object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
		}

		/// <summary>
		/// One descriptor per spec, made anew on each call so that changed attributes show.
		/// </summary>
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			var descriptors = _Properties.Select(p => (PropertyDescriptor)new PropertySpecDescriptor(p, this))
				.Where(d => attributes == null || attributes.Length == 0 || d.Attributes.Contains(attributes))
				.ToArray();
			return new PropertyDescriptorCollection(descriptors);
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		#endregion
	}
}
