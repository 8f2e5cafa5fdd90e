/*
 * Lets the property grid treat the relation provider configuration as plain text. Only conversion
 * to and from string is allowed; ConvertFrom passes strings through unchanged, and ConvertTo to
 * string returns the value object itself.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace EasyWeb.Client.Components.CustomFields
{
   public class UITypeEditorEwSysObjectRelationConfigurationTypeConverter : TypeConverter
   {
      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
         if (destinationType == typeof (string))
         {
            return true;
         }

         return false;
      }

      public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
      {
         if (sourceType == typeof (string))
         {
            return true;
         }

         return false;
      }

      public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
      {
         if (value is String)
         {
            return (string) value;
         }
         return base.ConvertFrom(context, culture, value);
      }

      public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
      {
         if (destinationType == typeof (string))
         {
            return value;
         }
         return base.ConvertTo(context, culture, value, destinationType);
      }
   }
}
