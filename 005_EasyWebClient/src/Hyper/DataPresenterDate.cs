/*
 * Renders DateTime values as short dates, or as date plus short time when LongFormat is set. Any
 * other input renders as empty text. The background colour is delegated to a shared helper, and
 * alignment defaults to right.
 */
using System;
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper
{
    /// <summary> Date datapresenter. </summary>
    public class DataPresenterDate : DataPresenterBase
    {
        protected override System.Windows.Media.Color? DoGetBackgroundColor(object aData)
        {
            return DateTimePeriodColorHelper.GetTimeOutColorByDateTimeDefault(aData);
        }

        public override string GetText(object aData)
        {
            if (aData is DateTime)
            {
                var cDate = (DateTime)aData;
                // A value at exactly midnight has zero TimeOfDay ticks, so it shows only the date
                // even when LongFormat is true.
                if (LongFormat && cDate.TimeOfDay.Ticks != 0)
                {
                    return string.Format("{0:g}", aData);
                }
                return string.Format("{0:d}", aData);
            }
            // Null and non-DateTime values, such as strings, fall through to empty text.
            return string.Empty;
        }

        #region LongFormat

        public bool LongFormat { get; set; }

        #endregion // LongFormat


        #region Align

        public FieldAlign? Align { get; set; }

        #endregion Align

        /// <summary>
        /// A new properties object is built on each call, and right alignment is used when Align is
        /// null.
        /// </summary>
        public override IDataPresenterProperties GetProperties()
        {
            var properties = new DataPresenterProperties();

            properties.Align = Align ?? FieldAlign.Right;

            return properties;
        }
    }
}
