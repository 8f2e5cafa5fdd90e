using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.IO;

namespace Zenrilin.Xml
{
    public class XmlResolverCustom : XmlUrlResolver
    {
        /// <summary>
        /// Keys are the exact names later passed to ResolveUri. Values are raw sources or one of
        /// the two delegate types, which GetEntity tells apart by type test.
        /// </summary>
        private Dictionary<string, object> _XmlFiles = new Dictionary<string, object>();

        /// <summary>
        /// Turns string content into an XmlTextReader and turns XmlDocument, XDocument and XElement
        /// into navigators. For example, "&lt;a/&gt;" becomes a reader over that text. Anything
        /// that is not a navigable, stream or reader throws.
        /// </summary>
        private static object CheckXmlSourceObject(object aXmlSource)
        {
            if (aXmlSource is string)
                aXmlSource = new XmlTextReader(new StringReader((string) aXmlSource));
            if (aXmlSource is XmlDocument)
                aXmlSource = ((XmlDocument) aXmlSource).CreateNavigator();
            if (aXmlSource is XDocument)
                aXmlSource = ((XDocument) aXmlSource).CreateNavigator();
            if (aXmlSource is XElement)
                aXmlSource = ((XElement) aXmlSource).CreateNavigator();
            if ((!(aXmlSource is IXPathNavigable)) && (!(aXmlSource is Stream))
                && (!(aXmlSource is XmlReader)))
                throw new Exception(
                    "Xml source can be only IXPathNavigable, Stream, XmlReader, XDocuemnt, XElement, XmlDocument or string as xml content !");
            return aXmlSource;
        }

        public void SetXmlSourceData(string aFileName, object aXmlData)
        {
            // The converted result is discarded and the unconverted object is stored. A stored
            // string therefore yields a new reader on each lookup.
            CheckXmlSourceObject(aXmlData);
            _XmlFiles[aFileName] = aXmlData;
        }

        public void SetXmlSourceMethod(string aFileName, XmlResolverCustomGetXmlDataHandler aDelegate)
        {
            _XmlFiles[aFileName] = aDelegate;
        }

        public void SetXmlSourceMethod(string aFileName, XmlResolverCustomGetXmlDataWithTypeHandler aDelegate)
        {
            _XmlFiles[aFileName] = aDelegate;
        }

        public event XmlResolverCustomGetEntityHandler GetEntityCustom;

        public override object GetEntity(Uri aAbsoluteUri, string aRole, Type aOfObjectToReturn)
        {
            if (aAbsoluteUri.Scheme == "ref")
            {
                var _Path = Uri.UnescapeDataString(aAbsoluteUri.PathAndQuery.TrimStart('/'));
                object _XmlSource;
                _XmlFiles.TryGetValue(_Path, out _XmlSource);
                if (_XmlSource != null)
                {
                    if (_XmlSource is XmlResolverCustomGetXmlDataHandler)
                    {
                        _XmlSource = ((XmlResolverCustomGetXmlDataHandler) _XmlSource)(_Path);
                        return CheckXmlSourceObject(_XmlSource);
                    }

                    if (_XmlSource is XmlResolverCustomGetXmlDataWithTypeHandler)
                    {
                        _XmlSource = ((XmlResolverCustomGetXmlDataWithTypeHandler) _XmlSource)(_Path,
                            aOfObjectToReturn);
                        return CheckXmlSourceObject(_XmlSource);
                    }

                    // Rewinds a seekable stream so the same stored instance can be read again on
                    // later resolutions.
                    if (_XmlSource is Stream && ((Stream) _XmlSource).CanSeek)
                        ((Stream) _XmlSource).Position = 0;
                    return CheckXmlSourceObject(_XmlSource);
                }
            }

            if (GetEntityCustom != null)
            {
                var _Ev = new XmlResolverCustomGetEntityEventArgs(aAbsoluteUri, aRole, aOfObjectToReturn);
                GetEntityCustom(_Ev);
                // A handler supplies data by setting XmlData. Leaving it null falls through to the
                // base resolver.
                if (_Ev.XmlData != null)
                    return _Ev.XmlData;
            }

            return base.GetEntity(aAbsoluteUri, aRole, aOfObjectToReturn);
        }

        public override Uri ResolveUri(Uri aBaseUri, string aRelativeUri)
        {
            var _Path = aRelativeUri;
            // Matches only the relative string, exactly as registered. The base URI plays no part
            // for registered names.
            if (_XmlFiles.ContainsKey(_Path))
            {
                return new Uri("ref://local/" + Uri.EscapeDataString(_Path));
            }

            return base.ResolveUri(aBaseUri, aRelativeUri);
        }
    }


    public class XmlResolverCustomGetEntityEventArgs : EventArgs
    {
        public XmlResolverCustomGetEntityEventArgs(Uri aAbsoluteUri, string aRole, Type aReturnType)
        {
            Role = aRole;
            ReturnType = aReturnType;
            AbsoluteUri = aAbsoluteUri;
        }

        public string Role { get; set; }
        public Type ReturnType { get; protected set; }
        public Uri AbsoluteUri { get; set; }
        public object XmlData { get; set; }
    }
}
