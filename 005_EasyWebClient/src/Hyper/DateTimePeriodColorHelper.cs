/*
 * Picks a colour for a date from a map of hour thresholds to colours: the largest threshold not
 * above the date's distance from today wins, dates before every threshold get a bound colour and
 * missing dates an undefined one. In the default map, today through five days ahead each get their
 * own colour, and six days or more get none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenrilin.Data;
using Zenrilin.Utils;
using System.Windows.Media;

namespace EasyWeb.Client.Hyper
{
	public static class DateTimePeriodColorHelper
	{
		public static Color? GetTimeOutColorByDateTimeDefault( object aDateTime )
		{
			return GetColorByDateTime( aDateTime, new Dictionary<int, Color?>()
			{
				{ 6 * 24,  null },
				{ 5 * 24,  Color.FromRgb( 255, 238, 154 ) },
				{ 4 * 24,  Color.FromRgb( 255, 221, 154 ) },
				{ 3 * 24,  Color.FromRgb( 255, 205, 154 ) },
				{ 2 * 24,  Color.FromRgb( 255, 188, 154 ) },
				{ 1 * 24,  Color.FromRgb( 255, 171, 154 ) },
				{ 0 * 24,  Color.FromRgb( 255, 154, 154 ) },
			}
			, Color.FromRgb( 30, 30, 30 ) );
		}


		public static Color? GetColorByDateTime( object aDateTime, IDictionary<TimeSpan, Color?> aPeriodColors, 
			Color? aBeforePeriodsBoundColor = null, Color? aUndefinedDateTimeColor = null )
		{
			IDictionary<int, Color?> lPeriodColors = null;
			if( !aDateTime.IsNull() && aPeriodColors != null && aPeriodColors.Any() )
			{
				// Keys are cut to whole hours, so 36.5 hours becomes 36; two keys that cut to the
				// same hour make ToDictionary throw.
				lPeriodColors = aPeriodColors.Select( it =>
					new KeyValuePair<int, Color?>( (int)it.Key.TotalHours, it.Value ) ).ToDictionary( it => it.Key, it => it.Value );
			}

			return GetColorByDateTime( aDateTime, lPeriodColors, aBeforePeriodsBoundColor, aUndefinedDateTimeColor );
		}


		public static Color? GetColorByDateTime( object aDateTime, IDictionary<int, Color?> aPeriodColors, 
			Color? aBeforePeriodsBoundColor = null, Color? aUndefinedDateTimeColor = null )
		{
			if( !aDateTime.IsNull() )
			{
				if( aPeriodColors != null && aPeriodColors.Any() )
				{
					var lDateTimeOffset = ((DateTime)aDateTime).Date - DateTime.Now.Date;

					// A date two days ahead gives 48 hours, so keys 48, 24 and 0 qualify and 48
					// wins; past dates match none.
					var lActualPeriods = aPeriodColors.Where( it => TimeSpan.FromHours( it.Key ) <= lDateTimeOffset ).ToList();
					if( lActualPeriods.Any() )
					{
						return ( lActualPeriods.OrderByDescending( it => (int)it.Key ).First() ).Value;
					}
					else
						return aBeforePeriodsBoundColor;
				}
				else 
					return null;
			}
			else
				return aUndefinedDateTimeColor;
		}

	}
}
