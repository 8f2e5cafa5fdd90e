using Centaur.Data;
using EasyWeb.Interfaces;
using System;
using System.ComponentModel;

namespace EasyWeb.Client
{
	/// <summary>
	/// Control hosted by an IEditorsContainer; InitEditor supplies the container and context before
	/// data is loaded or saved.
	/// </summary>
	public interface IEditorControl : IDisposable
	{
		void InitEditor(IEditorsContainer aEditorContainer, IEditorContext aEditorContext);

		IEditorContext EditorContext { get; }

		IEditorsContainer EditorContainer { get; }

		//zda se editor nachází v modifikovaném stavu, který by možná mnělo být uloženo
		bool IsModified { get; }
		/// <summary>
		/// Raised when IsModified changes so hosts can update save prompts.
		/// </summary>
		event PropertyChangedEventHandler IsModifiedChanged;

		void DataSave();
		void DataLoad();
		void EditorClose();
		/// <summary>
		/// Unlike EditorClose, may ask the user about unsaved changes before closing.
		/// </summary>
		void EditorCloseWithQuery();

		//manuální nastavování IsActive
		void SetIsActive(bool aIsActive);
	}

	public interface IEditorsContainer
	{
		/// <summary>
		/// Returns the already open editor for the context, letting callers focus it instead of
		/// opening a second one.
		/// </summary>
		IEditorControl FindEditor(IEditorContext aEditorContext);

		// aEditorContext nemusí existovat, kontext si procedura nechá klonovat protože mnou nemusí být declared v editoru
		void ExecuteEditor(IEditorContext aEditorContext);

		void EditorFocus(IEditorControl aEditor);
		void EditorSave(IEditorControl aEditor);
		void EditorClose(IEditorControl aEditor);
	}

	public interface IEwObjectEditContext
	{
		EwObjectIdentifier ObjectIdentifier { get; }
	}

	public interface IHtmlContentEditor
	{
		EditLinksTranslator EditLinksTranslator { get; }
		EditHtmlStyles EditHtmlStyles { get; set; }
		bool InlineStylesOnly { get; set; }

		void NotifyContentChanged();
		void ClearDesignBorders(Zenrilin.Windows.Forms.Html.HtmlEditor.IHTMLElement2 aElement);
		void SetDesignBorders(Zenrilin.Windows.Forms.Html.HtmlEditor.IHTMLElement2 aElement,
			string aBorderStyleValue = null
			);
	}
}
