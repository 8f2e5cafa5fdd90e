/*
 * Enumerations for the editor execution mode, the project tree view type and custom field
 * configuration options.
 */
namespace EasyWeb.Client
{
	public enum EditorExecuteType
	{
		GlobalWorkTab = 0,
		ModalEditor = 1,
		// older names of the work-tab editor
		Default = GlobalWorkTab,
		Standard = GlobalWorkTab,
		NormalExecute = GlobalWorkTab,
		InEditor = GlobalWorkTab
	}

	public enum ProjectTreeViewType
	{
		EditableMainClass = 0,
		LinkableMainClass = 1
	}
}

namespace EasyWeb.Client.Components.CustomFields
{
	public enum FieldConfigDateTimeDefaultValueType
	{
		Default,
		NowDatePlusOffset
	}

	[System.Flags]
	[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	public enum FieldConfigEditorButton
	{
		Popup = 1,
		Form = 2,
		/// <summary>
		/// Both evaluates to 3, the union of Popup and Form, so the string converter writes a value
		/// holding both flags as Both.
		/// </summary>
		Both = 1 | Form | Popup
	}
	
	public enum FieldConfigTextBlockType
	{
		PlainText = 0,
		HtmlTab = 1
	}
}
