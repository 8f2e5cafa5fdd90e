/*
 * Turns the HTML body into positioned text runs, boxes and caret stops for the design surface. Run
 * sets the page bounds and walks the tree through LayoutChildren, which sends each child to text,
 * atom, table, block or inline handling. Inline items collect in _LineItems with provisional
 * positions until FlushLine gives the line its height and alignment and moves them into Runs,
 * Boxes and Stops. Blocks and table cells share the line state (_Y, _LineX, _LineLeft, _LineRight,
 * _LineAlign, _LastWasSpace, _LineIndex) and save and restore its bounds around their content.
 * Fonts handed out by FontOf belong to the layout and stop working once it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// The look of text at one place: inherited from the parents, changed by tags and inline styles.
	/// </summary>
	internal sealed class HtmlTextLook
	{
		internal string Family;
		/// <summary>
		/// Size in points; ApplyCss turns px into points by 72/96, and FontOf keeps fonts at 4
		/// points or more.
		/// </summary>
		internal float Size;
		/// <summary>
		/// Pre keeps white space as it is and makes each '\n' end a line in LayoutText.
		/// </summary>
		internal bool Bold, Italic, Underline, Strike, Pre;
		internal Color Color;
		/// <summary>
		/// Empty means no background of its own; LookOf resets it for every node, so backgrounds
		/// are not inherited.
		/// </summary>
		internal Color Back = Color.Empty;
		/// <summary>
		/// Vertical offset in pixels added to a run's bottom-aligned top: negative raises it (sup),
		/// positive lowers it (sub).
		/// </summary>
		internal float Shift;
		/// <summary>
		/// Only "center" and "right" move items in FlushLine and AddEmptyStop; any other value
		/// leaves them at the left.
		/// </summary>
		internal string Align = "left";

		internal HtmlTextLook Copy()
		{
			// A shallow copy is enough because every field is a value type or an immutable string.
			return (HtmlTextLook)MemberwiseClone();
		}
	}

	/// <summary>
	/// A piece of one text node on one line.
	/// </summary>
	internal sealed class HtmlTextRun
	{
		internal HtmlNode Node;
		/// <summary>
		/// Range of places in the node's text, end excluded.
		/// </summary>
		internal int Start, End;
		/// <summary>
		/// Text to draw; it can be empty (collapsed white space, a pre newline) or a single space
		/// for a collapsed run of white space.
		/// </summary>
		internal string Display;
		/// <summary>
		/// X starts as the line position and Y as the look's Shift; FlushLine replaces both with
		/// absolute coordinates.
		/// </summary>
		internal RectangleF Rect;
		internal Font Font;
		internal Color Color, Back;
		/// <summary>
		/// Offset from the run's left of each place Start..End, so it has End - Start + 1 entries
		/// and the last one is the run's width.
		/// </summary>
		internal float[] CharX;
		internal int Line;
	}

	/// <summary>
	/// A box drawn for an element: an image or rule, a cell or table border, a background.
	/// </summary>
	internal sealed class HtmlBox
	{
		internal HtmlNode Node;
		internal RectangleF Rect;
		internal Color Fill = Color.Empty;
		internal Color Border = Color.Empty;
		/// <summary>
		/// Set by ApplyBorder for dashed or dotted borders.
		/// </summary>
		internal bool Dashed;
		internal string Label;
		/// <summary>
		/// Atoms (images, line breaks, rules) get caret stops before and after them in FlushLine,
		/// not inside.
		/// </summary>
		internal bool IsAtom;
		internal bool IsRule;
		internal string Marker;
		internal Font MarkerFont;
		internal Color MarkerColor;
	}

	/// <summary>
	/// A place the caret can stand, where it is shown.
	/// </summary>
	internal sealed class HtmlCaretStop
	{
		internal HtmlPoint Point;
		/// <summary>
		/// Top and Height are those of the whole line the stop stands on.
		/// </summary>
		internal float X, Top, Height;
		/// <summary>
		/// Stops that share a line index lie on the same laid-out line; each table cell starts a
		/// new index.
		/// </summary>
		internal int Line;
	}

	/// <summary>
	/// Lays the document out for the design surface: blocks stacked, inline text wrapped into
	/// lines by words, lists indented with markers, tables on a grid of equal columns (spans
	/// included). The result is text runs, boxes and caret stops, all in document order.
	/// </summary>
	internal sealed class HtmlLayout : IDisposable
	{
		private readonly HTMLDocument _Document;
		private readonly Graphics _Graphics;
		private readonly Bitmap _Bitmap;
		/// <summary>
		/// Keyed by family, size and style, so equal looks share one Font.
		/// </summary>
		private readonly Dictionary<string, Font> _Fonts = new Dictionary<string, Font>();
		/// <summary>
		/// Widths measured per font and character and kept for reuse.
		/// </summary>
		private readonly Dictionary<Font, Dictionary<char, float>> _Widths = new Dictionary<Font, Dictionary<char, float>>();
		/// <summary>
		/// Typographic format with trailing spaces measured and no wrapping, so one character is
		/// measured as it is.
		/// </summary>
		private static readonly StringFormat _Format = CreateFormat();

		internal readonly List<HtmlTextRun> Runs = new List<HtmlTextRun>();
		internal readonly List<HtmlBox> Boxes = new List<HtmlBox>();
		internal readonly List<HtmlCaretStop> Stops = new List<HtmlCaretStop>();
		/// <summary>
		/// Total height in pixels, including the 4-pixel margin below the last line.
		/// </summary>
		internal float Height;

		// the line being filled
		private readonly List<object> _LineItems = new List<object>();
		private float _LineX, _LineLeft, _LineRight;
		private string _LineAlign = "left";
		private float _Y;
		private int _LineIndex;
		/// <summary>
		/// True at the start of a line or block, so leading white space collapses to nothing.
		/// </summary>
		private bool _LastWasSpace = true;

		internal HtmlLayout(HTMLDocument aDocument)
		{
			_Document = aDocument;
			// A 1x1 bitmap only supplies a Graphics to measure text with.
			_Bitmap = new Bitmap(1, 1);
			_Graphics = Graphics.FromImage(_Bitmap);
		}

		/// <summary>
		/// Exposes the same format used for measuring here.
		/// </summary>
		internal static StringFormat Format { get { return _Format; } }

		private static StringFormat CreateFormat()
		{
			// Cloned so the shared GenericTypographic instance stays unchanged.
			var format = (StringFormat)StringFormat.GenericTypographic.Clone();
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
			return format;
		}

		public void Dispose()
		{
			foreach (Font font in _Fonts.Values) font.Dispose();
			_Graphics.Dispose();
			_Bitmap.Dispose();
		}

		/// <summary>
		/// Builds the style from the look's flags and caches the font; e.g. Arial at 10.5 points,
		/// bold and italic, gets the key "Arial|10.5|3", with the size written in the invariant
		/// culture so the key does not depend on the locale.
		/// </summary>
		internal Font FontOf(HtmlTextLook aLook)
		{
			FontStyle style = FontStyle.Regular;
			if (aLook.Bold) style |= FontStyle.Bold;
			if (aLook.Italic) style |= FontStyle.Italic;
			if (aLook.Underline) style |= FontStyle.Underline;
			if (aLook.Strike) style |= FontStyle.Strikeout;
			string key = aLook.Family + "|" + aLook.Size.ToString(CultureInfo.InvariantCulture) + "|" + (int)style;
			Font font;
			if (!_Fonts.TryGetValue(key, out font))
			{
				try { font = new Font(aLook.Family, Math.Max(4f, aLook.Size), style); }
				catch (ArgumentException) { font = new Font(FontFamily.GenericSansSerif, Math.Max(4f, aLook.Size), style); }
				_Fonts[key] = font;
			}
			return font;
		}

		/// <summary>
		/// Width of one character in a font, cached under the character as given, so a no-break
		/// space and a tab are cached apart but measured as a space.
		/// </summary>
		private float CharWidth(Font aFont, char aChar)
		{
			Dictionary<char, float> widths;
			if (!_Widths.TryGetValue(aFont, out widths)) _Widths[aFont] = widths = new Dictionary<char, float>();
			float width;
			if (!widths.TryGetValue(aChar, out width))
			{
				char shown = aChar == '\u00A0' || aChar == '\t' ? ' ' : aChar;
				// A space is measured as the difference between "a a" and "aa", the advance it
				// adds between two letters.
				width = shown == ' '
					? _Graphics.MeasureString("a a", aFont, PointF.Empty, _Format).Width - _Graphics.MeasureString("aa", aFont, PointF.Empty, _Format).Width
					: _Graphics.MeasureString(shown.ToString(), aFont, PointF.Empty, _Format).Width;
				widths[aChar] = width;
			}
			return width;
		}

		/// <summary>
		/// Lays out the body within aWidth pixels.
		/// </summary>
		internal void Run(HtmlTextLook aBaseLook, float aWidth)
		{
			// Keeps a 4-pixel margin on every side; the right bound stays at least 40 so a very
			// narrow view still lays out.
			_Y = 4;
			_LineLeft = 4;
			_LineRight = Math.Max(40, aWidth - 4);
			_LineX = _LineLeft;
			HtmlNode body = _Document.BodyNode;
			HtmlTextLook look = LookOf(body, aBaseLook);
			_LineAlign = look.Align;
			LayoutChildren(body, look, _LineLeft, _LineRight);
			// Places whatever inline items are still open on the last line.
			FlushLine(look);
			// An empty body still gets one stop at (body, 0) so the caret has somewhere to stand.
			if (Stops.Count == 0)
				AddEmptyStop(body, look);
			Height = _Y + 4;
		}

		#region looks

		/// <summary>
		/// Parses the node's inline style on every call and returns the value of the first
		/// declaration with exactly this name, or null.
		/// </summary>
		private static string StyleValue(HtmlNode aNode, string aName)
		{
			string css = aNode.GetAttributeValue("style", null);
			if (css == null) return null;
			foreach (var d in HtmlDomStyle.Parse(HtmlEntity.DeEntitize(css)))
			{
				if (d.Key == aName) return d.Value;
			}
			return null;
		}

		/// <summary>
		/// Reads a value from the element's runtime style; null when the node has no wrapped
		/// element or no runtime style.
		/// </summary>
		private string RuntimeValue(HtmlNode aNode, string aName)
		{
			HtmlDomNode wrapper = _Document.Wrap(aNode);
			var element = wrapper as HtmlDomElement;
			if (element == null || element.RuntimeStyleIfAny == null) return null;
			return element.RuntimeStyleIfAny.GetAttribute(aName);
		}

		/// <summary>
		/// Reads "#rgb", "#rrggbb", "rgb(r, g, b)" or a known color name; e.g. "#f80" becomes
		/// "ff8800" and then opaque orange-ish ARGB FFFF8800. An "rgba(...)" value uses its first
		/// three numbers only. Unreadable values give Color.Empty instead of an exception.
		/// </summary>
		internal static Color ParseColor(string aValue)
		{
			if (string.IsNullOrEmpty(aValue)) return Color.Empty;
			string v = aValue.Trim();
			try
			{
				if (v.StartsWith("#", StringComparison.Ordinal))
				{
					string hex = v.Substring(1);
					if (hex.Length == 3) hex = new string(new[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
					return Color.FromArgb(int.Parse("FF" + hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
				}
				if (v.StartsWith("rgb", StringComparison.OrdinalIgnoreCase))
				{
					string[] parts = v.Substring(v.IndexOf('(') + 1).TrimEnd(')').Split(',');
					return Color.FromArgb(int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture), int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture), int.Parse(parts[2].Trim(), CultureInfo.InvariantCulture));
				}
				Color named = Color.FromName(v);
				return named.IsKnownColor ? named : Color.Empty;
			}
			catch (FormatException) { return Color.Empty; }
			catch (OverflowException) { return Color.Empty; }
			catch (IndexOutOfRangeException) { return Color.Empty; }
		}

		/// <summary>
		/// A CSS length in pixels (px, pt, em, % of aPercentOf); NaN when unreadable.
		/// </summary>
		internal static float ParseLength(string aValue, float aPercentOf, float aEm)
		{
			if (string.IsNullOrEmpty(aValue)) return float.NaN;
			string v = aValue.Trim().ToLowerInvariant();
			// The number is the leading run of digits, dots and minus signs; a value such as
			// "auto" leaves it empty and the result is NaN.
			string number = new string(v.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
			float value;
			if (!float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return float.NaN;
			string unit = v.Substring(number.Length).Trim();
			// Examples: "50%" of 600 is 300, "12pt" is 16, "1.5em" with aEm 16 is 24, and "10px",
			// "10" or an unknown unit give 10.
			switch (unit)
			{
				case "%": return aPercentOf * value / 100f;
				case "pt": return value * 96f / 72f;
				case "em": return value * aEm;
				default: return value;
			}
		}

		/// <summary>
		/// Builds the look of a node from its parent in a fixed order: tag defaults, th centering,
		/// the align attribute (blocks only), bgcolor, the inline style, and then the runtime
		/// style, which is applied last so it overrides the others.
		/// </summary>
		private HtmlTextLook LookOf(HtmlNode aNode, HtmlTextLook aParent)
		{
			HtmlTextLook look = aParent.Copy();
			look.Back = Color.Empty;
			switch (aNode.Name)
			{
				case "b": case "strong": case "th": look.Bold = true; break;
				case "i": case "em": case "cite": case "var": look.Italic = true; break;
				case "u": case "ins": look.Underline = true; break;
				case "s": case "strike": case "del": look.Strike = true; break;
				// Only anchors with href look like links.
				case "a": if (aNode.Attributes["href"] != null) { look.Underline = true; look.Color = Color.Blue; } break;
				// Example: at 12 points, sup becomes 9 points with a shift of -3.6 pixels.
				case "sup": look.Size *= 0.75f; look.Shift = -look.Size * 0.4f; break;
				case "sub": look.Size *= 0.75f; look.Shift = look.Size * 0.4f; break;
				// Only pre turns Pre on; code and tt change the family and keep the inherited Pre.
				case "pre": case "code": case "tt": look.Family = "Courier New"; look.Pre = aNode.Name == "pre" || look.Pre; break;
				// Heading sizes scale the parent's size, e.g. h1 under 10 points becomes 20
				// points.
				case "h1": look.Size = aParent.Size * 2f; look.Bold = true; break;
				case "h2": look.Size = aParent.Size * 1.5f; look.Bold = true; break;
				case "h3": look.Size = aParent.Size * 1.17f; look.Bold = true; break;
				case "h4": look.Bold = true; break;
				case "h5": look.Size = aParent.Size * 0.83f; look.Bold = true; break;
				case "h6": look.Size = aParent.Size * 0.67f; look.Bold = true; break;
				case "small": look.Size *= 0.83f; break;
				case "big": look.Size *= 1.2f; break;
				case "center": look.Align = "center"; break;
				case "font":
					string face = aNode.GetAttributeValue("face", null);
					// Takes the first family of a comma list, without its quotes.
					if (!string.IsNullOrEmpty(face)) look.Family = face.Split(',')[0].Trim().Trim('\'', '"');
					Color fontColor = ParseColor(aNode.GetAttributeValue("color", null));
					if (!fontColor.IsEmpty) look.Color = fontColor;
					break;
			}
			if (aNode.Name == "th") look.Align = "center";
			string align = aNode.GetAttributeValue("align", null);
			if (!string.IsNullOrEmpty(align) && HtmlDomUtils.IsBlock(aNode)) look.Align = align.ToLowerInvariant();
			Color bg = ParseColor(aNode.GetAttributeValue("bgcolor", null));
			if (!bg.IsEmpty) look.Back = bg;

			string css = aNode.GetAttributeValue("style", null);
			var declarations = css == null ? new List<KeyValuePair<string, string>>() : HtmlDomStyle.Parse(HtmlEntity.DeEntitize(css));
			foreach (var d in declarations)
				ApplyCss(look, aParent, d.Key, d.Value);
			var element = _Document.Wrap(aNode) as HtmlDomElement;
			if (element != null && element.RuntimeStyleIfAny != null)
			{
				foreach (var d in element.RuntimeStyleIfAny.Declarations)
					ApplyCss(look, aParent, d.Key, d.Value);
			}
			return look;
		}

		/// <summary>
		/// Applies one declaration to the look; comparisons use the lowercased value, but colors
		/// and family names use the original. Values such as "normal" or "500" turn Bold off, and
		/// "none" clears both decorations.
		/// </summary>
		private static void ApplyCss(HtmlTextLook aLook, HtmlTextLook aParent, string aName, string aValue)
		{
			string v = aValue.ToLowerInvariant();
			switch (aName)
			{
				case "font-weight": aLook.Bold = v == "bold" || v == "bolder" || v == "600" || v == "700" || v == "800" || v == "900"; break;
				case "font-style": aLook.Italic = v == "italic" || v == "oblique"; break;
				case "text-decoration": aLook.Underline = v.Contains("underline"); aLook.Strike = v.Contains("line-through"); break;
				case "color": { Color c = ParseColor(aValue); if (!c.IsEmpty) aLook.Color = c; } break;
				// Only the first word of a background counts, so "red url(x.png)" gives red.
				case "background-color": case "background": { Color c = ParseColor(aValue.Split(' ')[0]); if (!c.IsEmpty) aLook.Back = c; } break;
				case "text-align": aLook.Align = v; break;
				case "font-family": aLook.Family = aValue.Split(',')[0].Trim().Trim('\'', '"'); break;
				case "font-size":
					{
						// Percent and em are relative to the parent size in pixels; e.g. a parent
						// at 12 points is 16 px, "150%" gives 24 px, stored as 18 points.
						// Unreadable or non-positive sizes are ignored.
						float px = ParseLength(aValue, aParent.Size * 96f / 72f, aParent.Size * 96f / 72f);
						if (!float.IsNaN(px) && px > 0) aLook.Size = px * 72f / 96f;
					}
					break;
				// "pre", "pre-wrap" and "pre-line" turn Pre on; any other value turns it off.
				case "white-space": aLook.Pre = v.StartsWith("pre", StringComparison.Ordinal); break;
			}
		}

		/// <summary>
		/// Only the inline style is consulted, not the runtime style.
		/// </summary>
		private static bool IsDisplayNone(HtmlNode aNode)
		{
			string display = StyleValue(aNode, "display");
			return display != null && display.Trim().Equals("none", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Inline display "block" or "list-item" makes a block, any "inline..." value makes an
		/// inline element, and other values fall back to the tag's default.
		/// </summary>
		private static bool IsBlockNode(HtmlNode aNode)
		{
			string display = StyleValue(aNode, "display");
			if (display != null)
			{
				display = display.Trim().ToLowerInvariant();
				if (display == "block" || display == "list-item") return true;
				if (display.StartsWith("inline", StringComparison.Ordinal)) return false;
			}
			return HtmlDomUtils.IsBlock(aNode);
		}

		#endregion

		#region blocks

		/// <summary>
		/// Sends each child to its handler in a fixed order: text, then skipping hidden and
		/// non-element nodes, then br, hr, atoms, tables, blocks and inline elements.
		/// </summary>
		private void LayoutChildren(HtmlNode aContainer, HtmlTextLook aLook, float aLeft, float aRight)
		{
			// Counts the li children of this container so an ol can number them.
			int ordinal = 0;
			foreach (HtmlNode child in aContainer.ChildNodes)
			{
				if (child.NodeType == HtmlNodeType.Text)
				{
					if (_Document.IsVisibleText(child)) LayoutText(child, aLook);
					continue;
				}
				if (child.NodeType != HtmlNodeType.Element || HtmlDomUtils.IsHidden(child) || IsDisplayNone(child)) continue;
				HtmlTextLook look = LookOf(child, aLook);
				if (child.Name == "br")
				{
					// A zero-width, unlabeled box as tall as the font keeps an empty line at that
					// height; the flush then ends the line.
					AddAtomBox(child, 0, FontOf(look).GetHeight(_Graphics), null, look);
					FlushLine(look, true);
					continue;
				}
				if (child.Name == "hr")
				{
					// A rule ends the open line and takes 4 pixels of gap, an 8-pixel bar across
					// the whole width, and 4 more below it, with one stop before it in its parent.
					FlushLine(aLook);
					_Y += 4;
					Boxes.Add(new HtmlBox { Node = child, Rect = new RectangleF(aLeft, _Y, aRight - aLeft, 8), IsAtom = true, IsRule = true });
					AddStop(new HtmlPoint(child.ParentNode, child.ParentNode.ChildNodes.IndexOf(child)), aLeft, _Y, 8);
					_Y += 12;
					_LineIndex++;
					continue;
				}
				if (HtmlDomUtils.IsAtom(child))
				{
					// Width percentages are of the available width and height percentages of 200;
					// without a size an img is 32x32 and other atoms 120x22, and the width never
					// exceeds the available width.
					float em = look.Size * 96f / 72f;
					float width = ParseLength(StyleValue(child, "width") ?? child.GetAttributeValue("width", null), aRight - aLeft, em);
					float height = ParseLength(StyleValue(child, "height") ?? child.GetAttributeValue("height", null), 200, em);
					if (float.IsNaN(width)) width = child.Name == "img" ? 32 : 120;
					if (float.IsNaN(height)) height = child.Name == "img" ? 32 : 22;
					string label = child.GetAttributeValue("alt", null) ?? child.Name;
					AddAtomBox(child, Math.Min(width, aRight - aLeft), height, label, look);
					continue;
				}
				if (child.Name == "li") ordinal++;
				if (child.Name == "table")
				{
					FlushLine(aLook);
					LayoutTable(child, look, aLeft, aRight);
					continue;
				}
				// Block children of an ol get "n." as their marker and those of a ul a bullet;
				// LayoutBlock only draws it for li.
				if (IsBlockNode(child))
					LayoutBlock(child, look, aLeft, aRight, aContainer.Name == "ol" ? (ordinal.ToString(CultureInfo.InvariantCulture) + ".") : (aContainer.Name == "ul" ? "\u2022" : null));
				else
					LayoutInline(child, look, aLeft, aRight);
			}
		}

		/// <summary>
		/// Inline elements with children flow into the open line within the same bounds.
		/// </summary>
		private void LayoutInline(HtmlNode aElement, HtmlTextLook aLook, float aLeft, float aRight)
		{
			if (aElement.ChildNodes.Count == 0)
			{
				// an empty inline element (e.g. a fresh <strong>) still holds the caret
				Font font = FontOf(aLook);
				// The pending stop takes the line's alignment shift and vertical position once
				// FlushLine places it.
				var stop = new HtmlCaretStop { Point = new HtmlPoint(aElement, 0), X = _LineX, Height = font.GetHeight(_Graphics), Line = _LineIndex };
				_LineItems.Add(stop);
				return;
			}
			LayoutChildren(aElement, aLook, aLeft, aRight);
		}

		/// <summary>
		/// Lays out a block on lines of its own: tag margins in em, an indent, optional margin-left
		/// and width, then the content; the parent's line state is restored afterwards.
		/// </summary>
		private void LayoutBlock(HtmlNode aBlock, HtmlTextLook aLook, float aLeft, float aRight, string aMarker)
		{
			FlushLine(aLook);
			float em = aLook.Size * 96f / 72f;
			float marginTop = 0, marginBottom = 0, indent = 0;
			switch (aBlock.Name)
			{
				// Example: a p at 12 points has em = 16 px, so 8 pixels above and below.
				case "p": marginTop = marginBottom = em * 0.5f; break;
				case "h1": case "h2": case "h3": case "h4": case "h5": case "h6": marginTop = marginBottom = em * 0.4f; break;
				// A list nested directly in an li gets no vertical margins.
				case "ul": case "ol": indent = 28; marginTop = marginBottom = aBlock.ParentNode != null && (aBlock.ParentNode.Name == "li") ? 0 : em * 0.4f; break;
				case "blockquote": indent = 30; marginTop = marginBottom = em * 0.4f; break;
				case "dd": indent = 30; break;
				case "pre": marginTop = marginBottom = em * 0.4f; break;
			}
			float marginLeft = ParseLength(StyleValue(aBlock, "margin-left"), aRight - aLeft, em);
			if (!float.IsNaN(marginLeft)) indent += Math.Max(0, marginLeft);
			float left = aLeft + indent;
			// The content keeps a width of at least 20 pixels.
			float right = Math.Max(left + 20, aRight);
			float widthStyle = ParseLength(StyleValue(aBlock, "width"), aRight - aLeft, em);
			if (!float.IsNaN(widthStyle) && widthStyle > 20) right = Math.Min(right, left + widthStyle);

			_Y += marginTop;
			float top = _Y;
			// Remembered so a background or border box can be inserted ahead of the boxes of the
			// block's content.
			int boxIndex = Boxes.Count;
			string savedAlign = _LineAlign;
			float savedLeft = _LineLeft, savedRight = _LineRight;
			_LineAlign = aLook.Align;
			_LineLeft = left;
			_LineRight = right;
			_LineX = left;
			_LastWasSpace = true;
			int stopsBefore = Stops.Count;
			int runsBefore = Runs.Count;

			if (aMarker != null && aBlock.Name == "li")
				Boxes.Add(new HtmlBox { Node = aBlock, Rect = new RectangleF(left - 18, _Y, 16, FontOf(aLook).GetHeight(_Graphics)), Marker = aMarker, MarkerFont = FontOf(aLook), MarkerColor = aLook.Color });

			LayoutChildren(aBlock, aLook, left, right);
			FlushLine(aLook);
			// A block without content still gets a caret stop and a line of height; ul and ol do
			// not.
			if (Stops.Count == stopsBefore && Runs.Count == runsBefore && aBlock.Name != "ul" && aBlock.Name != "ol")
				AddEmptyStop(aBlock, aLook);

			float bottom = _Y;
			// A runtime border wins over an inline one.
			string border = RuntimeValue(aBlock, "border") ?? StyleValue(aBlock, "border");
			if (!aLook.Back.IsEmpty || !string.IsNullOrEmpty(border))
			{
				// The box is one pixel larger than the content on every side and at least 6 pixels
				// tall.
				var box = new HtmlBox { Node = aBlock, Rect = new RectangleF(left - 1, top - 1, right - left + 2, Math.Max(4, bottom - top) + 2), Fill = aLook.Back };
				ApplyBorder(box, border);
				Boxes.Insert(boxIndex, box);
			}
			_Y += marginBottom;
			_LineAlign = savedAlign;
			_LineLeft = savedLeft;
			_LineRight = savedRight;
			_LineX = savedLeft;
			_LastWasSpace = true;
		}

		/// <summary>
		/// Sets the border from a CSS border shorthand; any "none", or a value starting with "0",
		/// leaves the box without one.
		/// </summary>
		private static void ApplyBorder(HtmlBox aBox, string aBorder)
		{
			if (string.IsNullOrEmpty(aBorder)) return;
			string v = aBorder.ToLowerInvariant();
			if (v.Contains("none") || v.StartsWith("0", StringComparison.Ordinal)) return;
			aBox.Dashed = v.Contains("dashed") || v.Contains("dotted");
			Color color = Color.Empty;
			// The first word that reads as a color wins; e.g. "1px solid red" gives red, and no
			// color at all gives gray.
			foreach (string part in aBorder.Split(' '))
			{
				color = ParseColor(part);
				if (!color.IsEmpty) break;
			}
			aBox.Border = color.IsEmpty ? Color.Gray : color;
		}

		/// <summary>
		/// Puts a stop at (element, 0) on a line of its own, aligned within the current line
		/// bounds, and reserves that line's height.
		/// </summary>
		private void AddEmptyStop(HtmlNode aElement, HtmlTextLook aLook)
		{
			float height = FontOf(aLook).GetHeight(_Graphics);
			float x = _LineLeft;
			if (aLook.Align == "center") x = (_LineLeft + _LineRight) / 2;
			else if (aLook.Align == "right") x = _LineRight - 1;
			AddStop(new HtmlPoint(aElement, 0), x, _Y, height);
			_Y += height;
			_LineIndex++;
		}

		private void AddStop(HtmlPoint aPoint, float aX, float aTop, float aHeight)
		{
			// The stop takes the current line index.
			Stops.Add(new HtmlCaretStop { Point = aPoint, X = aX, Top = aTop, Height = aHeight, Line = _LineIndex });
		}

		#endregion

		#region tables

		/// <summary>
		/// Places each cell on a grid: a cell starts at the first free column of its row, and its
		/// colspan and rowspan claim slots in this and the following rows. Example: row 0 has A
		/// (rowspan 2) and B, and row 1 has C; A holds map[1][0], so C goes to column 1.
		/// </summary>
		private void LayoutTable(HtmlNode aTable, HtmlTextLook aLook, float aLeft, float aRight)
		{
			List<HtmlNode> rows = HtmlDomUtils.TableRows(aTable).ToList();
			var starts = new List<Tuple<HtmlNode, int, int>>(); // cell, row, column
			var map = new List<HtmlNode[]>();
			int columns = 0;
			for (int r = 0; r < rows.Count; r++)
			{
				while (map.Count <= r) map.Add(new HtmlNode[0]);
				int c = 0;
				foreach (HtmlNode cell in HtmlDomUtils.RowCells(rows[r]))
				{
					while (c < map[r].Length && map[r][c] != null) c++;
					int colSpan = HtmlDomUtils.Span(cell, "colspan"), rowSpan = HtmlDomUtils.Span(cell, "rowspan");
					for (int i = 0; i < rowSpan; i++)
					{
						while (map.Count <= r + i) map.Add(new HtmlNode[0]);
						if (map[r + i].Length < c + colSpan)
						{
							var wider = new HtmlNode[c + colSpan];
							Array.Copy(map[r + i], wider, map[r + i].Length);
							map[r + i] = wider;
						}
						for (int j = 0; j < colSpan; j++) map[r + i][c + j] = cell;
					}
					starts.Add(Tuple.Create(cell, r, c));
					c += colSpan;
				}
				columns = Math.Max(columns, map[r].Length);
			}
			// Also counts the width of rows created only by rowspans.
			columns = Math.Max(columns, map.Count == 0 ? 0 : map.Max(m => m.Length));
			float em = aLook.Size * 96f / 72f;
			float available = aRight - aLeft;
			string widthText = StyleValue(aTable, "width") ?? aTable.GetAttributeValue("width", null);
			float width = ParseLength(widthText, available, em);
			// A width under 20 or unreadable uses the full width; in any case the table never
			// exceeds the available width.
			if (float.IsNaN(width) || width < 20) width = available;
			width = Math.Min(width, available);
			float left = aLeft;
			if (aLook.Align == "center" || string.Equals(aTable.GetAttributeValue("align", ""), "center", StringComparison.OrdinalIgnoreCase))
				left = aLeft + (available - width) / 2;
			const float pad = 3;
			// Columns share the width equally, e.g. 600 pixels over 3 columns gives 200 each.
			float columnWidth = columns == 0 ? width : width / columns;

			string tableBorder = RuntimeValue(aTable, "border") ?? StyleValue(aTable, "border");
			int borderAttribute = aTable.GetAttributeValue("border", 0);
			float top = _Y + 2;
			// The row count includes rows created only by rowspans.
			var rowHeights = new float[Math.Max(rows.Count, map.Count)];
			var cellHeights = new Dictionary<HtmlNode, float>();
			float rowTop = top;
			// The extra entry holds the table's bottom.
			var rowTops = new float[rowHeights.Length + 1];
			for (int r = 0; r < rowHeights.Length; r++)
			{
				rowTops[r] = rowTop;
				// A row is at least one em plus the padding above and below.
				rowHeights[r] = em + 2 * pad;
				foreach (var start in starts.Where(s => s.Item2 == r))
				{
					HtmlNode cell = start.Item1;
					float x = left + start.Item3 * columnWidth;
					float w = HtmlDomUtils.Span(cell, "colspan") * columnWidth;
					HtmlTextLook cellLook = LookOf(cell, aLook);
					float savedY = _Y;
					// Each cell's content is laid out at its final place directly into the shared
					// lists, then _Y is restored and only the measured height is kept.
					_Y = rowTop + pad;
					LayoutBlockContent(cell, cellLook, x + pad, x + w - pad);
					float height = _Y - rowTop + pad;
					_Y = savedY;
					cellHeights[cell] = height;
					// Cells spanning several rows do not stretch their first row.
					if (HtmlDomUtils.Span(cell, "rowspan") == 1) rowHeights[r] = Math.Max(rowHeights[r], height);
				}
				// The last row a spanning cell covers grows to fit it; e.g. a 60-pixel cell over
				// rows 0-1 with row 0 at 25 makes row 1 at least 35.
				foreach (var start in starts.Where(s => s.Item2 + HtmlDomUtils.Span(s.Item1, "rowspan") - 1 == r && HtmlDomUtils.Span(s.Item1, "rowspan") > 1))
				{
					float above = 0;
					for (int i = start.Item2; i < r; i++) above += rowHeights[i];
					rowHeights[r] = Math.Max(rowHeights[r], cellHeights[start.Item1] - above);
				}
				rowTop += rowHeights[r];
			}
			rowTops[rowHeights.Length] = rowTop;

			int insertAt = Boxes.Count;
			var cellBoxes = new List<HtmlBox>();
			foreach (var start in starts)
			{
				HtmlNode cell = start.Item1;
				// A rowspan reaching past the last row is cut at the table's end.
				int rowSpan = Math.Min(HtmlDomUtils.Span(cell, "rowspan"), rowHeights.Length - start.Item2);
				float x = left + start.Item3 * columnWidth;
				float w = HtmlDomUtils.Span(cell, "colspan") * columnWidth;
				float y = rowTops[start.Item2];
				float h = rowTops[start.Item2 + rowSpan] - y;
				var box = new HtmlBox { Node = cell, Rect = new RectangleF(x, y, w, h), Fill = LookOf(cell, aLook).Back };
				// The cell's runtime or inline border wins, then the table's border style; a
				// border attribute above 0 gives a gray border otherwise.
				string cellBorder = RuntimeValue(cell, "border") ?? StyleValue(cell, "border") ?? tableBorder;
				if (!string.IsNullOrEmpty(cellBorder)) ApplyBorder(box, cellBorder);
				else if (borderAttribute > 0) box.Border = Color.Gray;
				cellBoxes.Add(box);
			}
			var tableBox = new HtmlBox { Node = aTable, Rect = new RectangleF(left, top, width, rowTop - top), Fill = aLook.Back };
			if (!string.IsNullOrEmpty(tableBorder)) ApplyBorder(tableBox, tableBorder);
			else if (borderAttribute > 0) tableBox.Border = Color.Gray;
			// The table box and then the cell boxes are added after any boxes the cells' content
			// already added.
			Boxes.Insert(insertAt, tableBox);
			Boxes.InsertRange(insertAt + 1, cellBoxes);
			_Y = rowTop + 4;
			_LineIndex++;
		}

		/// <summary>
		/// A cell's content as a block of its own between aLeft and aRight, from _Y down.
		/// </summary>
		private void LayoutBlockContent(HtmlNode aCell, HtmlTextLook aLook, float aLeft, float aRight)
		{
			string savedAlign = _LineAlign;
			float savedLeft = _LineLeft, savedRight = _LineRight;
			_LineAlign = aLook.Align;
			_LineLeft = aLeft;
			// The cell's content keeps a width of at least 10 pixels.
			_LineRight = Math.Max(aLeft + 10, aRight);
			_LineX = aLeft;
			_LastWasSpace = true;
			_LineIndex++;
			int stopsBefore = Stops.Count, runsBefore = Runs.Count;
			LayoutChildren(aCell, aLook, _LineLeft, _LineRight);
			FlushLine(aLook);
			if (Stops.Count == stopsBefore && Runs.Count == runsBefore)
				AddEmptyStop(aCell, aLook);
			_LineAlign = savedAlign;
			_LineLeft = savedLeft;
			_LineRight = savedRight;
			_LineX = savedLeft;
			_LastWasSpace = true;
		}

		#endregion

		#region inline content and lines

		/// <summary>
		/// Splits a text node into runs: a pre newline, collapsed white space, and words (in pre,
		/// everything up to a newline).
		/// </summary>
		private void LayoutText(HtmlNode aText, HtmlTextLook aLook)
		{
			string text = HtmlDomUtils.TextOf(aText);
			Font font = FontOf(aLook);
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				if (aLook.Pre && c == '\n')
				{
					// The newline keeps a zero-width place so the caret can stand before and after
					// it.
					AddRun(aText, i, i + 1, string.Empty, aLook, font, new float[] { 0, 0 });
					FlushLine(aLook, true);
					i++;
					continue;
				}
				if (!aLook.Pre && (c == ' ' || c == '\t' || c == '\r' || c == '\n'))
				{
					int j = i;
					while (j < text.Length && (text[j] == ' ' || text[j] == '\t' || text[j] == '\r' || text[j] == '\n')) j++;
					if (!_LastWasSpace)
					{
						float w = CharWidth(font, ' ');
						var xs = new float[j - i + 1];
						for (int k = 1; k < xs.Length; k++) xs[k] = w;
						AddRun(aText, i, j, " ", aLook, font, xs);
						_LastWasSpace = true;
					}
					else
					{
						// collapsed white space: its places all show at the same spot
						AddRun(aText, i, j, string.Empty, aLook, font, new float[j - i + 1]);
					}
					i = j;
					continue;
				}
				int end = i;
				while (end < text.Length && !(text[end] == ' ' || text[end] == '\t' || text[end] == '\r' || text[end] == '\n' || (aLook.Pre && text[end] == '\n'))) end++;
				if (aLook.Pre)
				{
					end = i;
					while (end < text.Length && text[end] != '\n') end++;
				}
				var positions = new float[end - i + 1];
				// Running offsets: "ab" gives [0, width of a, width of a + width of b].
				for (int k = i; k < end; k++) positions[k - i + 1] = positions[k - i] + CharWidth(font, text[k]);
				float width = positions[positions.Length - 1];
				// A word that does not fit moves to a new line, unless the line is empty; a word
				// longer than the line overflows it. Pre text never wraps.
				if (_LineX + width > _LineRight && _LineItems.Count > 0 && !aLook.Pre)
					FlushLine(aLook);
				// No-break spaces and tabs are drawn as spaces, matching how CharWidth measures
				// them.
				AddRun(aText, i, end, text.Substring(i, end - i).Replace('\u00A0', ' ').Replace('\t', ' '), aLook, font, positions);
				_LastWasSpace = false;
				i = end;
			}
		}

		/// <summary>
		/// Adds a run to the open line at _LineX and moves _LineX past its width; its Rect.Y holds
		/// the look's shift until FlushLine.
		/// </summary>
		private void AddRun(HtmlNode aNode, int aStart, int aEnd, string aDisplay, HtmlTextLook aLook, Font aFont, float[] aCharX)
		{
			float width = aCharX[aCharX.Length - 1];
			var run = new HtmlTextRun
			{
				Node = aNode, Start = aStart, End = aEnd, Display = aDisplay, Font = aFont, Color = aLook.Color, Back = aLook.Back, CharX = aCharX,
				Rect = new RectangleF(_LineX, aLook.Shift, width, aFont.GetHeight(_Graphics))
			};
			_LineItems.Add(run);
			_LineX += width;
		}

		private void AddAtomBox(HtmlNode aNode, float aWidth, float aHeight, string aLabel, HtmlTextLook aLook)
		{
			// Atoms wrap like words.
			if (_LineX + aWidth > _LineRight && _LineItems.Count > 0) FlushLine(aLook);
			// Unlabeled atoms (a br) get no fill or border; labeled ones get a gray border and a
			// light fill.
			var box = new HtmlBox { Node = aNode, Rect = new RectangleF(_LineX, 0, aWidth, aHeight), IsAtom = true, Label = aLabel, Border = aLabel == null ? Color.Empty : Color.DarkGray, Fill = aLabel == null ? Color.Empty : Color.FromArgb(240, 240, 240) };
			_LineItems.Add(box);
			_LineX += aWidth;
			// After a br, leading white space on the next line collapses.
			_LastWasSpace = aNode.Name == "br";
		}

		/// <summary>
		/// Ends the line: its height is its tallest item, items sit on its bottom, the alignment
		/// moves them.
		/// </summary>
		private void FlushLine(HtmlTextLook aLook, bool aForced = false)
		{
			// A line with no items adds no height, so repeated flushes between blocks are
			// harmless.
			if (_LineItems.Count == 0)
			{
				_LineX = _LineLeft;
				return;
			}
			float height = 0;
			foreach (object item in _LineItems)
			{
				var run = item as HtmlTextRun;
				var box = item as HtmlBox;
				var stop = item as HtmlCaretStop;
				if (run != null) height = Math.Max(height, run.Rect.Height);
				if (box != null) height = Math.Max(height, box.Rect.Height);
				if (stop != null) height = Math.Max(height, stop.Height);
			}
			if (height <= 0) height = FontOf(aLook).GetHeight(_Graphics);
			float used = _LineX - _LineLeft;
			float shift = 0;
			// Example: bounds 4 to 404 with 300 pixels used shift the items by 50 when centered or
			// 100 when right-aligned; an overflowing line is not shifted.
			if (_LineAlign == "center") shift = Math.Max(0, (_LineRight - _LineLeft - used) / 2);
			else if (_LineAlign == "right") shift = Math.Max(0, _LineRight - _LineLeft - used);
			foreach (object item in _LineItems)
			{
				var run = item as HtmlTextRun;
				var box = item as HtmlBox;
				var stop = item as HtmlCaretStop;
				if (run != null)
				{
					// Runs sit on the line's bottom, then move by their look's shift; e.g. a
					// 15-pixel run with shift -3 on a 20-pixel line starts 2 pixels below the
					// line's top.
					run.Rect = new RectangleF(run.Rect.X + shift, _Y + height - run.Rect.Height + run.Rect.Y, run.Rect.Width, run.Rect.Height);
					run.Line = _LineIndex;
					Runs.Add(run);
					// One stop per place, so a 3-character run gives 4 stops, and neighbouring
					// runs give two stops at their shared edge.
					for (int k = 0; k < run.CharX.Length; k++)
						AddStop(new HtmlPoint(run.Node, run.Start + k), run.Rect.X + run.CharX[k], _Y, height);
				}
				else if (box != null)
				{
					box.Rect = new RectangleF(box.Rect.X + shift, _Y + height - box.Rect.Height, box.Rect.Width, box.Rect.Height);
					Boxes.Add(box);
					HtmlNode parent = box.Node.ParentNode;
					int index = parent.ChildNodes.IndexOf(box.Node);
					AddStop(new HtmlPoint(parent, index), box.Rect.X, _Y, height);
					// A br gets no stop after it; the next line's first stop stands for that
					// place.
					if (box.Node.Name != "br") AddStop(new HtmlPoint(parent, index + 1), box.Rect.Right, _Y, height);
				}
				else if (stop != null)
				{
					// Pending stops of empty inline elements take the same alignment shift.
					AddStop(stop.Point, stop.X + shift, _Y, height);
				}
			}
			_LineItems.Clear();
			_Y += height;
			_LineIndex++;
			_LineX = _LineLeft;
			_LastWasSpace = true;
		}

		#endregion
	}
}
