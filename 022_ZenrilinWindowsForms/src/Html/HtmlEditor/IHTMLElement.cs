using System.Collections;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// An element of the editor's document. The names follow the browser's document object model:
	/// tagName is upper case ("TD"), className is the class attribute, innerHTML / outerHTML read
	/// and replace the markup, style is the inline style attribute.
	/// The attribute methods take the browser's flags argument (0 = names compared ignoring case,
	/// 1 = compared exactly, 2 = value as string); values are always strings here.
	/// </summary>
	public interface IHTMLElement
	{
		string tagName { get; }

		string className { get; set; }

		string innerHTML { get; set; }

		string outerHTML { get; set; }

		string innerText { get; set; }

		IHTMLElement parentElement { get; }

		IHTMLStyle style { get; }

		/// <summary>
		/// The child elements (text is not among them), an IHTMLElementCollection.
		/// </summary>
		object children { get; }

		/// <summary>
		/// The attribute's value, or null when the element has none.
		/// </summary>
		object GetAttribute(string strAttributeName, int lFlags);

		void SetAttribute(string strAttributeName, object AttributeValue, int lFlags);

		/// <summary>
		/// False when the element had no such attribute.
		/// </summary>
		bool RemoveAttribute(string strAttributeName, int lFlags);
	}

	/// <summary>
	/// The element's further face: runtimeStyle is a style that is shown in the editor but never
	/// written into the document's markup (used for the design borders and highlights).
	/// </summary>
	public interface IHTMLElement2
	{
		IHTMLStyle runtimeStyle { get; }
	}

	/// <summary>
	/// One CSS declaration list (the style attribute, or the runtime style); each Set writes one
	/// property, null or an empty value removes it.
	/// </summary>
	public interface IHTMLStyle
	{
		string GetCssText();

		void SetCssText(string aCssText);

		object GetWidth();

		void SetWidth(object aValue);

		object GetHeight();

		void SetHeight(object aValue);

		string GetDisplay();

		void SetDisplay(string aValue);

		string GetOverflow();

		void SetOverflow(string aValue);

		string GetStyleFloat();

		void SetStyleFloat(string aValue);

		string GetAttribute(string aPropertyName);

		void SetAttribute(string aPropertyName, string aValue);
	}

	/// <summary>
	/// A node of the document tree (element or text) and the tree operations on it.
	/// </summary>
	public interface IHTMLDOMNode
	{
		/// <summary>
		/// 1 for an element, 3 for text, 8 for a comment.
		/// </summary>
		int nodeType { get; }

		IHTMLDOMNode parentNode { get; }

		IHTMLDOMNode appendChild(IHTMLDOMNode newChild);

		/// <summary>
		/// Inserts newChild before refChild, or at the end when refChild is null.
		/// </summary>
		IHTMLDOMNode insertBefore(IHTMLDOMNode newChild, object refChild);

		/// <summary>
		/// Puts replacement where this node is; this node leaves the document.
		/// </summary>
		IHTMLDOMNode replaceNode(IHTMLDOMNode replacement);

		/// <summary>
		/// Takes this node out of the document; with fDeep false its children stay in its place.
		/// </summary>
		IHTMLDOMNode removeNode(bool fDeep);
	}

	/// <summary>
	/// A live list of elements: it reflects the document as it is when it is read.
	/// </summary>
	public interface IHTMLElementCollection : IEnumerable
	{
		int length { get; }

		/// <summary>
		/// With a number (in name or index): the element at that position. With a string name: the
		/// element whose id or name it is (the index-th of them when index is a number). Null when
		/// there is none.
		/// </summary>
		object item(object name, object index = null);
	}
}
