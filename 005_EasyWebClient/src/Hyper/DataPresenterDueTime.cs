/*
 * Duration presenter preset for due times. Its constructor only sets base-class options: "d " and
 * "h " separators, rounding to a full day, hour or minute, and empty text for null values.
 */
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper
{
    public class DataPresenterDueTime : DataPresenterDuration
    {
        #region Konstruktor

        public DataPresenterDueTime() 
        {
            DaySeparator = "d ";
            HourSeparator = "h ";
            DisplayPattern = DurationDisplayPatternsHyper.Never;
            FractionRoundType = DurationFractionRoundTypesHyper.FullDayOrFullHourOrFullMinute;
            FractionRoundPrecision = 0;
            ShowSeparatorAfterTrailingPart = true;
            NullValuePrompt = "";
        }

        #endregion // Konstruktor
    }
}
