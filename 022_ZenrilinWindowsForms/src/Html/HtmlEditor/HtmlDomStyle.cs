/*
 * Reads and writes an element's CSS declarations as an ordered list of name/value pairs. For the
 * inline style, each read parses the element's style attribute afresh. Each write formats the list
 * back into that attribute through the element, which raises a content change. For the runtime
 * style the list is held in this object, and a write only calls NotifyRuntimeStyleChanged on the
 * owner. The property setters funnel into SetAttribute, which reads Declarations, edits the list
 * and hands it to Store.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// The declarations of an element's style attribute (read and written in the attribute itself),
	/// or of its runtime style (kept here, shown by the editor, never written into the markup).
	/// Property names ignore case; a number or a bare digit string given as a length gets "px".
	/// </summary>
	internal class HtmlDomStyle : IHTMLStyle
	{
		private readonly HtmlDomElement _Element;
		private readonly bool _Runtime;
		/// <summary>
		/// This list is used only when _Runtime is true.
		/// </summary>
		private List<KeyValuePair<string, string>> _RuntimeDeclarations = new List<KeyValuePair<string, string>>();

		internal HtmlDomStyle(HtmlDomElement aElement, bool aRuntime)
		{
			_Element = aElement;
			_Runtime = aRuntime;
		}

		/// <summary>
		/// Splits on ';' and takes the text before the first colon as the name, trimmed and
		/// lower-cased. Parts with no colon, or with an empty name, are skipped. A repeated name
		/// replaces the earlier one and moves to the end: "Color: red; width:5px; color: blue"
		/// gives width 5px, then color blue.
		/// </summary>
		internal static List<KeyValuePair<string, string>> Parse(string aCssText)
		{
			var result = new List<KeyValuePair<string, string>>();
			if (string.IsNullOrEmpty(aCssText)) return result;
			foreach (string part in aCssText.Split(';'))
			{
				int colon = part.IndexOf(':');
				if (colon <= 0) continue;
				string name = part.Substring(0, colon).Trim().ToLowerInvariant();
				string value = part.Substring(colon + 1).Trim();
				if (name.Length == 0) continue;
				result.RemoveAll(d => d.Key == name);
				result.Add(new KeyValuePair<string, string>(name, value));
			}
			return result;
		}

		/// <summary>
		/// The list [width 5px, color blue] formats as "width: 5px; color: blue;".
		/// </summary>
		internal static string Format(IEnumerable<KeyValuePair<string, string>> aDeclarations)
		{
			var sb = new StringBuilder();
			foreach (var d in aDeclarations)
			{
				if (sb.Length > 0) sb.Append(' ');
				sb.Append(d.Key).Append(": ").Append(d.Value).Append(';');
			}
			return sb.ToString();
		}

		internal List<KeyValuePair<string, string>> Declarations
		{
			get
			{
				// The runtime style returns its stored list itself, while the inline style returns
				// a fresh parse on each read. Edits to that copy stick only once they pass through
				// Store.
				if (_Runtime) return _RuntimeDeclarations;
				return Parse(HtmlEntityDecode(_Element.GetAttribute("style", 0) as string));
			}
		}

		private static string HtmlEntityDecode(string aText)
		{
			return aText == null ? null : HtmlAgilityPack.HtmlEntity.DeEntitize(aText);
		}

		/// <summary>
		/// An empty inline list removes the style attribute instead of writing an empty one.
		/// </summary>
		private void Store(List<KeyValuePair<string, string>> aDeclarations)
		{
			if (_Runtime)
			{
				_RuntimeDeclarations = aDeclarations;
				_Element.Owner.NotifyRuntimeStyleChanged();
			}
			else if (aDeclarations.Count == 0)
				_Element.RemoveAttribute("style", 0);
			else
				_Element.SetAttribute("style", Format(aDeclarations), 0);
		}

		public string GetAttribute(string aPropertyName)
		{
			string name = aPropertyName.ToLowerInvariant();
			return Declarations.Where(d => d.Key == name).Select(d => d.Value).FirstOrDefault();
		}

		public void SetAttribute(string aPropertyName, string aValue)
		{
			string name = aPropertyName.ToLowerInvariant();
			List<KeyValuePair<string, string>> list = Declarations;
			int index = list.FindIndex(d => d.Key == name);
			// A null or empty value removes the property. A property that is missing is left
			// alone, and Store is not called. An existing property is replaced in place, so it
			// keeps its position in the attribute.
			if (string.IsNullOrEmpty(aValue))
			{
				if (index < 0) return;
				list.RemoveAt(index);
			}
			else if (index >= 0)
				list[index] = new KeyValuePair<string, string>(name, aValue);
			else
				list.Add(new KeyValuePair<string, string>(name, aValue));
			Store(list);
		}

		/// <summary>
		/// 12 gives "12px" and 1.5 gives "1.5px". The string " 20 " is trimmed to "20px", while
		/// "50%" is kept as it is. Null and blank inputs come back null or empty, which
		/// SetAttribute treats as removal.
		/// </summary>
		private static string Length(object aValue)
		{
			if (aValue == null) return null;
			if (aValue is int || aValue is long || aValue is short || aValue is decimal || aValue is double || aValue is float)
				return Convert.ToString(aValue, CultureInfo.InvariantCulture) + "px";
			string text = Convert.ToString(aValue, CultureInfo.InvariantCulture).Trim();
			if (text.Length > 0 && text.All(char.IsDigit)) return text + "px";
			return text;
		}

		public string GetCssText() { return Format(Declarations); }

		public void SetCssText(string aCssText) { Store(Parse(aCssText)); }

		public object GetWidth() { return GetAttribute("width"); }

		public void SetWidth(object aValue) { SetAttribute("width", Length(aValue)); }

		public object GetHeight() { return GetAttribute("height"); }

		public void SetHeight(object aValue) { SetAttribute("height", Length(aValue)); }

		public string GetDisplay() { return GetAttribute("display"); }

		public void SetDisplay(string aValue) { SetAttribute("display", aValue); }

		public string GetOverflow() { return GetAttribute("overflow"); }

		public void SetOverflow(string aValue) { SetAttribute("overflow", aValue); }

		public string GetStyleFloat() { return GetAttribute("float"); }

		public void SetStyleFloat(string aValue) { SetAttribute("float", aValue); }
	}
}
