/*
 * Extension methods that turn any object into XML with XmlSerializer, either written to a file or
 * returned as a string, and read it back from a string or a file. Output is indented and has no
 * XML declaration. By default the xsi and xsd namespace declarations are left out.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Zenrilin.Utils {
  public static class XmlSerializationExtensions {
    public static bool XmlSerialize<T>(this T item, string fileName) {
      return XmlSerialize(item, fileName, true);
    }

    /// <summary>
    /// Creates or overwrites fileName and returns true once written; any serializer or IO error
    /// surfaces as an exception.
    /// </summary>
    public static bool XmlSerialize<T>(this T item, string fileName, bool removeNamespaces) {
      object l = new object();

      XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
      // Mapping the empty prefix to the empty namespace is what makes the serializer omit its
      // default xmlns:xsi and xmlns:xsd attributes.
      ns.Add(string.Empty, string.Empty);

      XmlSerializer xs = new XmlSerializer(typeof(T));

      XmlWriterSettings settings = new XmlWriterSettings();
      settings.Indent = true;
      settings.OmitXmlDeclaration = true;

      lock (l) {
        using (XmlWriter writer = XmlWriter.Create(fileName, settings)) {
          if (removeNamespaces) {
            xs.Serialize(writer, item, ns);
          } else {
            xs.Serialize(writer, item);
          }

          writer.Close();
        }
      }

      return true;
    }

    public static string XmlSerialize<T>(this T item) {
      return XmlSerialize(item, true);
    }

    /// <summary>
    /// The namespace and layout handling is the same as in the file overload, but the XML is
    /// collected in a StringBuilder and returned.
    /// </summary>
    public static string XmlSerialize<T>(this T item, bool removeNamespaces) {
      object l = new object();
      XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
      ns.Add(string.Empty, string.Empty);

      XmlSerializer xs = new XmlSerializer(typeof(T));
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.Indent = true;
      settings.OmitXmlDeclaration = true;
      lock (l) {
        StringBuilder stringBuilder = new StringBuilder();
        using (StringWriter textWriter = new StringWriter(stringBuilder)) {
          using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings)) {
            if (removeNamespaces) {
              xs.Serialize(xmlWriter, item, ns);
            } else {
              xs.Serialize(xmlWriter, item);
            }

            return stringBuilder.ToString();
          }
        }
      }
    }

    public static T XmlDeserialize<T>(this string s) {
      object l = new object();
      // DTDs are refused and no resolver is set, so input with a DOCTYPE throws and no external
      // entities are fetched.
      XmlTextReader xtr = new XmlTextReader(new StringReader(s));
      xtr.DtdProcessing = DtdProcessing.Prohibit;
      xtr.XmlResolver = null;
      try {
        XmlSerializer xs = new XmlSerializer(typeof(T));
        lock (l) {
          T o = (T)xs.Deserialize(xtr);
          xtr.Close();
          return o;
        }
      } finally { 
        if (xtr != null) {
          xtr.Close();
        }
      }
    }

    /// <summary>
    /// Reads the whole file as text, with the encoding detected by StreamReader, then parses it
    /// through the string overload.
    /// </summary>
    public static T XmlDeserialize<T>(this FileInfo fileInfo) {
      using (FileStream fileStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read)) {
        using (StreamReader conStReader = new StreamReader(fileStream)) {
          return conStReader.ReadToEnd().XmlDeserialize<T>();
        }
      }
    }
  }
}
