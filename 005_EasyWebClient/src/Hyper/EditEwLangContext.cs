/*
 * Nullable field editor reported under the edit type EasyWeb.LangContext.
 */
namespace EasyWeb.Client.Hyper
{
	using System;
	using Hyperion.Schema;


	public class EditEwLangContext : FieldEditNullableBase
	{
		protected override Object GetEditTypeNameOrDirectImpl()
		{
			return "EasyWeb.LangContext";
		}
	}
}
