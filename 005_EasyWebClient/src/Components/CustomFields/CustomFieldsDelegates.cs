/*
 * Declares the handler signatures used by custom-field containers and field configurations, plus
 * an interface for objects with a multi-language switch.
 */
using System;
using Zenrilin.Windows.Forms;
using Zenrilin;
using EasyWeb.Client;
using EasyWeb.Interfaces;
using Newtonsoft.Json;

namespace EasyWeb.Client.Components.CustomFields
{
	//DELEGATE

	public delegate void CustomFieldsContainerCreateEditHandler(object sender, CustomFieldsContainerCreateEditEventArgs e);
	public delegate void CustomFieldsConfigFieldChangedHandler(FieldConfigBase aFields, String aPropertyName);


	public interface IMultiLanguage
	{
		bool MultiLanguage { get; set; }
	}
}
