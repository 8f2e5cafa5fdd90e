/*
 * Exercises DurationHelper's parsing and formatting of time spans, and the XtraDurationEdit that
 * uses them. Parse takes a display pattern and a text and accepts bare numbers, colon-separated
 * values and unit-suffixed parts. Formatting reads the pattern and rounding settings from a
 * RepositoryItemDurationEdit and is checked by parsing its output back.
 */
using System;
using Xunit;
using Zenrilin.Windows.Forms.DevExpress;

namespace Tortadex.Tests.Zenrilin
{
	/// <summary>
	/// The duration editor's parsing and formatting, with the settings of its repository item.
	/// </summary>
	public class DurationEditTests
	{
		[Theory]
		[InlineData(DurationDisplayPatterns.hm, "1:30", 0, 1, 30, 0)]
		[InlineData(DurationDisplayPatterns.h, "2", 0, 2, 0, 0)]
		[InlineData(DurationDisplayPatterns.dhms, "1d 2h 3m 4s", 1, 2, 3, 4)]
		[InlineData(DurationDisplayPatterns.hms, "-1h 30m", 0, -1, -30, 0)]
		public void ParsesBareSeparatedAndUnitForms(DurationDisplayPatterns pattern, string text, int d, int h, int m, int s)
		{
			Assert.Equal(new TimeSpan(d, h, m, s), DurationHelper.Parse(pattern, text));
		}

		[Fact]
		public void RefusesAUnitGivenTwiceAndText()
		{
			Assert.Throws<ArgumentException>(() => DurationHelper.Parse(DurationDisplayPatterns.dhms, "1h 2h"));
			Assert.Throws<ArgumentException>(() => DurationHelper.Parse(DurationDisplayPatterns.hm, "an hour"));

			// Leaving the editor with such text cancels validation, without an exception.
			using (var edit = new XtraDurationEdit())
			{
				edit.Properties.DisplayPattern = DurationDisplayPatterns.hm;
				edit.Text = "an hour";
				var leaving = new System.ComponentModel.CancelEventArgs();
				// OnValidating is protected, so it is invoked by reflection to stand for leaving
				// the field; the text that cannot be parsed sets Cancel instead of throwing.
				typeof(System.Windows.Forms.Control).GetMethod("OnValidating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(edit, new object[] { leaving });
				Assert.True(leaving.Cancel);
			}
		}

		[Fact]
		public void FormatsByThePatternOfTheEditorSettings()
		{
			var properties = new RepositoryItemDurationEdit { DisplayPattern = DurationDisplayPatterns.hm };
			var formatted = DurationHelper.GetFormattedValue(properties, new TimeSpan(1, 30, 0));
			Assert.Equal(new TimeSpan(1, 30, 0), DurationHelper.Parse(DurationDisplayPatterns.hm, formatted));
			Assert.StartsWith("-", DurationHelper.GetFormattedValue(properties, new TimeSpan(-2, 0, 0)));
			// The plain number 5400 formats the same as 1 h 30 min, so it is read as seconds;
			// DBNull formats to null.
			Assert.Equal(formatted, DurationHelper.GetFormattedValue(properties, 5400));
			Assert.Null(DurationHelper.GetFormattedValue(properties, DBNull.Value));
			var truncating = new RepositoryItemDurationEdit { DisplayPattern = DurationDisplayPatterns.h, FractionRoundType = DurationFractionRoundTypes.Truncate, FractionRoundPrecision = 2 };
			// 2:33:36 is exactly 2.56 hours, so truncating to two decimal places loses nothing and
			// the parse gives back the same span.
			Assert.Equal(new TimeSpan(2, 33, 36), DurationHelper.Parse(DurationDisplayPatterns.h, DurationHelper.GetFormattedValue(truncating, new TimeSpan(2, 33, 36))));
		}
	}
}
