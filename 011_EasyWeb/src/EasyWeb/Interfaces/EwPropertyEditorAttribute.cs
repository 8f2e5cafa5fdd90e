/*
 * Marks a property with an editor type identifier string, which can be read and replaced after
 * construction.
 */
using System;

namespace EasyWeb.Interfaces
{
	[AttributeUsage(AttributeTargets.Property)]
	public class EwPropertyEditorAttribute : Attribute
	{
		public EwPropertyEditorAttribute(string aEditTypeIdentifier)
		{
			EditTypeIdentifier = aEditTypeIdentifier;
		}

		public string EditTypeIdentifier
		{
			get;
			set;
		}
	}
}
