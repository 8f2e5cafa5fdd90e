/*
 * Settings a duration display reads: which day, hour, minute and second parts appear, the text
 * after each part, how the fraction is rounded and to what precision, and what to show for null or
 * zero values.
 */
namespace Zenrilin.Windows.Forms.DevExpress
{
  public enum DurationDisplayPatterns { dhms, dhm, dh, d, hms, hm, h, ms, m, s, }
  public enum DurationFractionRoundTypes { Round, Truncate, None }

  public interface IDurationFormatProperties
  {
    DurationDisplayPatterns DisplayPattern { get; set; }
    string DaySeparator { get; set; }
    string HourSeparator { get; set; }
    string MinuteSeparator { get; set; }
    string SecondSeparator { get; set; }
    DurationFractionRoundTypes FractionRoundType { get; set; }
    byte FractionRoundPrecision { get; set; }
    bool ShowSeparatorAfterTrailingPart { get; set; }
    string NullValuePrompt { get; set; }
    bool ShowZeroValueNaked { get; set; }
  }
}
