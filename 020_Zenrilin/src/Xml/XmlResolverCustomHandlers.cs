using System;

namespace Zenrilin.Xml
{
   /// <summary>
   /// Supplies the XML source registered under a name each time it is resolved.
   /// </summary>
   public delegate object XmlResolverCustomGetXmlDataHandler(string aFileName);

   /// <summary>
   /// Like XmlResolverCustomGetXmlDataHandler, also given the object type the resolver asks for.
   /// </summary>
   public delegate object XmlResolverCustomGetXmlDataWithTypeHandler(string aFileName, Type aOfObjectToReturn);

   /// <summary>
   /// Last chance for an unregistered name: a handler that sets XmlData answers the request.
   /// </summary>
   public delegate void XmlResolverCustomGetEntityHandler(XmlResolverCustomGetEntityEventArgs aEventArgs);
}
