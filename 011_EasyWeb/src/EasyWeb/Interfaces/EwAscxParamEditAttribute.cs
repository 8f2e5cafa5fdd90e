/*
 * Obsolete property attribute that only passes its edit type identifier on to
 * EwPropertyEditorAttribute.
 */
using System;

namespace EasyWeb.Interfaces
{
	[AttributeUsage(AttributeTargets.Property)]
	[Obsolete]
	public class EwAscxParamEditAttribute : EwPropertyEditorAttribute
	{
		public EwAscxParamEditAttribute(string aEditTypeIdentifier)
			: base(aEditTypeIdentifier)
		{
		}
	}
}
