/*
 * Attaches a name and value string pair to a property. AllowMultiple lets one property carry
 * several such pairs.
 */
using System;

namespace EasyWeb.Interfaces
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class EwPropertyEditorParamAttribute : Attribute
	{
		public string Name
		{
			get;
			set;
		}

		public string Value
		{
			get;
			set;
		}

		public EwPropertyEditorParamAttribute(string aName, string aValue)
		{
			Name = aName;
			Value = aValue;
		}
	}
}
