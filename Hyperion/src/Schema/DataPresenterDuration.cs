using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Zenrilin.Data;

namespace Hyperion.Schema
{
	/// <summary>
	/// Which parts of a duration with the value zero are shown between its first and last part.
	/// </summary>
	public enum DurationDisplayPatternsHyper
	{
		/// <summary>
		/// Every part between the first and the last shown part ("1d 0h 5m").
		/// </summary>
		Always,

		/// <summary>
		/// No part with the value zero ("1d 5m").
		/// </summary>
		Never,
	}

	/// <summary>
	/// Where a duration is cut.
	/// </summary>
	public enum DurationFractionRoundTypesHyper
	{
		/// <summary>
		/// Shown down to minutes; the minutes keep <see cref="DataPresenterDuration.FractionRoundPrecision"/>
		/// decimals of the seconds ("1h 30.5m").
		/// </summary>
		None,

		/// <summary>
		/// Rounded to whole minutes and shown down to the last part that is not zero: whole days as
		/// days ("2d"), whole hours down to hours ("2d 5h"), else down to minutes ("2d 5h 3m").
		/// </summary>
		FullDayOrFullHourOrFullMinute,
	}

	/// <summary>
	/// Shows a duration as days, hours and minutes, each followed by its separator ("2d 5h 30m").
	/// A TimeSpan is taken as it is, an int as whole seconds and a long as ticks (as the duration
	/// editors store them); a negative duration gets a leading "-". Null shows
	/// <see cref="NullValuePrompt"/>, any other value its plain text.
	/// </summary>
	public class DataPresenterDuration : DataPresenterBase
	{
		private static readonly DataPresenterProperties _Properties = new DataPresenterProperties { Align = FieldAlign.Right };

		public DataPresenterDuration()
		{
			DaySeparator = "d ";
			HourSeparator = "h ";
			MinuteSeparator = "m";
			DisplayPattern = DurationDisplayPatternsHyper.Always;
			FractionRoundType = DurationFractionRoundTypesHyper.None;
			FractionRoundPrecision = 0;
			ShowSeparatorAfterTrailingPart = true;
			NullValuePrompt = string.Empty;
		}

		public string DaySeparator { get; set; }

		public string HourSeparator { get; set; }

		public string MinuteSeparator { get; set; }

		public DurationDisplayPatternsHyper DisplayPattern { get; set; }

		public DurationFractionRoundTypesHyper FractionRoundType { get; set; }

		/// <summary>
		/// Decimals of the minutes when nothing is rounded (0 to 15).
		/// </summary>
		public int FractionRoundPrecision { get; set; }

		/// <summary>
		/// Whether the last shown part is followed by its separator too ("2d 5h " rather than "2d 5").
		/// </summary>
		public bool ShowSeparatorAfterTrailingPart { get; set; }

		/// <summary>
		/// The text of a null value.
		/// </summary>
		public string NullValuePrompt { get; set; }

		public override IDataPresenterProperties GetProperties()
		{
			return _Properties;
		}

		public override string GetText( object aData )
		{
			if( aData.IsNull() )
				return NullValuePrompt ?? string.Empty;

			TimeSpan duration;
			if( aData is TimeSpan )
				duration = (TimeSpan)aData;
			else if( aData is int )
				duration = TimeSpan.FromTicks( (int)aData * TimeSpan.TicksPerSecond );
			else if( aData is long )
				duration = TimeSpan.FromTicks( (long)aData );
			else
				return base.GetText( aData );

			var text = new StringBuilder();
			if( duration < TimeSpan.Zero )
			{
				text.Append( "-" );
				duration = duration.Duration();
			}

			int precision = Math.Max( 0, Math.Min( FractionRoundPrecision, 15 ) );
			double totalMinutes = FractionRoundType == DurationFractionRoundTypesHyper.FullDayOrFullHourOrFullMinute
				? Math.Round( duration.TotalMinutes, MidpointRounding.AwayFromZero )
				: Math.Round( duration.TotalMinutes, precision, MidpointRounding.AwayFromZero );

			long wholeMinutes = (long)Math.Floor( totalMinutes );
			var parts = new List<KeyValuePair<double, string>>
				{
					new KeyValuePair<double, string>( wholeMinutes / ( 24 * 60 ), DaySeparator ),
					new KeyValuePair<double, string>( ( wholeMinutes / 60 ) % 24, HourSeparator ),
					new KeyValuePair<double, string>( wholeMinutes % 60 + ( totalMinutes - wholeMinutes ), MinuteSeparator ),
				};

			// The last part shown: minutes, or when rounding to full units the last part that is not
			// zero (minutes for a zero duration).
			int last = parts.Count - 1;
			if( FractionRoundType == DurationFractionRoundTypesHyper.FullDayOrFullHourOrFullMinute )
			{
				while( last > 0 && parts[ last ].Key == 0 )
					last--;
				if( parts[ last ].Key == 0 )
					last = parts.Count - 1;
			}
			int first = 0;
			while( first < last && parts[ first ].Key == 0 )
				first++;

			for( int i = first; i <= last; i++ )
			{
				var part = parts[ i ];
				if( DisplayPattern == DurationDisplayPatternsHyper.Never && part.Key == 0 && i != first )
					continue;
				string format = i == parts.Count - 1 && FractionRoundType == DurationFractionRoundTypesHyper.None && precision > 0
					? "{0:0." + new string( '#', precision ) + "}"
					: "{0:0}";
				text.AppendFormat( CultureInfo.CurrentCulture, format, part.Key );
				if( i != last || ShowSeparatorAfterTrailingPart )
					text.Append( part.Value );
			}
			return text.ToString();
		}
	}
}
