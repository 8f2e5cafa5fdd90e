/*
 * Converts durations between TimeSpan values and display strings under a DurationDisplayPatterns
 * value whose name letters (d, h, m, s) choose the parts to show. GetFormattedValue turns an int
 * of seconds, a long of ticks or a TimeSpan into text. It calls GetTimeSpanPartFormattedValue once
 * per pattern letter and tells it whether that letter is first and last. Parse reads text back: it
 * tries a bare signed number, then unit-suffixed parts such as "1d 2h", then colon-separated
 * forms, and throws ArgumentException when none fits. The parsers add each part to
 * DateTime.MinValue and subtract it again, so each magnitude is built non-negative and a leading
 * minus is applied by negating the result.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zenrilin.Utils;

namespace Zenrilin.Windows.Forms.DevExpress
{
	public class DurationHelper
	{
		/// <summary>
		/// Defaults used when the format properties leave a separator null, plus reference values
		/// for the other format settings.
		/// </summary>
		public const DurationDisplayPatterns DefaultDisplayPattern = DurationDisplayPatterns.h;
		public const string DefaultDaySeparator = ".";
		public const string DefaultHourSeparator = ":";
		public const string DefaultMinuteSeparator = ":";
		public const string DefaultSecondSeparator = "";
		public const DurationFractionRoundTypes DefaultFractionRoundType = DurationFractionRoundTypes.Round;
		public const byte DefaultFractionRoundPrecision = 2;
		public const bool DefaultShowSeparatorAfterTrailingPart = true;

		/// <summary>
		/// Both the integer and the fraction group are optional, so this also matches an empty
		/// string; comma and dot are both accepted as the decimal mark.
		/// </summary>
		private const string cDecimalNumberPattern = @"(\d+)?([,\.]\d+)?";
		private const string cNumberPattern = @"\d+";
		private const string cSignPattern = @"[-+]";

		/// <summary>
		/// Picks the numeric value for one part and formats it with its separator. A leading part
		/// takes the whole total, so larger units missing from the pattern are folded in: pattern
		/// "hm" with 1 day 2 hours shows 26 hours. A middle part takes only its own component. A
		/// trailing part also carries the smaller units as a fraction, so 1h30m45s under "hm" gives
		/// 1 and 30.75.
		/// </summary>
		private static string GetTimeSpanPartFormattedValue(IDurationFormatProperties aFormatProperties, TimeSpan aTimeSpan, char aDurationPartId, bool aIsLeadingPart, bool aIsTrailingPart, int aFractionRoundPrecision)
		{
			double aDoubleValue;
			string aSeparator;
			switch (aDurationPartId)
			{
				case 'd':
					{
						// For d, a trailing part uses TotalDays to keep the fraction of a day;
						// otherwise the Days component is used.
						aDoubleValue = aIsTrailingPart ? aTimeSpan.TotalDays : aTimeSpan.Days;
						aSeparator = aFormatProperties.DaySeparator ?? DefaultDaySeparator;
						break;
					}
				case 'h':
					{
						if (aIsTrailingPart)
						{
							if (aIsLeadingPart)
							{
								aDoubleValue = aTimeSpan.TotalHours;
							}
							else
							{
								// Days are left out because a leading d part has already shown
								// them; minutes and seconds become the fraction of the hour, and
								// milliseconds are ignored.
								aDoubleValue = ((aTimeSpan.Hours * (double)60 + aTimeSpan.Minutes) * 60 + aTimeSpan.Seconds) / (3600);
							}
						}
						else if (aIsLeadingPart)
						{
							aDoubleValue = Math.Floor(aTimeSpan.TotalHours);
						}
						else
						{
							aDoubleValue = aTimeSpan.Hours;
						}

						aSeparator = aFormatProperties.HourSeparator ?? DefaultHourSeparator;
						break;
					}
				case 'm':
					{
						if (aIsTrailingPart)
						{
							if (aIsLeadingPart)
							{
								aDoubleValue = aTimeSpan.TotalMinutes;
							}
							else
							{
								// For example, 30 minutes 45 seconds gives (1800 + 45) / 60 =
								// 30.75.
								aDoubleValue = (aTimeSpan.Minutes * 60 + aTimeSpan.Seconds) / (double)60;
							}
						}
						else if (aIsLeadingPart)
						{
							aDoubleValue = Math.Floor(aTimeSpan.TotalMinutes);
						}
						else
						{
							aDoubleValue = aTimeSpan.Minutes;
						}

						aSeparator = aFormatProperties.MinuteSeparator ?? DefaultMinuteSeparator;
						break;
					}
				case 's':
					{
						if (aIsTrailingPart)
						{
							if (aIsLeadingPart)
							{
								aDoubleValue = aTimeSpan.TotalSeconds;
							}
							else
							{
								// A trailing seconds part after larger parts shows whole seconds
								// only, so any fraction it gets comes from rounding alone.
								aDoubleValue = aTimeSpan.Seconds;
							}
						}
						else
						{
							aDoubleValue = aTimeSpan.Seconds;
						}

						aSeparator = aFormatProperties.SecondSeparator ?? DefaultSecondSeparator;
						break;
					}
				default:
					{
						throw new NotSupportedException(string.Format("Unsupported duration part id ({0})", aDurationPartId));
					}
			}

			// Rounding applies only to the trailing part, the only one that carries a fraction.
			if (aIsTrailingPart)
			{
				if (aFormatProperties.FractionRoundType == DurationFractionRoundTypes.Truncate)
				{
					// Truncation is done in decimal so that values such as 30.75 at precision 1
					// become 307.5, floor 307, then 30.7 without binary rounding noise.
					decimal aFactor = (decimal)Math.Pow(10, aFractionRoundPrecision);
					aDoubleValue = (double)(Math.Floor((decimal)aDoubleValue * aFactor) / aFactor);
				}
				else
				{
					aDoubleValue = Math.Round(aDoubleValue, aFractionRoundPrecision);
				}

				// With ShowZeroValueNaked and a single-letter pattern, a value that rounds to zero
				// gets no fraction digits, so it shows as 0 instead of 0.00.
				if (aFormatProperties.ShowZeroValueNaked)
				{
					if (aFormatProperties.DisplayPattern == DurationDisplayPatterns.d ||
						aFormatProperties.DisplayPattern == DurationDisplayPatterns.h ||
						aFormatProperties.DisplayPattern == DurationDisplayPatterns.m ||
						aFormatProperties.DisplayPattern == DurationDisplayPatterns.s)
					{
						if (Math.Round(aDoubleValue, aFractionRoundPrecision) == 0)
						{
							aFractionRoundPrecision = 0;
						}
					}
				}
			}

			// Builds a composite format such as "{0:00.00}{1}": "0" or "00" sets the minimum
			// integer digits for a leading or a following part, and the zero fraction digits
			// appear only for the trailing part. The separator is always written after
			// non-trailing parts; after the trailing part it is written only when
			// ShowSeparatorAfterTrailingPart is set.
			return string.Format(string.Format("{{0{0}.{1}}}{{1}}", aIsLeadingPart ? ":0" : ":00", aIsTrailingPart ? new string('0', aFractionRoundPrecision) : string.Empty), aDoubleValue, aIsTrailingPart ? (aFormatProperties.ShowSeparatorAfterTrailingPart ? aSeparator : string.Empty) : aSeparator);
		}

		public static string GetFormattedValue(IDurationFormatProperties aFormatPropeties, object aData)
		{
			TimeSpan aTimeSpan;
			// An int is taken as seconds (10,000,000 ticks each), while a long is taken as raw
			// ticks.
			if (aData is int)
			{
				aTimeSpan = new TimeSpan((int)aData * 10000000L);
			}
			else if (aData is long)
			{
				aTimeSpan = new TimeSpan((long)aData);
			}
			else if (aData is TimeSpan)
			{
				aTimeSpan = (TimeSpan)aData;
			}
			else
			{
				// A string is returned as is, null or DBNull yields null, and any other type
				// throws NotSupportedException.
				if (aData is string)
				{
					return aData.ToString();
				}
				else if (aData == null || aData is DBNull)
				{
					return null;
				}
				else
				{
					throw new NotSupportedException(string.Format("Unsupported data type ({0})", aData.GetType().FullName));
				}
			}

			string aFormattedValue;

			// Part-by-part formatting is used only when the pattern is among the values EnumHelper
			// returns for the enum; otherwise the fallback below prints days, hours, minutes and
			// seconds with the raw separators and a trailing " *".
			if (EnumHelper.GetValues(typeof(DurationDisplayPatterns)).OfType<DurationDisplayPatterns>().Any(it => it == aFormatPropeties.DisplayPattern))
			{
				StringBuilder aStringBuilder = new StringBuilder();
				// The sign is written once up front, and the span is made absolute so every part
				// value below is non-negative.
				if (aTimeSpan < TimeSpan.Zero)
				{
					aStringBuilder.Append("-");
					aTimeSpan = aTimeSpan.Duration();
				}

				string aDisplayPatternAsString = aFormatPropeties.DisplayPattern.ToString();
				int aLength = aDisplayPatternAsString.Length;
				// Capped at 15 because Math.Round(double, int) throws for more than 15 fractional
				// digits.
				int aRoundPrecision = Math.Min((int)aFormatPropeties.FractionRoundPrecision, 15);

				// Each character of the enum name is a part id; for "dhm", d is leading, h is
				// middle and m is trailing.
				for (int i = 0; i < aLength; i++)
				{
					char aPartId = aDisplayPatternAsString[i];
					aStringBuilder.Append(GetTimeSpanPartFormattedValue(aFormatPropeties, aTimeSpan, aPartId, i == 0, i == aLength - 1, aRoundPrecision));
				}
				aFormattedValue = aStringBuilder.ToString();
			}
			else
			{
				aFormattedValue = string.Format("{0}{1}{2}{3}{4}{5}{6} *", aTimeSpan.Days, aFormatPropeties.DaySeparator, aTimeSpan.Hours, aFormatPropeties.HourSeparator, aTimeSpan.Minutes, aFormatPropeties.MinuteSeparator, aTimeSpan.Seconds);
			}

			return aFormattedValue;
		}

		/// <summary>
		/// Stores one parsed unit and adds it to the running date. It throws the given message if
		/// that unit was already seen, which rejects duplicates such as "1h 2h". The unit
		/// characters and whitespace are trimmed off before parsing. The delegate is bound to a
		/// copy of the date taken when the caller created it, so each call must build it from the
		/// current value.
		/// </summary>
		private static void ParseAndAddTimeSpanPart(ref double? nullableDoubleValue, string stringValue, ref DateTime dateValue, string exceptionText, Func<double, DateTime> addFunction, params char[] trimChars)
		{
			if (nullableDoubleValue != null)
			{
				throw new ArgumentException(exceptionText);
			}
			stringValue = stringValue.TrimEnd(trimChars).Trim();
			nullableDoubleValue = ParseToDouble(stringValue);
			dateValue = addFunction(nullableDoubleValue.Value);
		}

		/// <summary>
		/// Parses the same forms as Parse but without a sign; the result is built up from
		/// DateTime.MinValue, so it is never negative.
		/// </summary>
		public static TimeSpan ParseOriginal(DurationDisplayPatterns aDisplayPattern, string aStringValue)
		{
			const string cDecimalNumberPatternLocal = cDecimalNumberPattern;
			const string cNumberPatternLocal = cNumberPattern;

			DateTime aDateTimeResult = DateTime.MinValue;
			double? aDaysDoublePart = null;
			double? aHoursDoublePart = null;
			double? aMinutesDoublePart = null;
			double? aSecondsDoublePart = null;

			// A bare number, or an empty or blank string, is read in the largest unit of the
			// display pattern; empty input gives zero through ParseToDouble.
			const string aTestPatternDay = @"^(" + @"\s*" + cDecimalNumberPatternLocal + @"\s*" + ")$";
			Regex aDayRegex = new Regex(String.Format(aTestPatternDay));
			if (aDayRegex.IsMatch(aStringValue))
			{
				string aTrimmedValue = aStringValue.Trim();
				return GetFromSingleValue(aTrimmedValue, aDisplayPattern) - DateTime.MinValue;
			}

			// Unit-suffixed form: each of d, h, m, s is optional, but they must appear in that
			// order.
			const string aTestPattern = @"^" +
				@"(" + @"\s*" + cDecimalNumberPatternLocal + @"\s*" + "d)?" +
				@"(" + @"\s*" + cDecimalNumberPatternLocal + @"\s*" + "h)?" +
				@"(" + @"\s*" + cDecimalNumberPatternLocal + @"\s*" + "m)?" +
				@"(" + @"\s*" + cDecimalNumberPatternLocal + @"\s*" + "s)?" +
				@"\s*?" +
				"$";
			Regex aRegex = new Regex(aTestPattern);
			if (aRegex.IsMatch(aStringValue))
			{
				// Extracts each number with its unit letter; each token ends in exactly one
				// letter, so only one branch below fires per token.
				aRegex = new Regex(cDecimalNumberPatternLocal + @"\s*" + @"(d|m|h|s)");
				if (aRegex.IsMatch(aStringValue))
				{
					foreach (Match aMatch in aRegex.Matches(aStringValue))
					{
						string aDoubleValueTmp = aMatch.Value;
						if (aDoubleValueTmp.EndsWith("d"))
						{
							ParseAndAddTimeSpanPart(ref aDaysDoublePart, aDoubleValueTmp, ref aDateTimeResult, "Days part exists already!", aDateTimeResult.AddDays, 'd');
						}
						if (aDoubleValueTmp.EndsWith("h"))
						{
							ParseAndAddTimeSpanPart(ref aHoursDoublePart, aDoubleValueTmp, ref aDateTimeResult, "Hours part exists already!", aDateTimeResult.AddHours, 'h');
						}
						if (aDoubleValueTmp.EndsWith("m"))
						{
							ParseAndAddTimeSpanPart(ref aMinutesDoublePart, aDoubleValueTmp, ref aDateTimeResult, "Minutes part exists already!", aDateTimeResult.AddMinutes, 'm');
						}
						if (aDoubleValueTmp.EndsWith("s"))
						{
							ParseAndAddTimeSpanPart(ref aSecondsDoublePart, aDoubleValueTmp, ref aDateTimeResult, "Seconds part exists already!", aDateTimeResult.AddSeconds, 's');
						}
					}
					return aDateTimeResult - DateTime.MinValue;
				}
			}

			// Separator form of up to four integers, such as days '.' hours ':' minutes ':'
			// seconds.
			const string aTestPatternDHMS = @"^" +
				@"(" + @"\s*" + cNumberPatternLocal + @"\s*" + "." + @"\s*" + ")?" +
				@"(" + @"\s*" + cNumberPatternLocal + @"\s*" + ":" + @"\s*" + ")?" +
				@"(" + @"\s*" + cNumberPatternLocal + @"\s*" + ":" + @"\s*" + ")?" +
				@"(" + @"\s*" + cNumberPatternLocal + @"\s*" + ")?" +
				"$";

			aRegex = new Regex(aTestPatternDHMS);
			if (aRegex.IsMatch(aStringValue))
			{
				// Tokens are an integer followed by an optional ':' or '.'.
				aRegex = new Regex(cNumberPatternLocal + @"\s*" + @"(:|\.\s*)?");
				if (aRegex.IsMatch(aStringValue))
				{
					MatchCollection aMatches = aRegex.Matches(aStringValue);
					int aMatchCount = aMatches.Count;
					for (int aMatchIndex = 0; aMatchIndex < aMatchCount; aMatchIndex++)
					{
						string aMatchValue = aMatches[aMatchIndex].Value.Trim();
						if (aMatchValue.EndsWith("."))
						{
							ParseAndAddTimeSpanPart(ref aDaysDoublePart, aMatchValue, ref aDateTimeResult, "Days part exists already!", aDateTimeResult.AddDays, '.');
						}
						else if (aMatchValue.EndsWith(":"))
						{
							// The first colon-terminated number is hours and the second is
							// minutes.
							if (aHoursDoublePart != null)
							{
								ParseAndAddTimeSpanPart(ref aMinutesDoublePart, aMatchValue, ref aDateTimeResult, "Minutes part exists already!", aDateTimeResult.AddMinutes, ':');
							}
							else
							{
								ParseAndAddTimeSpanPart(ref aHoursDoublePart, aMatchValue, ref aDateTimeResult, "Hours part exists already!", aDateTimeResult.AddHours, ':');
							}
						}
						else if ((aMatchIndex == (aMatchCount - 1)) && (Regex.IsMatch(aMatchValue.Trim(), cNumberPatternLocal)))
						{
							if (aMinutesDoublePart != null)
							{
								aDateTimeResult = aDateTimeResult.AddSeconds(ParseToDouble(aMatchValue));
							}
							else if (aHoursDoublePart != null)
							{
								aDateTimeResult = aDateTimeResult.AddMinutes(ParseToDouble(aMatchValue));
							}
							else if (aDaysDoublePart != null)
							{
								aDateTimeResult = aDateTimeResult.AddHours(ParseToDouble(aMatchValue));
							}
							else
							{
								throw new FormatException();
							}
						}
						else
						{
							throw new FormatException();
						}

						// Returns after the last token; an input with no tokens falls through to
						// the exception below.
						if (aMatchIndex == aMatchCount - 1)
						{
							return aDateTimeResult - DateTime.MinValue;
						}
					}
				}
			}

			throw new ArgumentException();
		}

		/// <summary>
		/// Tries the formats in a fixed order: a bare signed number read in the pattern's largest
		/// unit, then unit-suffixed parts, then colon forms. ParseWithSpecialSeparator returns null
		/// to pass control on, while ParseStandard throws ArgumentException itself when nothing
		/// matches.
		/// </summary>
		public static TimeSpan Parse(DurationDisplayPatterns aDisplayPattern, string aStringValue)
		{
			const string cDayPattern = @"^(" + @"\s*" + cSignPattern + @"\s*" + ")?" +
										"(" + @"\s*" + cDecimalNumberPattern + @"\s*" + ")" + "$";
			Regex aDayRegex = new Regex(string.Format(cDayPattern));
			if (aDayRegex.IsMatch(aStringValue))
			{
				//  <sign>? <dec_num>
				string aTrimmedValue = aStringValue.Trim();
				// Only '-' marks a negative value; a '+' is left in place and accepted by the
				// number parser.
				bool aIsNegative = aTrimmedValue.StartsWith("-");
				string aUnsignedValue = aTrimmedValue.TrimStart('-');
				if (!aIsNegative)
				{
					return GetFromSingleValue(aUnsignedValue, aDisplayPattern) - DateTime.MinValue;
				}
				else
				{
					// The magnitude is built non-negative and then negated, because it is
					// accumulated upward from DateTime.MinValue.
					DateTime aResult = GetFromSingleValue(aUnsignedValue, aDisplayPattern);
					TimeSpan aTimeSpan = aResult - DateTime.MinValue;
					return aTimeSpan.Negate();
				}
			}

			TimeSpan? aTimeSpanRaw2 = ParseWithSpecialSeparator(aStringValue);
			if (aTimeSpanRaw2 != null)
			{
				return (TimeSpan)aTimeSpanRaw2;
			}

			TimeSpan? aTimeSpanRaw = ParseStandard(aStringValue, aDisplayPattern);
			if (aTimeSpanRaw != null)
			{
				return (TimeSpan)aTimeSpanRaw;
			}

			throw new ArgumentException();
		}

		/// <summary>
		/// Parses a sign followed by optional d, h, m, s parts, such as "-1d 2.5h". It returns null
		/// when the text does not fit, so Parse can try the next format.
		/// </summary>
		private static TimeSpan? ParseWithSpecialSeparator(string aStringValue)
		{
			DateTime aDateTimeResult = DateTime.MinValue;
			double? aDaysDoublePart = null;
			double? aHoursDoublePart = null;
			double? aMinutesDoublePart = null;
			double? aSecondsDoublePart = null;

			const string cTestPattern = @"^" +
										"(" + @"\s*" + cSignPattern + @"\s*" + ")?" +
										"(" + @"\s*" + cDecimalNumberPattern + @"\s*" + "d)?" +
										"(" + @"\s*" + cDecimalNumberPattern + @"\s*" + "h)?" +
										"(" + @"\s*" + cDecimalNumberPattern + @"\s*" + "m)?" +
										"(" + @"\s*" + cDecimalNumberPattern + @"\s*" + "s)?" +
										@"\s*?" +
			                            "$";
			Regex aRegex = new Regex(cTestPattern);
			if (aRegex.IsMatch(aStringValue))
			{
				aStringValue = aStringValue.Trim();
				// The sign is read from the trimmed text, while the part regex below skips it and
				// collects the numbers only.
				bool aIsNegative = aStringValue.StartsWith("-");

				aRegex = new Regex(cDecimalNumberPattern + @"\s*" + @"(d|m|h|s)");
				if (aRegex.IsMatch(aStringValue))
				{
					foreach (Match aMatch in aRegex.Matches(aStringValue))
					{
						string aDoubleValueTmp = aMatch.Value;
						if (aDoubleValueTmp.EndsWith("d"))
						{
							ParseAndAddTimeSpanPart(ref aDaysDoublePart, aDoubleValueTmp,
								ref aDateTimeResult, "Days part exists already!", aDateTimeResult.AddDays, 'd');
						}
						if (aDoubleValueTmp.EndsWith("h"))
						{
							ParseAndAddTimeSpanPart(ref aHoursDoublePart, aDoubleValueTmp,
								ref aDateTimeResult, "Hours part exists already!", aDateTimeResult.AddHours, 'h');
						}
						if (aDoubleValueTmp.EndsWith("m"))
						{
							ParseAndAddTimeSpanPart(ref aMinutesDoublePart, aDoubleValueTmp,
								ref aDateTimeResult, "Minutes part exists already!", aDateTimeResult.AddMinutes, 'm');
						}
						if (aDoubleValueTmp.EndsWith("s"))
						{
							ParseAndAddTimeSpanPart(ref aSecondsDoublePart, aDoubleValueTmp,
								ref aDateTimeResult, "Seconds part exists already!", aDateTimeResult.AddSeconds, 's');
						}
					}
					return aIsNegative ? (aDateTimeResult - DateTime.MinValue).Negate() : aDateTimeResult - DateTime.MinValue;
				}
			}
			return null;
		}

		/// <summary>
		/// Parses [sign][days.]hours:minutes:seconds, then [sign][days.]hours:minutes. In both, the
		/// text before the first colon holds the days and hours. For example, "-1.02:30:15" is read
		/// as 1 day, 2 hours, 30 minutes and 15 seconds, then negated.
		/// </summary>
		private static TimeSpan? ParseStandard(string aStringValue, DurationDisplayPatterns aDisplayPattern)
		{
			DateTime aDateTimeResult = DateTime.MinValue;
			double? aDaysDoublePart = null;

			aStringValue = aStringValue.Trim();
			bool aIsNegative = aStringValue.StartsWith("-");

			Regex aRegexNegative1 = new Regex(String.Format(@"^" +
				   "(" + @"\s*" + cSignPattern + @"\s*" + ")?" +
					"(" + @"\s*" + cNumberPattern + ")?" + @"\s*" + @".?" +
					"(" + @"\s*" + cNumberPattern + ")?" + @"\s*" + @":" +
					"(" + @"\s*" + cNumberPattern + @"\s*" + ")" + @":" +
					@"(" + @"\s*" + "(" + cDecimalNumberPattern + ")?" + @"\s*" + ")?" +
				   @"$"));
			if (aRegexNegative1.IsMatch(aStringValue))
			{
				// parts[0] holds the sign, days and hours; the tokens in it that end in '.' are
				// days and the rest are added as hours.
				string[] aParts = aStringValue.Split(':');
				Regex aRegexPartsOfDay = new Regex(@"\d+\s*" + @"(:|\.\s*)?");
				var aPartsOfDay = aRegexPartsOfDay.Matches(aParts[0]);
				int aPartsOfDayCount = aPartsOfDay.Count;
				for (int i = 0; i < aPartsOfDayCount; i++)
				{
					string aPart = aPartsOfDay[i].Value.Trim();
					if (aPart.EndsWith("."))
					{
						ParseAndAddTimeSpanPart(ref aDaysDoublePart, aPart, ref aDateTimeResult,
							"Days part exists already!", aDateTimeResult.AddDays, '.');
					}
					else
					{
						aDateTimeResult = aDateTimeResult.AddHours(ParseToDouble(aPart.Trim()));
					}
				}
				aDateTimeResult = aDateTimeResult.AddMinutes(ParseToDouble(aParts[1].Trim()));
				// An empty seconds part, as in "2:30:", parses as 0 through ParseToDouble.
				aDateTimeResult = aDateTimeResult.AddSeconds(ParseToDouble(aParts[2].Trim()));
				return aIsNegative ? (aDateTimeResult - DateTime.MinValue).Negate() : aDateTimeResult - DateTime.MinValue;
			}
			// Same approach without a seconds part; the minutes may carry a decimal fraction.
			Regex aRegexNegative2 = new Regex(String.Format(@"^" +
				   "(" + @"\s*" + cSignPattern + @"\s*" + ")?" +
					"(" + @"\s*" + cNumberPattern + ")?" + @"\s*" + @".?" +
					"(" + @"\s*" + cNumberPattern + ")?" + @"\s*" + @":" +
					@"(" + @"\s*" + "(" + cDecimalNumberPattern + ")?" + @"\s*" + ")?" +
				   @"$"));
			if (aRegexNegative2.IsMatch(aStringValue))
			{
				string[] aParts = aStringValue.Split(':');
				Regex aRegexPartsOfDay = new Regex(@"\d+\s*" + @"(:|\.\s*)?");
				var aPartsOfDay = aRegexPartsOfDay.Matches(aParts[0]);
				int aPartsOfDayCount = aPartsOfDay.Count;
				for (int i = 0; i < aPartsOfDayCount; i++)
				{
					string aPart = aPartsOfDay[i].Value.Trim();
					if (aPart.EndsWith("."))
					{
						ParseAndAddTimeSpanPart(ref aDaysDoublePart, aPart, ref aDateTimeResult,
							"Days part exists already!", aDateTimeResult.AddDays, '.');
					}
					else
					{
						aDateTimeResult = aDateTimeResult.AddHours(ParseToDouble(aPart.Trim()));
					}
				}
				aDateTimeResult = aDateTimeResult.AddMinutes(ParseToDouble(aParts[1].Trim()));
				return aIsNegative ? (aDateTimeResult - DateTime.MinValue).Negate() : aDateTimeResult - DateTime.MinValue;
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Reads a bare number in the largest unit of the pattern; for example, under hm, "1.5"
		/// becomes 1 hour 30 minutes.
		/// </summary>
		private static DateTime GetFromSingleValue(string tmp, DurationDisplayPatterns aDisplayPattern)
		{
			switch (aDisplayPattern)
			{
				case DurationDisplayPatterns.dhms:
				case DurationDisplayPatterns.dhm:
				case DurationDisplayPatterns.dh:
				case DurationDisplayPatterns.d:
					return DateTime.MinValue.AddDays(ParseToDouble(tmp));
				case DurationDisplayPatterns.hms:
				case DurationDisplayPatterns.hm:
				case DurationDisplayPatterns.h:
					return DateTime.MinValue.AddHours(ParseToDouble(tmp));
				case DurationDisplayPatterns.ms:
				case DurationDisplayPatterns.m:
					return DateTime.MinValue.AddMinutes(ParseToDouble(tmp));
				case DurationDisplayPatterns.s:
					return DateTime.MinValue.AddSeconds(ParseToDouble(tmp));
				default:
					throw new NotSupportedException(string.Format("Unsupported display pattern ({0})", aDisplayPattern));
			}
		}

		/// <summary>
		/// An empty string gives 0, and a comma is turned into a dot so "1,5" and "1.5" both parse
		/// as 1.5 under the invariant culture.
		/// </summary>
		private static double ParseToDouble(string aValue)
		{
			if (String.IsNullOrEmpty(aValue))
			{
				return 0;
			}

			aValue = aValue.Replace(',', '.');
			return Double.Parse(aValue, NumberStyles.Any, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same result as GetFormattedValue, including null for null or DBNull input.
		/// </summary>
		public static string DurationToString(IDurationFormatProperties aDurationFormatProperties, object aValue)
		{
			return GetFormattedValue(aDurationFormatProperties, aValue);
		}
	}
}
