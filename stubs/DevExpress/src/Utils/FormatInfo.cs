// Stand-in for the DevExpress WinForms suite: FormatInfo and FormatType, how an editor turns a value into text.
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>
    /// A format string with the kind of value it is meant for; GetDisplayText applies it.
    /// </summary>
    public class FormatInfo
    {
        public FormatInfo()
        {
            FormatString = string.Empty;
        }

        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }

        public IFormatProvider Format { get; set; }

        public bool IsEmpty
        {
            get { return FormatType == FormatType.None && string.IsNullOrEmpty(FormatString); }
        }

        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull)
                return string.Empty;
            if (string.IsNullOrEmpty(FormatString))
                return Convert.ToString(val, Format ?? CultureInfo.CurrentCulture);
            string format = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            return string.Format(Format ?? CultureInfo.CurrentCulture, format, val);
        }

        public void Assign(FormatInfo info)
        {
            if (info == null) return;
            FormatType = info.FormatType;
            FormatString = info.FormatString;
            Format = info.Format;
        }

        public void Reset()
        {
            FormatType = FormatType.None;
            FormatString = string.Empty;
            Format = null;
        }
    }
}
