using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using JetBrains.Annotations;
using Zenrilin.Xml;

namespace Zenrilin.Xml
{
   /// <summary>
   /// LINQ to XML counterpart of XmlSimpleNavigator with the same path rules, except that each
   /// segment is matched as a plain child element name, not as XPath.
   /// </summary>
   public class XSimpleNavigator : IXmlSimpleNavigator
   {
      private const string cXmlNavigatorNotBasedOnXDocumentButDirectlyOnXElement = "Xml navigator not based on XDocument but directly on XElement!";
      private readonly XElement _XElement;
      private readonly XDocument _XDocument;

      public XSimpleNavigator([NotNull] XElement xElement)
      {
         _XElement = xElement;
      }

      /// <summary>
      /// Empty or null data gives an empty XDocument, in which any root path finds nothing and the
      /// constructor throws.
      /// </summary>
      public XSimpleNavigator([NotNull] byte[] xmlData, [CanBeNull] string rootNodePath)
      {
         _XDocument = XmlUtils.ByteArrayToXDocument(xmlData);
         var node = _XDocument.XPathSelectElement(rootNodePath);
         if (node == null)
            throw new XmlSimpleNavigatorException(string.Format("Can't find node '{0}' in XDocument!", rootNodePath));
         _XElement = node;
      }

      public XSimpleNavigator([NotNull] XDocument xDocument, [CanBeNull] string rootNodePath)
      {
         _XDocument = xDocument;
         var node = _XDocument.XPathSelectElement(rootNodePath);
         if (node == null)
            throw new XmlSimpleNavigatorException(string.Format("Can't find node '{0}' in XDocument!", rootNodePath));
         _XElement = node;
      }

      /// <summary>
      /// Linq to XML Root element
      /// </summary>
      [CanBeNull]
      public XElement XElement => _XElement;

      /// <summary>
      /// Linq to XML Document
      /// </summary>
      [CanBeNull]
      public XDocument XDocument => _XDocument;

      [CanBeNull]
      private XElement GetElement([CanBeNull] string elementPath, bool forceCreate)
      {
         var parts = new ArrayList();
         // Blank segments are skipped, so an empty path resolves to the navigator's root element.
         string[] tabCfg = elementPath.Split(new[] {'/'});
         foreach (string vElement in tabCfg)
            if (vElement.Trim() != string.Empty)
               parts.Add(vElement.Trim());
         var cfg = (string[])parts.ToArray(typeof (string));

         var node = _XElement;

         foreach (string key in cfg)
         {
            // Takes the first direct child with that local name, without namespace, so elements in
            // a default namespace are not found and duplicates are created beside them.
            XElement xNode = node.Element(key);
            if (xNode == null)
            {
               if (forceCreate)
               {
                  xNode = new XElement(key);
                  node.Add(xNode);
               }
               else
               return null;
            }
            node = xNode;
         }

         return node;
      }

      /// <summary>
      /// Force element creation at path and return it
      /// </summary>
      /// <param name="elementPath">Path of element to create</param>
      /// <param name="value">Value in element to set</param>
      [CanBeNull]
      public XElement ForceSetElement([CanBeNull] string elementPath, [CanBeNull] string value)
      {
         // build or get XML node
         var node = GetElement(elementPath, true);
         // A null value removes the element at the path instead of setting it, after GetElement
         // may have just created it; an empty path removes the navigator's own root.
         if (value != null)
         {
            node.SetValue(value);
            return node;
         }
         // remove the element if no value
         if (node != null)
            node.Remove();
         return null;
      }

      /// <summary>
      /// Force attribute element and value to be set at specified path
      /// </summary>
      /// <param name="elementPath">Element path to set attribute to</param>
      /// <param name="name">Attribute's name</param>
      /// <param name="value">Attribute's value</param>
      /// <returns>Attribute which has been set</returns>
      [CanBeNull]
      public XAttribute ForceSetAttribute([CanBeNull] string elementPath, [NotNull] string name, [CanBeNull] string value)
      {
         // build or get XML node by path
         XElement node = GetElement(elementPath, true);
         // set attribute and return it
         node.SetAttributeValue(name, value);
         // SetAttributeValue with a null value removes the attribute, so null is returned in that
         // case.
         return node.Attribute(name);
      }

      void IXmlSimpleNavigator.ForceSetElement([NotNull] string elementPath, [CanBeNull] string value)
      {
         ForceSetElement(elementPath, value);
      }

      void IXmlSimpleNavigator.ForceSetAttribute(string elementPath, string name, string value)
      {
         ForceSetAttribute(elementPath, name, value);
      }

      [NotNull]
      public string GetAttributeValue([NotNull] string elementPath, [NotNull] string name)
      {
         XElement node = GetElement(elementPath, false);
         if (node == null)
            return string.Empty;
         // GetAttribute is an extension called with false as its second argument; its behaviour is
         // not defined in this class.
         return node.GetAttribute(name, false);
      }
      [NotNull]
      public string GetElementValue(string elementPath)
      {
         XElement node = GetElement(elementPath, false);
         if (node == null)
            return string.Empty;
         return node.Value;
      }

      /// <summary>
      /// Indexer: Search and return [string] attribute value of specified path.
      /// </summary>
      /// <param name="elementPath">Element xml path</param>
      /// <param name="attributeName">Attribute name in element</param>
      /// <returns>Attribute value</returns>
      [NotNull]
      public string this[string elementPath, string attributeName]
      {
         get
         {
            return GetAttributeValue(elementPath, attributeName);
         }
         set
         {
            ForceSetAttribute(elementPath, attributeName, value);
         }
      }

      /// <summary>
      /// Indexer: Search and return [string] attribute or element value of specified path.
      /// </summary>
      /// <param name="aPath">Path of attribute '@' or element value</param>
      /// <returns>Value of attribute or element</returns>
      /// <remarks>Sample: this["fr/msg/uti/test"]</remarks>
      [NotNull]
      public string this[string aPath]
      {
         get
         {
            // Splits on every '@'; only the first two pieces are used.
            if (aPath.IndexOf("@", StringComparison.Ordinal) > -1)
            {
               string[] sub = aPath.Split('@');
               return this[sub[0], sub[1]];
            }
            return GetElementValue(aPath);
         }
         set
         {
            if (aPath.IndexOf("@", StringComparison.Ordinal) > -1)
            {
               string[] sub = aPath.Split('@');
               this[sub[0], sub[1]] = value;
            }
            else
            {
               // Assigning null through the indexer deletes the element rather than storing an
               // empty value.
               ForceSetElement(aPath, value);
            }
         }
      }

      /// <summary>
      /// Indicate if element attribute exists
      /// </summary>
      /// <param name="elementPath">Path to element with attribute</param>
      /// <param name="name">Name of attribute</param>
      /// <returns>True if exists</returns>
      public bool AttributeExists(string elementPath, string name)
      {
         XElement node = GetElement(elementPath, false);
         if (node == null)
            return false;
         return node.Attribute(name) != null;
      }

      /// <summary>
      /// Indicate if element path exists
      /// </summary>
      /// <param name="elementPath">Path of element</param>
      /// <returns>True if exists</returns>
      public bool ElementExists(string elementPath)
      {
         return GetElement(elementPath, false) != null;
      }

      /// <summary>
      /// Global check of existance of element or attribute.
      /// </summary>
      /// <param name="path">Path to element '/' or element with attribute '/@'</param>
      /// <returns>True if element or attribute exists</returns>
      public bool Exists(string path)
      {
         if (path.IndexOf("@", StringComparison.Ordinal) > -1)
         {
            string[] sub = path.Split('@');
            return AttributeExists(sub[0], sub[1]);
         }
         return ElementExists(path);
      }

      /// <summary>
      /// Get all XML document as a byte array.
      /// </summary>
      [NotNull]
      public byte[] GetDocumentAsByteArray()
      {
         // Only the byte and XDocument constructors keep a document to serialise.
         if (_XDocument == null)
            throw new Exception(cXmlNavigatorNotBasedOnXDocumentButDirectlyOnXElement);
         return XmlUtils.XDocumentToByteArray(_XDocument);
      }

      /// <summary>
      /// Get all XML content as string.
      /// </summary>
      [NotNull]
      public string GetXmlContent()
      {
         if (_XDocument == null)
            throw new Exception(cXmlNavigatorNotBasedOnXDocumentButDirectlyOnXElement);
         // XDocument.ToString leaves out the XML declaration, unlike the byte array output.
         return _XDocument.ToString();
      }
   }
}
