using System;

namespace Hyperion.Schema
{
	/// <summary>
	/// A field edited with a check box ("Basic.CheckBox").
	/// </summary>
	public class FieldEditCheckBox : FieldEditBase
	{
		protected override Object GetEditTypeNameOrDirectImpl()
		{
			return "Basic.CheckBox";
		}
	}
}
