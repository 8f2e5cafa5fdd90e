/*
 * Converts between a relation provider identifier and the text the property grid shows for it.
 * Text typed in is reduced to its first comma-separated segment, trimmed; for example, " crm ,
 * extra" becomes "crm". For display, a registered identifier becomes the provider's name (matched
 * ignoring case), an unknown one becomes the bracketed not-exists text also used in the drop-down,
 * and an empty one becomes the "unselected" resource text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client.Components.CustomFields
{
   public class UITypeEditorEwSysObjectRelationTypeConverter : TypeConverter
   {
      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
         if (destinationType == typeof(string))
         {
            return true;
         }

         return false;
      }

      public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
      {
         if (sourceType == typeof(string))
         {
            return true;
         }

         return false;
      }

      public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
      {
         var source = value as string;
         if (source != null)
         {
            string result = "";
            // Empty input yields "". Split always returns at least one segment, so sp[0] exists.
            if (!string.IsNullOrEmpty(source))
            {
               string[] sp = source.Split(new[] { ',' });
               if (sp.Length > 0)
               {
                  result = sp[0].Trim();
               }
            }

            return result;
         }
         return base.ConvertFrom(context, culture, value);
      }

      public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
      {
         if (destinationType == typeof(string))
         {
            var source = value as string;
            if (source != null)
            {
               string result;
               if (!string.IsNullOrEmpty(source))
               {
                  // ToDictionary requires provider identifiers that are distinct when compared
                  // exactly, and Single below requires that no two identifiers differ only by
                  // case.
                  var fileTypeDictionary = UITypeEditorEwSysObjectRelation.GetSource().ToDictionary(v => v.Key, v => v.Value);
                  if (fileTypeDictionary.Keys.Contains(source, StringComparer.OrdinalIgnoreCase))
                  {
                     result = UITypeEditorEwSysObjectRelation.GetItemName(fileTypeDictionary.Single(i => string.Equals(i.Key, source, StringComparison.OrdinalIgnoreCase)));
                  }
                  else
                  {
                     result = UITypeEditorEwSysObjectRelation.GetNonExistingItemName(source);
                  }
               }
               else
               {
                  result = Resources.UITypeEditorEwSysObjectRelationTypeConverter_ConvertTo_Unselected;
               }
               return result;
            }
         }
         // Non-string values, and destinations other than string, are left to the base
         // TypeConverter.
         return base.ConvertTo(context, culture, value, destinationType);
      }
   }
}
