/*
 * Formats values as grouped decimal amounts with a fixed number of fractional digits, and always
 * reports right alignment. The Precision setter keeps _FormatString in step with _Precision, and
 * GetText uses that cached format.
 */
using System;
using Hyperion.Schema;
using Zenrilin.Data;

namespace EasyWeb.Client.Hyper
{
    /// <summary> Currency amount datapresenter. </summary>
    public class DataPresenterCurrencyAmount : DataPresenterBase
    {
        public DataPresenterCurrencyAmount()
        {
            NullAsZero = true;
            // Assigning through the setter is what first builds _FormatString; without it GetText
            // would pass a null format to string.Format.
            Precision = 0;
        }

        #region NullAsZero

        /// <summary> Gets or sets a value indicating whether the null values are diplaed as 0. </summary>
        /// <value><c>true</c> if [null as zero]; otherwise, <c>false</c>.</value>
        public bool NullAsZero { get; set; }

        #endregion // NullAsZero

        #region Precision

        int _Precision;
        string _FormatString;

        public int Precision
        {
            get { return _Precision; }
            set
            {
                // Negative input is clamped to 0. For example, Precision = 2 yields "{0:N2}", so
                // 1234.5 renders as 1,234.50 with the current culture's separators.
                _Precision = Math.Max(0, value);
                _FormatString = string.Format("{{0:N{0}}}", _Precision);
            }
        }

        #endregion // Precision

        /// <summary>
        /// A single instance is built once and returned by every GetProperties call.
        /// </summary>
        private readonly DataPresenterProperties _Properties = new DataPresenterProperties{ Align = FieldAlign.Right, };

        public override IDataPresenterProperties GetProperties()
        {
            return _Properties;
        }

        public override string GetText(object aData)
        {
            var amount = DataUtils.ConvertNullable<decimal>(aData);
            // Null is shown as 0 when NullAsZero is set, and otherwise as an empty string.
            if (amount == null)
            {
                if (NullAsZero)
                {
                    amount = 0;
                }

                else
                {
                    return "";
                }
            }

            return string.Format(_FormatString, amount);
        }
    }
}
