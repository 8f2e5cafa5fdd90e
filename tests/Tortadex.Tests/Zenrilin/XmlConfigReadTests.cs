/*
 * Checks the Zenrilin.Xml attribute readers on one shared element: the string reader tells an
 * absent attribute from an empty one, typed readers return the default when the value is absent or
 * unparsable, and the reads that demand a value throw ZenrilinException.
 */
using System.Xml.Linq;
using Xunit;
using Zenrilin;
using Zenrilin.Xml;

namespace Tortadex.Tests.Zenrilin
{
	/// <summary>
	/// The attribute readers that every configuration handler rests on.
	/// </summary>
	public class XmlConfigReadTests
	{
		private static readonly XElement Handler = XElement.Parse(
			"<mdi tab_title='' width='640' bad_width='12.5' show_tabs='yes' on_demand='maybe'/>");

		[Fact]
		public void StringDefaultAppliesOnlyWhenAttributeIsAbsent()
		{
			Assert.Equal("Desktop", Handler.GetAttribute("missing", "Desktop"));
			// A present empty attribute returns "", not the default.
			Assert.Equal("", Handler.GetAttribute("tab_title", "Desktop"));
			Assert.Equal("", Handler.GetAttribute("missing"));
			var ex = Assert.Throws<ZenrilinException>(() => Handler.GetAttribute("missing", true));
			Assert.Contains("missing", ex.Message);
		}

		[Fact]
		public void TypedReadersFallBackToTheirDefaults()
		{
			Assert.Equal(640, Handler.GetAttributeInt32("width", 1));
			// "12.5" is not an Int32, so the default 1 comes back.
			Assert.Equal(1, Handler.GetAttributeInt32("bad_width", 1));
			Assert.Equal(1, Handler.GetAttributeInt32("missing", 1));
			// "yes" is read as true against a default of false.
			Assert.True(Handler.GetAttributeBoolean("show_tabs", false));
			Assert.True(Handler.GetAttributeBoolean("on_demand", true));
			Assert.False(Handler.GetAttributeBoolean("missing", false));
			Assert.Throws<ZenrilinException>(() => Handler.GetAttributeInt32("missing"));
		}
	}
}
