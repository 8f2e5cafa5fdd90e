namespace Zenrilin.Xml
{
   /// <summary>
   /// Path based reading and writing shared by XmlSimpleNavigator (XmlDocument) and
   /// XSimpleNavigator (LINQ to XML): "a/b" addresses an element, "a/b@c" its attribute c.
   /// </summary>
   public interface IXmlSimpleNavigator
   {
      string this[string aElementPath, string aAttributeName] { get; set; }
      string this[string aPath] { get; set; }
      void ForceSetElement(string aElementPath, string aValue);
      void ForceSetAttribute(string aElementPath, string aName, string aValue);
      string GetAttributeValue(string aElementPath, string aName);
      string GetElementValue(string aElementPath);
      bool AttributeExists(string aElementPath, string aName);
      bool ElementExists(string aElementPath);
      bool Exists(string aPath);
      byte[] GetDocumentAsByteArray();
      string GetXmlContent();
   }
}
