using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Zenrilin.Xml;
using System.Linq;
using EasyWeb.Interfaces.Properties;


namespace EasyWeb.Interfaces
{
	public class WelvaVanHtmlStyleParser
	{
		static readonly Regex _RegExComments = new Regex(
@"/\*\s*(?<type>[\w]*?)\s(?<content>[\d\D]*?)\*/",
			RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

		readonly List<StyleItem> _Items = new List<StyleItem>();

		/// <summary>
		/// PlainStyles is text outside any marker; WelvaVanStyle is text wrapped by a style marker
		/// whose content is XML.
		/// </summary>
		public enum StyleItemType { PlainStyles, WelvaVanStyle }

		public class StyleItem
		{
			XElement _XElement;
			string _ItemXml = string.Empty;
			string _Text = string.Empty;

			public StyleItem() { }

			public StyleItem(string aItemXml)
				: this()
			{
				ItemXml = aItemXml;
			}

			public StyleItem(string aItemXml, string aText)
				: this(aItemXml)
			{
				_Text = aText;
			}

			public StyleItemType ItemType
			{
				get
				{
					// An item counts as styled exactly when its ItemXml parsed as XML.
					if (_XElement != null)
					{
						return StyleItemType.WelvaVanStyle;
					}
					return StyleItemType.PlainStyles;
				}
			}

			public string ItemXml
			{
				get { return _ItemXml; }
				set
				{
					_ItemXml = value;
					// Invalid XML leaves the item plain instead of throwing.
					try
					{
						_XElement = XElement.Parse(value);
					}
					catch
					{
						_XElement = null;
					}
				}
			}

			public string Text { get { return _Text; } set { _Text = value; } }

			public XElement XElement { get { return _XElement; } }

			public override string ToString()
			{
				if (ItemType == StyleItemType.WelvaVanStyle)
				{
					StringBuilder sb = new StringBuilder();
					sb.Append("/* style ");
					// XElement.ToString reformats the XML, so rebuilt output can differ in
					// whitespace from the input. A styled item always gets an endstyle marker,
					// even if its input had none.
					sb.Append(_XElement.ToString());
					sb.Append(" */");
					sb.Append(_Text);
					sb.Append("/* endstyle */");
					return sb.ToString();
				}
				return _Text;
			}

			/// <summary>
			/// Lowercased "visible" attribute. Plain items report an empty string, so they count as
			/// neither design time nor run time.
			/// </summary>
			public string VisibleType { get { if (_XElement != null) { return _XElement.GetAttribute("visible").ToLower(); } return string.Empty; } }

			public bool DesignTime { get { return VisibleType == "designtime"; } }

			public bool RunTime { get { return VisibleType == "runtime"; } }
		}

		public void Parse(string aEwHtmlStyleData)
		{
			_Items.Clear();

			int lastPos = 0;
			// One item is always open, starting as plain. Each accepted marker closes it with the
			// text since the previous marker and opens the next item.
			StyleItem lastItem = new StyleItem();

			foreach (Match match in _RegExComments.Matches(aEwHtmlStyleData))
			{
				bool addItem = false;
				StyleItem curItem = null;

				switch (match.Groups["type"].Value.ToLowerInvariant().Trim())
				{
					// A new style marker also closes a styled item that never reached its
					// endstyle.
					case "style":
						curItem = new StyleItem(match.Groups["content"].Value);
						// A style marker whose content is not valid XML is ignored and stays in
						// the text, as do all other comments.
						if (curItem.ItemType == StyleItemType.WelvaVanStyle)
						{
							addItem = true;
						}
						break;
					case "endstyle":
						// An endstyle marker counts only inside a styled item. A stray one remains
						// plain text.
						if (lastItem.ItemType == StyleItemType.WelvaVanStyle)
						{
							curItem = new StyleItem();
							addItem = true;
						}
						break;
				}

				if (addItem)
				{
					lastItem.Text = aEwHtmlStyleData.Substring(lastPos, match.Index - lastPos);

					_Items.Add(lastItem);
					// The marker text is left out of Text because ToString regenerates it.
					lastPos = match.Index + match.Length;
					lastItem = curItem;
				}
			}

			// The last open item is always added, so the list is never empty and may end with an
			// empty plain item.
			lastItem.Text = aEwHtmlStyleData.Substring(lastPos);
			_Items.Add(lastItem);
		}

		public string GetFullStyleDefinition()
		{
			var sb = new StringBuilder();
			foreach (var item in _Items)
			{
				sb.Append(item);
			}

			return sb.ToString();
		}

		public IEnumerable<StyleItem> EnumItems
		{
			get
			{
				foreach (var item in _Items)
				{
					yield return item;
				}
			}
		}

		public IEnumerable<StyleItem> EnumWelvaVanItems
		{
			get
			{
				foreach (var item in _Items)
				{
					if (item.ItemType == StyleItemType.WelvaVanStyle)
					{
						yield return item;
					}
				}
			}
		}

		public string GetWelvaVanXml()
		{
			var sb = new StringBuilder();
			sb.Append("<styles>");
			foreach (var item in EnumWelvaVanItems)
			{
				if (item.XElement != null)
				{
					// Appends the original ItemXml text, not the reformatted element.
					sb.Append(item.ItemXml);
				}
			}
			sb.Append("</styles>");
			return sb.ToString();
		}

		public string GetStylesOnlyText()
		{

			var sb = new StringBuilder();
			// Starts with a resource header line and then appends item text without markers.
			// Design-time items are skipped here, and run-time items are skipped in
			// GetStylesOnlyTextDesign.
			sb.AppendLine(Resources.EasyWebHtmlStyleParser_GetStylesOnlyText_EasyWebHtmlStyleFile);
			foreach (var item in EnumItems)
			{
				if (!item.DesignTime)
				{
					sb.Append(item.Text);
				}
			}
			return sb.ToString();
		}

		public string GetStylesOnlyTextDesign()
		{
			var sb = new StringBuilder();
			sb.AppendLine(Resources.EasyWebHtmlStyleParser_GetStylesOnlyText_EasyWebHtmlStyleFile);
			foreach (var item in EnumItems)
			{
				if (!item.RunTime)
				{
					sb.Append(item.Text);
				}
			}
			return sb.ToString();
		}
	}
}
