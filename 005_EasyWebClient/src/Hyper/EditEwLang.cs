/*
 * Nullable field editor reported under the edit type EasyWeb.Lang.
 */
namespace EasyWeb.Client.Hyper
{
	using System;
	using Hyperion.Schema;


	public class EditEwLang : FieldEditNullableBase
	{
		protected override Object GetEditTypeNameOrDirectImpl()
		{
			return "EasyWeb.Lang";
		}
	}
}
