/*
 * Text edit that accepts one number, bounded by optional minimum and maximum values and shaped by
 * a .NET custom format string. Setting ValueFormat works out, from the format and the larger
 * absolute limit, whether decimals are allowed, how many whole and decimal digits fit and whether
 * a sign is allowed; HandleChangeNumberFormat then turns these into the regular-expression edit
 * mask. Key presses and pastes are screened before the mask sees them, OnEditValueChanging clamps
 * new values through CorrectValue, and ConvertToValue does the parsing and rounding for them and
 * for Value. Only the ValueFormat setter rebuilds the mask, so limits set afterwards do not change
 * the allowed digits until ValueFormat is set again.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Text.RegularExpressions;
using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    ///<summary>
    ///<p>Number text box. The editor allows to restrict the possible number formats and ensures correct parsing of the value. User can only
    ///enter the following characters
    ///<list type="bullet">
    ///<item>Digit from 0 to 9.</item>
    ///<item>Positive/Negtiva sign according to user culture, e.g. +/-.</item>
    ///<item>Separator for comma depending on the thread culture, e.g. ./,.</item>
    ///</list>
    ///</p>
    ///</summary>
    public class XtraNumberTextBox : TextEdit
    {
        #region Constructions and Destruction

        static XtraNumberTextBox()
        {
            RepositoryItemXtraNumberTextBox.RegisterXtraNumberTextBox();
        }

        /// <summary>
        /// decimal separators, e.g. , or .
        /// </summary>
        private readonly char[] _DecimalSeparators = new char[] { ',', '.' };
        /// <summary>
        /// Only the first character of the current UI culture's negative sign is used, read once
        /// when the control is created.
        /// </summary>
        private readonly char _NegativeSign = CultureInfo.CurrentUICulture.NumberFormat.NegativeSign[0];
        /// <summary>
        /// Parsing and digit counting use the invariant culture, where '.' is the decimal
        /// separator.
        /// </summary>
        private readonly CultureInfo _InternalConversionCultureInfo = CultureInfo.InvariantCulture;

        public XtraNumberTextBox()
            : base()
        {
            // Setting ValueFormat here derives the digit limits from the default range of -9999 to
            // 9999 and, with no minimum set, allows negative values; the format '0' gives '9999',
            // so decimals are off and four whole digits are allowed.
            ValueFormat = cValueFormatDefaultValue;
            HandleChangeNumberFormat();
            // An empty editor is accepted even though the mask is not filled.
            Properties.Mask.IgnoreMaskBlank = true;
            Properties.ParseEditValue += new ConvertEditValueEventHandler(Properties_ParseEditValue);
            Properties.FormatEditValue += new ConvertEditValueEventHandler(FormatEditValueEventHandler);
        }
        #endregion

        #region Events



        private void Properties_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
        }


        /// <summary>
        /// format generic values as double but the value format is related to <seealso cref="ValueFormat"/>
        /// </summary>
        private void FormatEditValueEventHandler(object sender, ConvertEditValueEventArgs e)
        {
            // Display text is built from the rounded double, or from null when the value cannot be
            // converted; Handled keeps this result in place of the default conversion.
            e.Value = ConvertToValue(e.Value) is double ? (double?)ConvertToValue(e.Value) : null;
            e.Handled = true;
        }

        protected override void OnEditValueChanging(ChangingEventArgs e)
        {
            bool lCorrected;
            double? lNewValue = CorrectValue(e.NewValue, out lCorrected);
            if (lCorrected == false)
            {
                // An out-of-range value is swapped for the nearest limit as a string before the
                // base handler runs, while in-range values pass through unchanged: with
                // MaximumValue 100, typing 150 makes the new value "100".
                e.NewValue = lNewValue is double ? lNewValue.ToString() : lNewValue;
            }
            base.OnEditValueChanging(e);
        }

        /// <summary>
        /// Checks minimum and maximum value and returns the corrected value if necessary
        /// </summary>
        private double? CorrectValue(Object aValue, out bool aOk)
        {
            // aOk turns false only when a limit is applied. The maximum is tested first, so a
            // value above it is never also tested against the minimum; an unconvertible value
            // comes back as null with aOk true.
            aOk = true;

            double? lValue = ConvertToValue(aValue);
            if (lValue != null && MaximumValue != null && !(MaximumValue >= lValue))
            {
                lValue = MaximumValue;
                aOk = false;
            }
            else if (lValue != null && MinimumValue != null && MinimumValue > lValue)
            {
                aOk = false;
                lValue = MinimumValue;
            }

            return lValue;
        }
        #endregion

        #region Serialization

        [Browsable(false)]
        public override string EditorTypeName
        {
            get { return "XtraNumberTextBox"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemXtraNumberTextBox Properties
        {
            get { return (RepositoryItemXtraNumberTextBox)base.Properties; }
        }

        #endregion




        #region IsValid
        public double? Value
        {
            get
            {
                // Reflects the typed text rounded to the allowed decimal digits, or null when the
                // text is empty or not a number.
                return ConvertToValue(Text);
            }
        }

        private bool AllowFloat
        {
            get
            {
                // Falls back to false and stores that default on the first read.
                return _AllowFloat ?? (bool)(_AllowFloat = cAllowFloatDefaultValue);
            }
            set
            {
                _AllowFloat = value;
            }
        }
        private bool AllowNegativeValue
        {
            get
            {
                return _AllowNegativeValue ?? (bool)(_AllowNegativeValue = cAllowNegativeValueDefaultValue);
            }
            set
            {
                _AllowNegativeValue = value;
            }
        }

        /// <summary>
        /// Defaults used while the matching field is still null; the range defaults feed only the
        /// digit counting in the ValueFormat setter, not MinimumValue or MaximumValue.
        /// </summary>
        private const string cValueFormatDefaultValue = "0";
        private const bool cAllowFloatDefaultValue = false;
        private const bool cAllowNegativeValueDefaultValue = false;
        private const int cMinimumValueDefaultValue = -9999;
        private const int cMaximumValueDefaultValue = 9999;
        private const MidpointRounding cMidpointRoundingDefaultValue = MidpointRounding.AwayFromZero;
        private const int cMaxDigitsOfWholePartDefaultValue = 4;
        private const int cMaxDigitsOfDecimalPartDefaultValue = 2;


        private bool? _AllowFloat = null;
        private bool? _AllowNegativeValue = null;

        private string _ValueFormat = null;
        private int? _MaxDigitsOfWholePart = null;
        private int? _MaxDigitsOfDecimalPart = null;
        private MidpointRounding? _MidpointRound = null;

        /// <summary>
        ///  Maximum value, this property checks if the maximum value is really bigger than the minimum value. 
        ///  Don't use _MaximumValue instead!
        /// </summary>
        public double? MaximumValue
        {
            get
            {
                return _MaximumValue;
            }
            set
            {
                // A maximum at or below a set minimum is replaced by the minimum: with
                // MinimumValue 10, setting 5 stores 10.
                _MaximumValue = value == null || MinimumValue == null || MinimumValue < value ? value : MinimumValue;
            }
        }
        [Category("Behavior"), DefaultValue(null)]
        private double? _MaximumValue = null;

        /// <summary>
        ///  Minimum value, this property checks if the minimum value is really smaller than the maximum value
        ///  Don't use _MinimumValue instead!
        /// </summary>
        public double? MinimumValue
        {
            get
            {
                return _MinimumValue;
            }
            set
            {
                // A minimum at or above a set maximum is replaced by the maximum; negative input
                // stays allowed only while the minimum is unset or below zero.
                _MinimumValue = value == null || MaximumValue == null || MaximumValue > value ? value : MaximumValue;
                AllowNegativeValue = GetNegativeValueAllowed();
            }
        }
        [Category("Behavior"), DefaultValue(null)]
        private double? _MinimumValue = null;
        private bool GetNegativeValueAllowed()
        {
            if (MinimumValue == null)
            {
                return true;
            }
            else
            {
                return MinimumValue < 0;
            }
        }
        /// <summary>
        /// String representation of the value format, this is necessary to determine whether floating values are valid etc.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="NotSupportedException">If non-numeric parts are included in the value format e.g. "aa0.0bb" </exception>
        public string ValueFormat
        {
            get
            {
                return _ValueFormat ?? cValueFormatDefaultValue;
            }
            set
            {
                // Pattern built from the decimal separators, with '.' escaped; a value that does
                // not match throws NotSupportedException, and a null value fails inside
                // Regex.IsMatch.
                string lValueFormatRegEx = string.Format(@"0*(({0})0*)?%?", string.Join("|", _DecimalSeparators.Select(aSep => aSep == '.' ? @"\" + aSep.ToString() : aSep.ToString()).ToArray()));
                if (!(Regex.IsMatch(value, lValueFormatRegEx)))
                {
                    throw new NotSupportedException(string.Format(Resources.XtraNumberTextBox_ValueFormat_NotSupported, value));
                }
                _ValueFormat = value;
                // Check min and max values and increment the number of digits of the whole part when it is necessary
                string lMinMaxString = Math.Max(Math.Abs(MinimumValue ?? cMinimumValueDefaultValue), Math.Abs(MaximumValue ?? cMaximumValueDefaultValue)).ToString(ValueFormat, _InternalConversionCultureInfo);
                int lDecimalSepIdx = lMinMaxString.IndexOf(_InternalConversionCultureInfo.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
                if (lDecimalSepIdx < 0)
                {
                    AllowFloat = false;
                    MaxDigitsOfWholePart = lMinMaxString.Length;
                    // The setter ignores values below 1, so the previous decimal digit count stays
                    // and ConvertToValue still rounds to it.
                    MaxDigitsOfDecimalPart = 0;
                }
                else
                {
                    AllowFloat = (lMinMaxString.Substring(lDecimalSepIdx).Length - 1) > 0;
                    MaxDigitsOfWholePart = lMinMaxString.Substring(0, lDecimalSepIdx).Length;
                    MaxDigitsOfDecimalPart = lMinMaxString.Substring(lDecimalSepIdx).Length - 1;
                }
                AllowNegativeValue = GetNegativeValueAllowed();
                // Display and edit text use the same custom format string.
                Properties.DisplayFormat.FormatString = _ValueFormat;
                Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                Properties.EditFormat.FormatString = _ValueFormat;
                Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                // Rebuilds the mask from the values just derived, then tells the editor its
                // properties changed.
                HandleChangeNumberFormat();
                OnPropertiesChanged();
            }
        }

        private int MaxDigitsOfWholePart
        {
            get { return _MaxDigitsOfWholePart ?? (int)(_MaxDigitsOfWholePart = cMaxDigitsOfWholePartDefaultValue); }
            set
            {
                // Equal values and values below 1 leave the field unchanged.
                if (_MaxDigitsOfWholePart == value || value < 1)
                    return;
                _MaxDigitsOfWholePart = value;
            }
        }

        private int MaxDigitsOfDecimalPart
        {
            get { return _MaxDigitsOfDecimalPart ?? (int)(_MaxDigitsOfDecimalPart = cMaxDigitsOfDecimalPartDefaultValue); }
            set
            {
                if (_MaxDigitsOfDecimalPart == value || value < 1)
                    return;
                _MaxDigitsOfDecimalPart = value;
            }
        }

        private MidpointRounding MidpointRound
        {
            get
            {
                // Midpoints round away from zero by default, so 0.125 becomes 0.13 at two
                // decimals.
                return _MidpointRound ?? (MidpointRounding)(_MidpointRound = cMidpointRoundingDefaultValue);
            }
            set
            {
                _MidpointRound = value;
            }
        }

        private void HandleChangeNumberFormat()
        {
            // With decimals and negatives allowed, sign '-', four whole and two decimal digits,
            // the mask is (-?\d{0,4})((,|\.)(\d{0,2}))?; without decimals it is -?\d{0,4}. The
            // sign part is left out when negatives are not allowed.
            Properties.Mask.EditMask = AllowFloat ?
                string.Format(@"({0}\d{{0,{1}}})(({2})(\d{{0,{3}}}))?",
                    AllowNegativeValue ? _NegativeSign.ToString() + @"?" : string.Empty,
                    MaxDigitsOfWholePart < 0 ? "" : MaxDigitsOfWholePart.ToString(CultureInfo.InvariantCulture),
                    string.Join("|", _DecimalSeparators.Select(aSep => aSep == '.' ? @"\" + aSep.ToString() : aSep.ToString()).ToArray()),
                    MaxDigitsOfDecimalPart < 0 ? "" : MaxDigitsOfDecimalPart.ToString())
                :
                string.Format(@"{0}\d{{0,{1}}}", AllowNegativeValue ? _NegativeSign.ToString() + @"?" : string.Empty, MaxDigitsOfWholePart < 0 ? "" : MaxDigitsOfWholePart.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        ///  Converts a <paramref name="aValue"/> into a double value depending on the <see cref="ValueFormat"/>. 
        /// </summary>
        public double? ConvertToValue(object aValue)
        {

            // Doubles are taken as they are, strings are parsed in the invariant culture after
            // commas become dots, and other types go through DoubleConverter; any exception yields
            // null. Example: "3,456" becomes 3.456 and, with two decimal digits, 3.46.
            double? lRetVal = null;
            TypeConverter lConverter = new DoubleConverter();
            try
            {
                if (aValue != null)
                {
                    // Try to convert the value into a double value depending on the type of the value
                    double lVal;
                    if (aValue is double)
                    {
                        lVal = (double)aValue;
                    }
                    else if (aValue is string)
                    {
                        // Replacing every comma means a comma is always read as the decimal point,
                        // never as a thousands separator.
                        if (!double.TryParse(((string)aValue).Replace(',', '.'), NumberStyles.Any, _InternalConversionCultureInfo, out lVal))
                            return lRetVal;
                    }
                    else
                    {
                        lVal = (double)lConverter.ConvertFrom(aValue);
                    }
                    lRetVal = Math.Round(lVal, MaxDigitsOfDecimalPart, MidpointRound);
                }
            }
            catch { }
            return lRetVal;
        }

        #endregion

        #region Events

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            // Selecting the whole text on entry makes the first keystroke replace the old value.
            SelectAll();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shift+Insert and Ctrl+V are caught so the clipboard text can be inspected first; a
            // missing or empty clipboard text goes to the base handler.
            if (keyData == (Keys.Insert | Keys.Shift) ||
                keyData == (Keys.V | Keys.Control))
            {
                IDataObject dataObj = Clipboard.GetDataObject();
                if (dataObj == null)
                    return base.ProcessCmdKey(ref msg, keyData);
                var pasteText = Convert.ToString(dataObj.GetData(DataFormats.StringFormat, true));
                if (pasteText.Length == 0)
                    return base.ProcessCmdKey(ref msg, keyData);
                foreach (char pasteChar in pasteText)
                {
                    // Returning true drops the paste. This happens only when negatives and
                    // decimals are both allowed and a character is none of a digit, the negative
                    // sign or a separator; other pastes are left to the mask.
                    if (!char.IsDigit(pasteChar) && (AllowNegativeValue && pasteChar != _NegativeSign) && ((AllowFloat && !(_DecimalSeparators.Contains(pasteChar)))))
                    {
                        return true;
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Check characters entered by a user
            // Do not allow further input if it is not possible - digits are always allowed
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) &&
                ((!AllowNegativeValue && e.KeyChar == _NegativeSign) ||
                (!AllowFloat && _DecimalSeparators.Contains(e.KeyChar))))
            {
                // Blocks a negative sign while negatives are off and a separator while decimals
                // are off; control keys such as Backspace are never blocked.
                e.Handled = true;
                return;
            }
            // A separator is blocked when the text already has one or decimals are off, and also
            // the text has a negative sign or negatives are off; for example, '12.5' with
            // negatives allowed lets another separator through to the mask.
            if (_DecimalSeparators.Contains(e.KeyChar))
            {
                if (Text.IndexOfAny(_DecimalSeparators) > -1 || !AllowFloat)
                {
                    if (Text.IndexOf(_NegativeSign) > -1 || !AllowNegativeValue)
                    {
                        e.Handled = true;
                    }
                }
            }
        } 
        #endregion

    }
}
