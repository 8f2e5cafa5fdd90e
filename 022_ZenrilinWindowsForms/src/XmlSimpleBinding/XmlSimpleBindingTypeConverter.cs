using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace Zenrilin.Windows.Forms.XmlSimpleBinding
{
	/// <summary>
	/// Lets the designer expand an XmlSimpleBinding in the property grid and write it into
	/// InitializeComponent as a call of its (property, path, default value) constructor.
	/// </summary>
	public class XmlSimpleBindingTypeConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			XmlSimpleBinding binding = value as XmlSimpleBinding;
			if (binding != null)
			{
				if (destinationType == typeof(InstanceDescriptor))
				{
					return new InstanceDescriptor(
						typeof(XmlSimpleBinding).GetConstructor(new Type[] { typeof(string), typeof(string), typeof(string) }),
						new object[] { binding.BoundProperty, binding.XmlPropertyPath, binding.DefaultValue },
						true);
				}
				if (destinationType == typeof(string))
				{
					// Shown in the grid: "property <- path", or empty while no path is set.
					if (string.IsNullOrEmpty(binding.XmlPropertyPath))
					{
						return string.Empty;
					}
					return binding.BoundProperty + " <- " + binding.XmlPropertyPath;
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
