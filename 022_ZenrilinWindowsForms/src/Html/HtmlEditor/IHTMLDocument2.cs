namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// The editor's document: its body, the selection, element creation and the editing commands.
	/// ExecCommand runs a command on the current selection (Bold, Italic, Underline, StrikeThrough,
	/// Superscript, Subscript, JustifyLeft/Center/Right/Full, Indent, Outdent,
	/// InsertOrderedList, InsertUnorderedList, InsertHorizontalRule, FormatBlock ("&lt;h2&gt;"),
	/// CreateLink (the URL as value), Unlink, RemoveFormat, Delete, SelectAll, Undo, Redo;
	/// names ignore case).
	/// </summary>
	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }

		/// <summary>
		/// "loading" while a document is read, "complete" after it.
		/// </summary>
		string readyState { get; }

		string GetURL();

		IHTMLSelectionObject GetSelection();

		/// <summary>
		/// A new element that is not yet in the document: a tag name ("td") or a whole opening tag
		/// with attributes ("&lt;th class=\"x\"&gt;").
		/// </summary>
		IHTMLElement CreateElement(string eTag);

		IHTMLElementCollection GetElementsByTagName(string eTag);

		bool ExecCommand(string cmdID, bool showUI = false, object value = null);

		bool QueryCommandEnabled(string cmdID);

		bool QueryCommandState(string cmdID);
	}

	/// <summary>
	/// The selection: SelectionType is "None" (a caret), "Text" or "Control" (a whole element
	/// such as an image); createRange gives an IHTMLTxtRange or, for a control, an
	/// IHTMLControlRange.
	/// </summary>
	public interface IHTMLSelectionObject
	{
		string SelectionType { get; }

		object createRange();

		void empty();
	}

	/// <summary>
	/// A stretch of the document. Its contents are read with text / htmlText and replaced with
	/// text (plain) or pasteHTML (markup); after a replacement the range is the caret behind the
	/// new content.
	/// </summary>
	public interface IHTMLTxtRange
	{
		string text { get; set; }

		string htmlText { get; }

		IHTMLElement parentElement();

		void pasteHTML(string html);

		void select();

		void moveToElementText(IHTMLElement element);

		void collapse(bool fStart = true);

		bool ExecCommand(string cmdID, bool showUI = false, object value = null);
	}

	/// <summary>
	/// A selection of whole elements (controls).
	/// </summary>
	public interface IHTMLControlRange
	{
		int length { get; }

		IHTMLElement item(int index);

		void select();

		/// <summary>
		/// "Delete" takes the elements out of the document.
		/// </summary>
		bool ExecCommand(string cmdID, bool showUI = false, object value = null);
	}

	/// <summary>
	/// The event of the document that a HtmlEvent or HtmlKeyPress reports.
	/// </summary>
	public interface IHTMLEventObj
	{
		/// <summary>
		/// "selectionchange", "keypress", "click", "dblclick"...
		/// </summary>
		string EventType { get; }

		IHTMLElement srcElement { get; }

		bool AltKey { get; }

		bool ShiftKey { get; }

		bool CtrlKey { get; }

		int keyCode { get; }
	}
}
