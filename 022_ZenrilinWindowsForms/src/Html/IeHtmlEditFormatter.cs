using System.Linq;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html
{
	/// <summary>
	/// Tidies markup that came out of an HTML editor into one consistent form: tag and attribute
	/// names in lower case, every attribute value in double quotes, empty elements closed in XHTML
	/// style ("&lt;br /&gt;"). Text, comments and the order of everything stay as they are.
	/// </summary>
	public static class IeHtmlEditFormatter
	{
		public static string FormatFromHtmlEdit(string aHtml)
		{
			if (string.IsNullOrEmpty(aHtml)) return aHtml ?? string.Empty;
			var doc = new HtmlDocument();
			doc.OptionOutputOriginalCase = false;
			doc.OptionWriteEmptyNodes = true;
			doc.LoadHtml(aHtml);
			foreach (HtmlNode node in doc.DocumentNode.Descendants().Where(n => n.NodeType == HtmlNodeType.Element))
			{
				foreach (HtmlAttribute attribute in node.Attributes)
				{
					if (attribute.Value != null && attribute.Value.Contains("\""))
						attribute.Value = attribute.Value.Replace("\"", "&quot;");
					attribute.QuoteType = AttributeValueQuote.DoubleQuote;
				}
			}
			return doc.DocumentNode.OuterHtml;
		}
	}
}
