/*
 * Attributes that mark properties for XmlConfigLoader. Each one carries the XML name, which falls
 * back to the property name when null, and a Required flag that only makes the loader log an
 * error. The item variants choose between an XML attribute and child element text for scalar
 * values, and the array variant adds an optional wrapper element name.
 */
using System;

namespace Zenrilin.XmlConfiguration
{
   //*********** Simple item attributes ***********
   public abstract class XmlConfigPropertyAttributeBase : Attribute
   {
      public string Name { get; set; }
      public bool Required { get; set; }
   }

   [AttributeUsage(System.AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
   public class XmlConfigItemAttribute: XmlConfigPropertyAttributeBase
   {
      public XmlConfigItemAttribute()
      {
         this.Required = false;
      }
      public XmlConfigItemAttribute(string name, bool required = false)
      {
         this.Name = name;
         this.Required = required;
      }

      /// <summary>
      /// False means scalar values are read from an XML attribute; XmlConfigElementAttribute
      /// overrides it to read element text.
      /// </summary>
      public virtual bool FromXmlElement => false;
   }

   /// <summary>
   /// Configuration element attribute
   /// </summary>
   [AttributeUsage(System.AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
   public sealed class XmlConfigAttributeAttribute : XmlConfigItemAttribute
   {
      public XmlConfigAttributeAttribute()
      {
         this.Required = false;
      }
      public XmlConfigAttributeAttribute(string name, bool required = false)
      {
         this.Name = name;
         this.Required = required;
      }
   }

   [AttributeUsage(System.AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
   public sealed class XmlConfigElementAttribute : XmlConfigItemAttribute
   {
      public XmlConfigElementAttribute()
      {
      }

      public XmlConfigElementAttribute(string name, bool required = false)
      {
         this.Name = name;
         this.Required = required;
      }

      /// <summary>
      /// Makes scalar properties read the child element's text instead of an attribute.
      /// </summary>
      public override bool FromXmlElement => true;
   }

   //*********** Property containing array **********

   [AttributeUsage(System.AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
   public sealed class XmlConfigArrayAttribute : XmlConfigPropertyAttributeBase
   {
      public XmlConfigArrayAttribute()
      {
      }

      /// <summary>
      /// Here Required makes the loader log an error when no item is found.
      /// </summary>
      public XmlConfigArrayAttribute(string name, bool requiredAtLeaseOne = false)
      {
         this.Name = name;
         this.Required = requiredAtLeaseOne;
      }

      /// <summary>
      /// Optional wrapper element that holds the repeated items; null or empty means the items are
      /// direct children.
      /// </summary>
      public string ArrayElementName { get; set; }
   }
}
