using System;
using EasyWeb.Interfaces;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client
{
	//EVENT HADLERS

	public delegate void LanguageContextChangedHandler(VersionEditContext aSender);

	/// <summary>
	/// Describes one editor instance to open; the container uses EditorInstanceKey and
	/// EditorControlType to find and create it.
	/// </summary>
	public interface IEditorContext
	{
		//Editor context je zde a nikoli zvlášť v sharovaném projektu, protože v některých případech
		//je potřeba kód v projektu EW.Client, který v šaralovaném projektu určité rozhraní implementuje

		//PROPERTIES

		string Lang { get; }
		/// <summary>
		/// Changing LangContext is reported through LanguageContextChanged.
		/// </summary>
		string LangContext { get; set; }
		event LanguageContextChangedHandler LanguageContextChanged;

		Type EditorControlType { get; }
		string EditorInstanceKey { get; }
		string EditTitle { get; }
		EditorExecuteType ExecuteType { get; }

		IEditorsContainer EditorsContainer { get; set; }

		EditorControlCustomBase EditorControl { get; set; }

		ItemContentType ContentType { get; }
	}
}
