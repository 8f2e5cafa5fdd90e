/*
 * Adapts one PropertySpec to the PropertyDescriptor model a PropertyGrid uses. The constructor
 * turns the spec's category, description, display name, default and extra attributes into
 * descriptor attributes once. Reads and writes go through the bag given at construction, whose
 * ReadPropertyValue and WritePropertyValue raise GetValue and SetValue; the component argument the
 * grid passes is used only when raising ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zenrilin.PropertyBag
{
	/// <summary>
	/// What a PropertyGrid sees of one PropertySpec: values go through the bag's GetValue and
	/// SetValue, and read-only state follows the spec's ReadOnlyAttribute at every call.
	/// </summary>
	internal class PropertySpecDescriptor : PropertyDescriptor
	{
		private readonly PropertySpec _Spec;
		private readonly PropertyBag _Bag;

		public PropertySpecDescriptor(PropertySpec aSpec, PropertyBag aBag)
			: base(aSpec.Name, BuildAttributes(aSpec))
		{
			_Spec = aSpec;
			_Bag = aBag;
		}

		/// <summary>
		/// Runs once per descriptor, so a spec change shows only in descriptors made later, which
		/// the bag's GetProperties builds anew on each call. DisplayNameAttribute is always added,
		/// falling back to Name; a null DefaultValue adds no DefaultValueAttribute, and null
		/// entries in Attributes are skipped.
		/// </summary>
		private static Attribute[] BuildAttributes(PropertySpec aSpec)
		{
			var list = new List<Attribute>();
			if (aSpec.Category != null) list.Add(new CategoryAttribute(aSpec.Category));
			if (aSpec.Description != null) list.Add(new DescriptionAttribute(aSpec.Description));
			list.Add(new DisplayNameAttribute(aSpec.DisplayName));
			if (aSpec.DefaultValue != null) list.Add(new DefaultValueAttribute(aSpec.DefaultValue));
			if (aSpec.Attributes != null) list.AddRange(aSpec.Attributes.Where(a => a != null));
			return list.ToArray();
		}

		public override Type ComponentType
		{
			get { return _Bag.GetType(); }
		}

		public override bool IsReadOnly
		{
			get
			{
				var readOnly = _Spec.Attributes == null ? null : _Spec.Attributes.OfType<ReadOnlyAttribute>().FirstOrDefault();
				return readOnly != null && readOnly.IsReadOnly;
			}
		}

		public override Type PropertyType
		{
			get { return _Spec.PropertyType; }
		}

		public override bool CanResetValue(object component)
		{
			// Reset is offered only for a non-null default that differs from the current value by
			// Equals: default 5 with value 7 gives true, with value 5 false.
			return _Spec.DefaultValue != null && !_Spec.DefaultValue.Equals(GetValue(component));
		}

		public override object GetValue(object component)
		{
			return _Bag.ReadPropertyValue(_Spec);
		}

		public override void ResetValue(object component)
		{
			SetValue(component, _Spec.DefaultValue);
		}

		public override void SetValue(object component, object value)
		{
			_Bag.WritePropertyValue(_Spec, value);
			// Raised after the SetValue handlers have run.
			OnValueChanged(component, EventArgs.Empty);
		}

		public override bool ShouldSerializeValue(object component)
		{
			object value = GetValue(component);
			// With no default any non-null value counts as changed; otherwise a value not equal to
			// the default does.
			return _Spec.DefaultValue == null ? value != null : !_Spec.DefaultValue.Equals(value);
		}
	}
}
