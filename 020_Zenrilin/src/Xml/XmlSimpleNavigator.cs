/*
 * Reads and writes values in an XmlDocument tree through slash-separated element paths taken
 * relative to one root node, with '@' marking a trailing attribute name. Each constructor fixes
 * that root: either a given node, or the first match of an XPath in a document that is parsed from
 * bytes or passed in. When nothing matches, the constructor fails with
 * XmlSimpleNavigatorException. Every getter, setter and existence check goes through GetElement,
 * which walks the path one segment at a time and, in force mode, appends missing elements;
 * GetAttribute adds the attribute step on top. Serialising back to bytes or text needs a navigator
 * built from a document.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using JetBrains.Annotations;
using Zenrilin.Xml;

namespace Zenrilin.Xml
{
   public class XmlSimpleNavigator : IXmlSimpleNavigator
   {
      /// <summary>
      /// Message thrown by the two serialising methods when the navigator was built from a bare
      /// node and holds no document.
      /// </summary>
      private const string cXmlNavigatorNotBasedOnXmlDocumentButDirectlyOnXml = "Xml navigator not based on XmlDocument but directly on XmlNode !";
      private readonly XmlNode _XmlNode;
      private readonly XmlDocument _XmlDocument;

      /// <summary>
      /// Root only: the document field stays null, so GetDocumentAsByteArray and GetXmlContent
      /// throw, while edits still land in the node's own document through OwnerDocument.
      /// </summary>
      public XmlSimpleNavigator([NotNull] XmlNode aXmlNode)
      {
         _XmlNode = aXmlNode;
      }
      /// <summary>
      /// Parses the bytes with XmlUtils and roots the navigator at the first node that the XPath
      /// aRootNodePath selects, for example "/config/app".
      /// </summary>
      public XmlSimpleNavigator([NotNull] byte[] aXmlData, string aRootNodePath)
      {
         _XmlDocument = XmlUtils.ByteArrayToXmlDocument(aXmlData);
         XmlNode vNode = _XmlDocument.SelectSingleNode(aRootNodePath);
         if (vNode == null)
            throw new XmlSimpleNavigatorException(string.Format("Can't find node '{0}' in xml document !", aRootNodePath));
         _XmlNode = vNode;
      }
      public XmlSimpleNavigator(XmlDocument aDocument, string aRootNodePath)
      {
         _XmlDocument = aDocument;
         XmlNode vNode = _XmlDocument.SelectSingleNode(aRootNodePath);
         if (vNode == null)
            throw new XmlSimpleNavigatorException(string.Format("Can't find node '{0}' in xml document !", aRootNodePath));
         _XmlNode = vNode;
      }

      /// <summary>
      /// Creates the element path and the attribute when they are missing, then overwrites the
      /// value; an attribute that already exists is reused and only its value changes.
      /// </summary>
      public XmlAttribute ForceSetAttribute(string aElementPath, string aName, [NotNull] string aValue)
      {
         XmlAttribute vAtt = ForceAttribute(aElementPath, aName);
         vAtt.Value = aValue;
         return vAtt;
      }

      void IXmlSimpleNavigator.ForceSetAttribute(string aElementPath, string aName, string aValue)
      {
         ForceSetAttribute(aElementPath, aName, aValue);
      }
      public XmlAttribute ForceAttribute(string aElementPath, string aName)
      {
         return GetAttribute(aElementPath, aName, true);
      }
      /// <summary>
      /// Returns null when the element or attribute is absent and aForceCreate is false. With it
      /// true, the attribute is created through the element's OwnerDocument, since an XmlAttribute
      /// must come from the document that will hold it, and is appended empty.
      /// </summary>
      private XmlAttribute GetAttribute(string aElementPath, string aName, bool aForceCreate)
      {
         XmlElement vElement = GetElement(aElementPath, aForceCreate);
         if (vElement == null)
            return null;
         XmlAttribute vAtt = vElement.GetAttributeNode(aName);
         if (vAtt == null)
            if (aForceCreate)
            {
               vAtt = vElement.OwnerDocument.CreateAttribute(aName);
               vElement.Attributes.Append(vAtt);
            }
            else
               return null;
         return vAtt;
      }
      public XmlElement ForceElement(string aElementPath)
      {
         return GetElement(aElementPath, true);
      }
      public XmlElement ForceSetElement([CanBeNull] string aElementPath, [NotNull] string aValue)
      {
         XmlElement vElement = GetElement(aElementPath, true);
         vElement.InnerText = aValue;
         return vElement;
      }
      void IXmlSimpleNavigator.ForceSetElement(string aElementPath, string aValue)
      {
         ForceSetElement(aElementPath, aValue);
      }
      /// <summary>
      /// Blank segments are dropped, so "/a//b/" and "a/b" both walk a then b, and an empty path
      /// returns the root itself. Each segment is run as an XPath query relative to the current
      /// node, so the first matching child is taken when several share a name. In force mode a
      /// missing segment is created with the segment as its name and appended last; for "a/b" on a
      /// root with child a but no b, a is found, then b is appended under a and returned.
      /// </summary>
      private XmlElement GetElement(string aElementPath, bool aForceCreate)
      {
         ArrayList vParts = new ArrayList();
         string[] vTabCfg = aElementPath.Split('/');
         foreach (string vElement in vTabCfg)
            if (vElement.Trim() != "")
               vParts.Add(vElement.Trim());
         vTabCfg = (string[])vParts.ToArray(typeof(string));
         XmlNode vNode = _XmlNode;
         for (int i = 0; i < vTabCfg.Length; i++)
         {
            XmlNode vTmp = vNode.SelectSingleNode(vTabCfg[i]);
            if (vTmp == null)
            {
               if (aForceCreate)
               {
                  vTmp = vNode.OwnerDocument.CreateElement(vTabCfg[i]);
                  vNode.AppendChild(vTmp);
               }
               else
                  return null;
            }
            vNode = vTmp;
         }
         return (XmlElement)vNode;
      }

      /// <summary>
      /// Empty path, so the attribute is set on the root node itself.
      /// </summary>
      public XmlAttribute ForceSetAttribute(string aName, [NotNull] string aValue)
      {
         return ForceSetAttribute("", aName, aValue);
      }

      [CanBeNull]
      public string GetAttributeValue([NotNull] string aElementPath, [NotNull] string aName)
      {
         // A missing element or attribute reads as an empty string rather than null, so absence
         // and an empty value look alike here; AttributeExists tells them apart.
         XmlAttribute vAtt = GetAttribute(aElementPath, aName, false);
         if (vAtt == null)
            return string.Empty;
         return vAtt.Value;
      }
      [NotNull]
      public string GetElementValue(string aElementPath)
      {
         XmlElement vElement = GetElement(aElementPath, false);
         if (vElement == null)
            return string.Empty;
         // InnerText joins the text of all descendants, not only the element's direct text.
         return vElement.InnerText;
      }

      public string this[string aElementPath, string aAttributeName]
      {
         get
         {
            return GetAttributeValue(aElementPath, aAttributeName);
         }
         set
         {
            ForceSetAttribute(aElementPath, aAttributeName, value);
         }
      }
      /// <summary>
      /// A path containing '@' is split there: "a/b@id" reads or writes attribute id of element
      /// a/b, otherwise the element text is used. Setting creates whatever is missing along the
      /// path.
      /// </summary>
      public string this[string aPath]
      {
         get
         {
            if (aPath.IndexOf("@") > -1)
            {
               string[] sub = aPath.Split('@');
               return this[sub[0], sub[1]];
            }
            else return GetElementValue(aPath);
         }
         set 
         { 
            if (aPath.IndexOf("@") > -1)
            {
               string[] sub = aPath.Split('@');
               this[sub[0], sub[1]] = value;
            }
            else ForceSetElement(aPath, value);
         }

      }

      public bool AttributeExists(string aElementPath, string aName)
      {
         return GetAttribute(aElementPath, aName, false) != null;
      }
      public bool ElementExists(string aElementPath)
      {
         return GetElement(aElementPath, false) != null;
      }
      /// <summary>
      /// Same '@' split as the indexer, but nothing is ever created.
      /// </summary>
      public bool Exists(string aPath)
      {
         if (aPath.IndexOf("@") > -1)
         {
            string[] sub = aPath.Split('@');
            return AttributeExists(sub[0], sub[1]);
         }
         else return ElementExists(aPath);
      }

      public XmlDocument XmlDocument => _XmlDocument;

      [NotNull]
      public byte[] GetDocumentAsByteArray()
      {
         if (_XmlDocument == null)
            throw new Exception(cXmlNavigatorNotBasedOnXmlDocumentButDirectlyOnXml);
         return XmlUtils.XmlDocumentToByteArray(_XmlDocument);
      }

      [NotNull]
      public string GetXmlContent()
      {
         if (_XmlDocument == null)
            throw new Exception(cXmlNavigatorNotBasedOnXmlDocumentButDirectlyOnXml);
         // OuterXml returns the whole document, not just the part under the root node.
         return _XmlDocument.OuterXml;
      }
   }
}
