// Stand-in for the DevExpress WinForms suite: BarManagerCategoryConverter, a bar item category from and to text (as a form's resources keep it).
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// The text of a category is "Name;Guid" (a missing or empty Guid part gives Guid.Empty); a
    /// category read this way is visible.
    /// </summary>
    public class BarManagerCategoryConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null) return base.ConvertFrom(context, culture, value);
            int pos = text.LastIndexOf(';');
            string name = pos < 0 ? text : text.Substring(0, pos);
            string guid = pos < 0 ? string.Empty : text.Substring(pos + 1).Trim();
            BarManagerCategory category = new BarManagerCategory(name.Trim(), guid.Length == 0 ? Guid.Empty : new Guid(guid));
            category.Visible = true;
            return category;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            BarManagerCategory category = value as BarManagerCategory;
            if (destinationType == typeof(string) && category != null)
                return category.Name + ";" + category.Guid.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
