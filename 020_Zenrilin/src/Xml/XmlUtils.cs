/*
 * Converts between byte arrays and XmlDocument or XDocument trees by writing UTF-8 through a
 * StreamWriter and reading back from a MemoryStream, and offers an XML escaping helper. The
 * navigators use these methods to load their documents from bytes and to serialise them back.
 */
using System.IO;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using JetBrains.Annotations;

namespace Zenrilin.Xml
{
   public static class XmlUtils
   {
      [NotNull]
      public static byte[] XmlDocumentToByteArray([CanBeNull] XmlDocument aXmlDocument)
      {
         // A null document yields an empty array rather than null.
         if (aXmlDocument == null)
            return new byte[0];
         using (var vMemoryStream = new MemoryStream())
         using (var vSWriter = new StreamWriter(vMemoryStream, Encoding.UTF8))
         {
            aXmlDocument.Save(vSWriter);
            // Flush pushes the writer's buffered bytes into the stream before its length is read;
            // Encoding.UTF8 also writes a byte order mark at the start.
            vSWriter.Flush();
            vMemoryStream.Position = 0;

            var vByteData = new byte[vMemoryStream.Length];
            vMemoryStream.Read(vByteData, 0, (int)vMemoryStream.Length);
            return vByteData;
         }
      }

      [CanBeNull]
      public static XmlDocument ByteArrayToXmlDocument([CanBeNull] byte[] aData)
      {
         var vXDoc = new XmlDocument();
         // With no resolver, external DTDs and entities referenced by the input are not fetched
         // while loading.
         vXDoc.XmlResolver = null;
         using (var vMemoryStream = new MemoryStream())
         {
            vMemoryStream.Write(aData, 0, aData.Length);
            vMemoryStream.Position = 0;
            vXDoc.Load(vMemoryStream);
         }
         return vXDoc;
      }

      /// <summary>
      /// Replaces &lt;, &gt;, &amp;, double quotes and apostrophes with their XML entities.
      /// </summary>
      public static string EncodeAttributeString(string aValue)
      {
         return SecurityElement.Escape(aValue);
      }

      #region Zenrilin XML objects

      /// <summary>
      /// Convert XDocument to it's byte array
      /// </summary>
      [NotNull]
      public static byte[] XDocumentToByteArray([CanBeNull] this XDocument aXDocument)
      {
         if (aXDocument == null)
            return new byte[0];
         using (var ms = new MemoryStream())
         using (var sWriter = new StreamWriter(ms, Encoding.UTF8))
         {
            aXDocument.Save(sWriter, SaveOptions.None);
            sWriter.Flush();
            ms.Position = 0;

            var vByteData = new byte[ms.Length];
            ms.Read(vByteData, 0, (int)ms.Length);
            return vByteData;
         }
      }

      /// <summary>
      /// Convert a byte array to XDocument
      /// </summary>
      [NotNull]
      public static XDocument ByteArrayToXDocument([CanBeNull] this byte[] aData)
      {
         // Null or empty input gives a document with no root rather than a parse error.
         if (aData == null || aData.Length == 0)
            return new XDocument();
         using (var ms = new MemoryStream())
         {
            ms.Write(aData, 0, aData.Length);
            ms.Position = 0;
            // StreamReader skips a leading byte order mark, so the output of XDocumentToByteArray
            // loads back.
            using (StreamReader stream = new StreamReader(ms, Encoding.UTF8))
               return XDocument.Load(stream);
         }
      }

      #endregion //Zenrilin XML objects
   }
}
