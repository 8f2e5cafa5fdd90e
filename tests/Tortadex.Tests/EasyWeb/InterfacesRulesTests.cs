/*
 * Checks price rounding, the object and URL identifiers, the HTML cleaner and language texts
 * directly against EasyWeb.Interfaces, with no server or form. Each test builds its values inline
 * and asserts on what comes back.
 */
using System;
using EasyWeb.Interfaces;
using EasyWeb.Interfaces.HtmlFormatting;
using Xunit;
using Zenrilin.Data.Transport;

namespace Tortadex.Tests.EasyWeb
{
	/// <summary>
	/// Rules of EasyWeb.Interfaces that the EasyWeb editors rest on.
	/// </summary>
	public class InterfacesRulesTests
	{
		/// <summary>
		/// Each row traces one identifier: "1_U" takes 12.30 to 13.00, "0_90_c" takes 12.30 to
		/// 11.90. An unknown identifier still yields a variant, taking 2.345 to 2.35.
		/// </summary>
		[Theory]
		[InlineData("1_U", 12.30, 13.00)]
		[InlineData("0_90_u", 12.30, 12.90)]
		[InlineData("0_90_c", 12.30, 11.90)]
		[InlineData("9_d", 127.00, 119.00)]
		[InlineData("0_5_c", 2.25, 2.50)]
		[InlineData("no_such_rule", 2.345, 2.35)]
		public void PriceRoundsByTheVariantNamedByIdentifier(string identifier, double price, double expected)
		{
			var variant = PriceUtils.CreatePriceRoundingVariant(identifier);
			// The values arrive as double because an attribute argument cannot be decimal, so both
			// are cast before comparing.
			Assert.Equal((decimal) expected, PriceUtils.Round(variant, (decimal) price));
		}

		[Fact]
		public void ObjectIdentifierParsesEitherDelimiterAndTravels()
		{
			var guid = new Guid("0a1b2c3d-4e5f-4061-8273-94a5b6c7d8e9");
			// The surrounding spaces and the '|' delimiter are accepted, but ToString writes ':'.
			Assert.True(EwObjectIdentifier.TryParse(" ewi|" + guid + " ", out var parsed));
			Assert.True(parsed.IsEwItem);
			Assert.Equal(guid, parsed.ObjectIdAsGuid);
			Assert.Equal("ewi:" + guid, parsed.ToString());
			// Here the prefix equals the guid's first two hex digits.
			Assert.Equal("0a", parsed.GetDirectorySpreadPrefix());
			Assert.False(EwObjectIdentifier.TryParse("no-delimiter", out _));

			var ms = new System.IO.MemoryStream();
			parsed.Serialize(new TransportWriter(ms));
			// Rewound so the reader starts at the bytes just written, not at the stream's end.
			ms.Position = 0;
			var read = new EwObjectIdentifier();
			read.Deserialize(new TransportReader(ms));
			Assert.Equal(parsed, read);
		}

		[Fact]
		public void CleanerKeepsTheTextOfListsAndNestedTags()
		{
			string list = HtmlCleaner.Clean("<ul><li>One</li><li>Two</li></ul>", HtmlCleanerOptions.ConvertLists, HtmlCleanerFormat.Nothing);
			// Converted list items come out joined by a line break tag, with optional whitespace
			// around it.
			Assert.Matches("One\\s*<br />\\s*Two", list);
			string nested = HtmlCleaner.Clean("<p><b>Hello <b>world</b></b></p>", HtmlCleanerOptions.KeepTextFormat, HtmlCleanerFormat.Bold);
			Assert.Contains("Hello", nested);
			Assert.Contains("world", nested);
		}

		[Fact]
		public void UrlIdentifierKeepsItsSuffix()
		{
			// The guid comes first, then the language after its dash, then the suffix after the
			// slash.
			var identifier = new EwUrlIdentifier("0a1b2c3d-4e5f-4061-8273-94a5b6c7d8e9-cs/images/logo.png");
			Assert.Equal("cs", identifier.Lang);
			Assert.Equal("images/logo.png", identifier.Sufix);
			Assert.Equal("0a1b2c3d-4e5f-4061-8273-94a5b6c7d8e9-cs/images/logo.png", identifier.IdentifierString);
		}

		[Fact]
		public void LangTextFallsBackToDefaultAndDropsItWhenAsked()
		{
			var texts = new LangTextData();
			texts.SetText("title", "", "Default");
			texts.SetText("title", "de-CH", "Titel");
			// The key matches regardless of case, and "de" finds the "de-CH" text; "fr" has none
			// and gets the text stored under the empty language.
			Assert.Equal("Titel", texts.GetText("TITLE", "de"));
			Assert.Equal("Default", texts.GetText("title", "fr"));
			// Passing false turns the fallback off, so the result is null.
			Assert.Null(texts.GetText("title", "fr", false));

			var copy = new LangTextData(new LangTextData(true) { }.Serialize());
			Assert.Equal(0, copy.ItemsCount);
			var source = new LangTextData(true);
			source.SetText("title", "", "Default");
			source.SetText("title", "de", "Titel");
			copy = new LangTextData(source.Serialize());
			Assert.Equal("Titel", copy.GetText("title", "de"));
			// The copy comes from the data of a LangTextData created with true: "fr" gives null
			// although a default was set.
			Assert.Null(copy.GetText("title", "fr"));

			var context = new XmlPropertiesLangContextData("de");
			// Texts are read from names built as the prefix, an underscore, then the language or
			// "default".
			context.LoadTexts(new global::Zenrilin.NamedParams { { "Title_default", "Default" }, { "Title_de", "Titel" }, { "Width", 640 } }, "Title");
			Assert.Equal("Titel", context.GetTextForLanguage("de"));
			Assert.Equal("Default", context.GetTextForLanguage("fr"));
		}
	}
}
