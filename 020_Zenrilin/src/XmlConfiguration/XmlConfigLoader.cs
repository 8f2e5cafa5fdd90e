/*
 * Fills objects from XML by reflection. Each public property marked with an
 * XmlConfigPropertyAttributeBase-derived attribute is read from an XML attribute, a child
 * element's text, a list of child elements or a nested element, then converted and assigned.
 * Scalars go through ConvertValueToBasicType and fall back to GetPropertyDefaultValue when the XML
 * lacks the item; arrays and nested objects recurse through LoadObject(Type, XElement). Failures
 * and missing required items are written to the BatchLog as errors and loading carries on with the
 * next property, so callers must inspect the log. Objects implementing IXmlConfigObject also
 * receive the loaded values by property name through SetValues once all properties are done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Zenrilin.BatchLogger;
using Zenrilin.Utils;
using Zenrilin.Xml;

namespace Zenrilin.XmlConfiguration
{
   /// <summary>
   /// Typed front end over the non-generic loader; XmlConfigLoaderExtensions builds one per call.
   /// </summary>
   public class XmlConfigLoader<T> : XmlConfigLoader where T : class
   {
      public XmlConfigLoader(BatchLog log) : base(log) { }

      public T LoadObject(XElement xelConfigElement)
      {
         return (T)LoadObject(typeof(T), xelConfigElement);
      }

      public void LoadObject(T instance, XElement xelConfigElement)
      {
         LoadObject<T>(instance, xelConfigElement);
      }
   }

   public class XmlConfigLoader
   {
      private readonly BatchLog _BatchLog;

      public XmlConfigLoader(BatchLog log)
      {
         // Without a log one is created here, so the Write calls below never run on null.
         _BatchLog = log ?? new BatchLog(false);
      }

      public object LoadObject(Type instanceType, XElement xelConfigElement)
      {
         // string has no parameterless constructor, so new string('\0', 0), an empty string, is
         // built instead; other types are created through their parameterless constructor.
         var instance = (instanceType == typeof(string)) ? Activator.CreateInstance(instanceType, new object[] { '\0', 0 }) : Activator.CreateInstance(instanceType);
         LoadObject(instance, xelConfigElement);
         return instance;
      }

      public void LoadObject<T>(T instance, XElement xelConfigElement)
      {
         var configObject = instance as IXmlConfigObject;
         var instanceType = instance.GetType();
         // dicInit exists only for IXmlConfigObject instances and collects values keyed by
         // property name, not by XML name.
         NamedParams dicInit = null;
         if (configObject != null)
            dicInit = new NamedParams();
         // Set all the properties...
         foreach (PropertyInfo pi in instanceType.GetProperties(BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public))
         {
            var xmlAttribute = pi.GetCustomAttribute<XmlConfigPropertyAttributeBase>();
            if (xmlAttribute != null)
            {
               // With no Name given, the property name is used, so a property Port maps to an
               // attribute or element called Port.
               var xmlName = xmlAttribute.Name ?? pi.Name;
               try
               {
                  object valueObject = null;
                  bool hasValueObject = false;
                  // Strings and all value types, including enums, nullables and structs, are read
                  // as one text value.
                  if (IsValueType(pi.PropertyType))
                  {
                     // read xml basic attribute or element value
                     bool fromXmlElement = false;
                     var xmlItemAttribute = xmlAttribute as XmlConfigItemAttribute;
                     if (xmlItemAttribute != null)
                        fromXmlElement = xmlItemAttribute.FromXmlElement;
                     string valueString = null;
                     if (fromXmlElement)
                     {
                        var xelItem = xelConfigElement.Element(xmlName);
                        if (xelItem != null)
                           valueString = xelItem.Value;
                     }
                     else
                     {
                        var xattItem = xelConfigElement.Attribute(xmlName);
                        if (xattItem != null)
                           valueString = xattItem.Value;
                     }
                     if (valueString == null)
                     {
                        // Reached when the XML has no such attribute or element; null from here
                        // means there is no usable default either.
                        valueString = GetPropertyDefaultValue(pi);
                     }

                     // A required item with neither XML nor default is only logged; the property
                     // keeps its current value.
                     if (xmlItemAttribute.Required && valueString == null)
                                 _BatchLog.Write(BatchLogLevel.Error, string.Format("XmlConfigLoader: Load object of type '{0}' - Property '{1}' is required!", instanceType.FullName, xmlName), null);
                     if (valueString != null)
                     {
                        valueObject = ConvertValueToBasicType(valueString, pi.PropertyType);
                        hasValueObject = true;
                     }
                  }
                  else if (pi.PropertyType.IsArray)
                  {
                     // read xml array of same element name
                     string xmlArrayElementName = null;
                     var xmlArrayAttribute = xmlAttribute as XmlConfigArrayAttribute;
                     if (xmlArrayAttribute != null)
                        xmlArrayElementName = xmlArrayAttribute.ArrayElementName;
                     IEnumerable<XElement> xelArrayItems;
                     // With ArrayElementName "Servers" and Name "Server", items come from
                     // <Servers><Server/>…</Servers>, and every matching wrapper contributes its
                     // items. Without it, direct children named Name are used.
                     if (!string.IsNullOrEmpty(xmlArrayElementName))
                        xelArrayItems = xelConfigElement.Elements(xmlArrayElementName).Elements(xmlName);
                     else
                        xelArrayItems = xelConfigElement.Elements(xmlName);
                     {
                        // Create and fill an array instance
                        var vInstanceList = new List<object>();
                        var arrayElementType = pi.PropertyType.GetElementType();
                        foreach (var xelItem in xelArrayItems)
                        {
                           // Scalar items are converted from their text; other items are loaded
                           // recursively as full objects.
                           if (IsValueType(arrayElementType))
                              vInstanceList.Add(ConvertValueToBasicType(xelItem.Value, arrayElementType));
                           else
                              vInstanceList.Add(LoadObject(arrayElementType, xelItem));
                        }
                        if (xmlAttribute.Required && vInstanceList.Count==0)
                           _BatchLog.Write(BatchLogLevel.Error, string.Format("XmlConfigLoader: Load object of type '{0}' - At least one item of array elements '{1}' is required!", instanceType.FullName, xmlName), null);
                        // The list is copied into an array of the exact element type, because an
                        // object[] cannot be assigned to, say, an int[] property. When no items
                        // are found, an empty array is still built and assigned.
                        var vTab = Array.CreateInstance(arrayElementType, vInstanceList.Count);
                        vInstanceList.ForEach((it, idx) => vTab.SetValue(it, idx));
                        valueObject = vTab;
                        hasValueObject = true;
                     }
                  }
                  else
                  {
                     //try to read an xml element 
                     var xelChild = xelConfigElement.Element(xmlName);
                     // A missing nested element leaves the property as it was.
                     if (xelChild == null)
                     {
                        if (xmlAttribute.Required)
                           _BatchLog.Write(BatchLogLevel.Error, string.Format("XmlConfigLoader: Load object of type '{0}' - Sub element object '{1}' is required!", instanceType.FullName, xmlName), null);
                     }
                     else
                     {
                        valueObject = LoadObject(pi.PropertyType, xelChild);
                        hasValueObject = true;
                     }
                  }

                  if (hasValueObject)
                  {
                     // Values go to dicInit even when the property has no setter, which is how
                     // IXmlConfigObject types receive read-only values.
                     if (dicInit != null)
                        dicInit[pi.Name] = valueObject;
                     // Used to force set when property is read only: Use InitParams.
                     var methodInfo = pi.GetSetMethod(true);
                     // Non-public setters are included, so properties with a private set are
                     // filled; with no setter at all nothing is assigned here.
                     if (methodInfo != null)
                        methodInfo.Invoke(instance, new[] { valueObject });
                  }
               }
               catch (Exception ex)
               {
                  // Any conversion, construction or setter failure is logged with the type, XML
                  // name and property, then the loop moves on to the next property.
                  _BatchLog.Write(BatchLogLevel.Error, string.Format("XmlConfigLoader: Load object of type '{0}' - Exception while read xml item '{1}' to property '{2}'. Expected type ({3})!", instanceType.FullName, xmlName, pi.Name, pi.PropertyType.Name), ex);
               }
            }
         }
         if (configObject != null && dicInit != null)
         {
            // Called once, after every property, with the values that were actually loaded; items
            // that were missing are absent from the dictionary.
            configObject.SetValues(dicInit);
         }
      }

      /// <summary>
      /// Nullable types are unwrapped first, and empty or null text gives null: "" for an int?
      /// property becomes null, while "" for an int makes XmlConvert throw. Numbers, dates and
      /// GUIDs use XmlConvert, which expects XML Schema forms independent of culture. Unlisted
      /// types throw ZenrilinXmlConfigException, which LoadObject logs.
      /// </summary>
      private object ConvertValueToBasicType(string valueString, Type propertyType)
      {
         var baseType = propertyType;
         if (propertyType.IsNullableType())
         {
            baseType = propertyType.GetGenericArguments()[0];
            if (string.IsNullOrEmpty(valueString))
               return null;
         }
         if (baseType == typeof(string))
            return valueString;
         if (baseType == typeof(sbyte))
            return XmlConvert.ToSByte(valueString);
         if (baseType == typeof(byte))
            return XmlConvert.ToByte(valueString);
         if (baseType == typeof(char))
            return XmlConvert.ToChar(valueString);
         if (baseType == typeof(short))
            return XmlConvert.ToInt16(valueString);
         if (baseType == typeof(ushort))
            return XmlConvert.ToUInt16(valueString);
         if (baseType == typeof(int))
            return XmlConvert.ToInt32(valueString);
         if (baseType == typeof(uint))
            return XmlConvert.ToUInt32(valueString);
         if (baseType == typeof(long))
            return XmlConvert.ToInt64(valueString);
         if (baseType == typeof(ulong))
            return XmlConvert.ToUInt64(valueString);
         if (baseType == typeof(decimal))
            return XmlConvert.ToDecimal(valueString);
         if (baseType == typeof(float))
            return XmlConvert.ToSingle(valueString);
         if (baseType == typeof(double))
            return XmlConvert.ToDouble(valueString);
         if (baseType == typeof(bool))
            return XmlSafeConvert.ToBoolean(valueString);
         if (baseType == typeof(Guid))
            return XmlConvert.ToGuid(valueString);
         if (baseType == typeof(ShortGuid))
            return new ShortGuid(XmlConvert.ToGuid(valueString));
         if (baseType == typeof(DateTime))
            return XmlConvert.ToDateTime(valueString, XmlDateTimeSerializationMode.Unspecified);
         if (baseType == typeof(TimeSpan))
         {
            TimeSpan timespan;
            // The "hh:mm:ss" form such as "01:30:00" is tried first; otherwise the ISO 8601
            // duration form such as "PT1H30M" is parsed, and text fitting neither form throws.
            if (TimeSpan.TryParse(valueString, out timespan))
               return timespan;
            return XmlConvert.ToTimeSpan(valueString);
         }
         if (baseType.IsEnum)
            return Enum.Parse(baseType, valueString, true);

         throw new ZenrilinXmlConfigException(string.Format("Can't convert '{0}' to basic value type '{1}'!", valueString, baseType.Name));
      }

      /// <summary>
      /// Only a DefaultValue whose boxed type equals the property type exactly is used:
      /// [DefaultValue(5)] on a long or int? property is ignored because the boxed value is Int32.
      /// The value becomes text in a form ConvertValueToBasicType reads back: DateTime goes through
      /// XmlConvert, the rest through the invariant culture, so 1.5 stays "1.5". Derived loaders
      /// can override this to supply defaults another way.
      /// </summary>
      protected virtual string GetPropertyDefaultValue(PropertyInfo propertyInfo)
      {
         var attr = propertyInfo.GetCustomAttribute<DefaultValueAttribute>();
         if ((attr != null) && (attr.Value != null) && attr.Value.GetType() == propertyInfo.PropertyType)
         {
            if (attr.Value is DateTime)
               return XmlConvert.ToString((DateTime)attr.Value, XmlDateTimeSerializationMode.Unspecified);
            return Convert.ToString(attr.Value, CultureInfo.InvariantCulture);
         }
         return null;
      }

      /// <summary>
      /// Decides which properties are read as single text values; a struct not handled in
      /// ConvertValueToBasicType also lands here and then fails to convert.
      /// </summary>
      public bool IsValueType(Type type)
      {
         return (type == typeof(string)) || type.IsValueType;
      }
   }
}
