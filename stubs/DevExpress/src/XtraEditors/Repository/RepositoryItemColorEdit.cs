// Stand-in for the DevExpress WinForms suite: RepositoryItemColorEdit, the settings of a colour editor and its colour conversions.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        bool _StoreColorAsInteger;
        bool _ShowSystemColors = true;
        bool _ShowCustomColors = true;
        bool _ShowWebColors = true;
        ColorText _ColorText = ColorText.Native;
        HighlightStyle _HighlightedItemStyle = HighlightStyle.Default;

        public override string EditorTypeName
        {
            get { return "ColorEdit"; }
        }

        /// <summary>Keep the value as an ARGB integer instead of a Color.</summary>
        [DefaultValue(false)]
        public bool StoreColorAsInteger
        {
            get { return _StoreColorAsInteger; }
            set { _StoreColorAsInteger = value; OnPropertiesChanged(); }
        }

        [DefaultValue(true)]
        public bool ShowSystemColors
        {
            get { return _ShowSystemColors; }
            set { _ShowSystemColors = value; OnPropertiesChanged(); }
        }

        [DefaultValue(true)]
        public bool ShowCustomColors
        {
            get { return _ShowCustomColors; }
            set { _ShowCustomColors = value; OnPropertiesChanged(); }
        }

        [DefaultValue(true)]
        public bool ShowWebColors
        {
            get { return _ShowWebColors; }
            set { _ShowWebColors = value; OnPropertiesChanged(); }
        }

        [DefaultValue(ColorText.Native)]
        public ColorText ColorText
        {
            get { return _ColorText; }
            set { _ColorText = value; OnPropertiesChanged(); }
        }

        [DefaultValue(HighlightStyle.Default)]
        public HighlightStyle HighlightedItemStyle
        {
            get { return _HighlightedItemStyle; }
            set { _HighlightedItemStyle = value; OnPropertiesChanged(); }
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemColorEdit source = item as RepositoryItemColorEdit;
                if (source == null) return;
                _StoreColorAsInteger = source.StoreColorAsInteger;
                _ShowSystemColors = source.ShowSystemColors;
                _ShowCustomColors = source.ShowCustomColors;
                _ShowWebColors = source.ShowWebColors;
                _ColorText = source.ColorText;
                _HighlightedItemStyle = source.HighlightedItemStyle;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Reads a Color, an ARGB integer, or text ("Red", "#ff8000", "#80ff8000", "255, 128, 0");
        /// anything else gives Color.Empty.
        /// </summary>
        protected internal Color ConvertToColor(object editValue)
        {
            if (editValue == null || editValue is DBNull) return Color.Empty;
            if (editValue is Color) return (Color)editValue;
            if (editValue is int) return Color.FromArgb((int)editValue);
            if (editValue is uint || editValue is long) return Color.FromArgb(unchecked((int)Convert.ToInt64(editValue)));
            string text = editValue.ToString().Trim().Trim('\'');
            if (text.Length == 0) return Color.Empty;
            try
            {
                if (text[0] == '#')
                {
                    string hex = text.Substring(1);
                    if (hex.Length == 0) return Color.Empty;
                    int value = int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    if (hex.Length <= 6) return Color.FromArgb(255, Color.FromArgb(value));
                    return Color.FromArgb(value);
                }
                Color named = Color.FromName(text);
                if (named.IsKnownColor) return named;
                object converted = new ColorConverter().ConvertFromInvariantString(text);
                return converted is Color ? (Color)converted : Color.Empty;
            }
            catch (Exception)
            {
                return Color.Empty;
            }
        }

        /// <summary>A colour editor keeps a Color, or its ARGB integer with StoreColorAsInteger.</summary>
        protected internal override object ConvertToEditValue(object val)
        {
            if (val == null || val is DBNull) return val;
            Color color = ConvertToColor(val);
            if (StoreColorAsInteger) return color.ToArgb();
            return color;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            Color color = ConvertToColor(editValue);
            if (color.IsEmpty) return string.Empty;
            if (ColorText == ColorText.Integer) return color.ToArgb().ToString(CultureInfo.InvariantCulture);
            if (color.IsNamedColor) return color.Name;
            return color.A == 255
                ? string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}", color.R, color.G, color.B)
                : string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}, {3}", color.A, color.R, color.G, color.B);
        }
    }
}
