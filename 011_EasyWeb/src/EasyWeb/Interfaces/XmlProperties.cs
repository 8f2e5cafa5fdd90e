/*
 * Wraps an XML document whose root must be a properties element and reads and writes values under
 * it by path. Whenever a document is loaded from bytes or text, InternalForceNewDocument checks
 * the root and replaces a missing or differently named one with an empty properties document. It
 * then binds the XSimpleNavigator used by the string indexer to that root. The typed Read and
 * Write methods go through the indexer, while the element methods use XPath below /properties.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using Zenrilin.Xml;

namespace EasyWeb.Interfaces
{
    public class XmlProperties
    {
        XDocument _XDocument;
        XSimpleNavigator _SimpleNavigator;

        /// <summary>
        /// Konstruktor. Pokud existuje odpovídající nápověda, je načtena a 
        /// pokud ne, je vytvořen prázdný dokument.
        /// </summary>
        /// <param name="data">
        /// <para>XML dokument popisující strukturu vstupu, obsahující prvek
        /// <code>&lt;properties/&gt;</code>. Pokud tomu tak není, pak je vytvořen nový dokument.</para>
        /// </param>
        public XmlProperties(byte[] data)
        {
            this.AsByteArray = data;
        }

        /// <summary>
        /// Konstruktor. Pokud existuje odpovídající nápověda, je načtena a 
        /// pokud ne, je vytvořen prázdný dokument.
        /// </summary>
        /// <param name="data">
        /// <para>XML dokument popisující strukturu vstupu, obsahující prvek
        /// <code>&lt;properties/&gt;</code>. Pokud tomu tak není, pak je vytvořen nový dokument.</para>
        /// </param>
        public XmlProperties(string data)
        {
            this.AsString = data;
        }

        /// <summary>
        /// Konstruktor. 
        /// </summary>
        public XmlProperties()
        {
            InternalForceNewDocument();
        }

        void InternalForceNewDocument()
        {
            // An existing document is kept only when its root's local name is "properties", with
            // no namespace check. Anything else, including a null document, is discarded and
            // replaced, so content under another root is lost.
            if (_XDocument != null)
            {
                if (_XDocument.Root != null)
                    if (_XDocument.Root.Name.LocalName == "properties")
                    {
                        // The navigator is rebuilt even when the document is kept, so it always
                        // points at the current root.
                        _SimpleNavigator = new XSimpleNavigator(_XDocument.Root);
                        return;
                    }
            }

            _XDocument = new XDocument();
            XElement lRoot = new XElement("properties");
            _XDocument.Add(lRoot);
            _SimpleNavigator = new XSimpleNavigator(lRoot);
        }


        public XDocument XDocument
        {
            get { return _XDocument; }
        }

        public byte[] AsByteArray
        {
            get
            {
                return _XDocument.XDocumentToByteArray();
            }

            set
            {
                _XDocument = value.ByteArrayToXDocument();
                this.InternalForceNewDocument();
            }
        }

        public string AsString
        {
            get
            {
                if (_XDocument == null)
                    return "";

                return _XDocument.ToString();
            }

            set
            {
                // A parse failure is swallowed and leaves the previous document in place.
                // InternalForceNewDocument then keeps that document if its root is properties, or
                // creates a fresh one, as happens on construction from unparsable text.
                try
                {

                    this._XDocument = XDocument.Parse(value);

                }
                catch { }

                this.InternalForceNewDocument();
            }
        }

        public string this[string path]
        {
            get
            {
                // Reading and writing by path is handled by XSimpleNavigator, whose result for a
                // given path is what GetText and the Read methods receive.
                return _SimpleNavigator[path];
            }

            set
            {
                _SimpleNavigator[path] = value;
            }
        }

        public bool ReadBoolean(string path, bool defautlValue = false)
        {
            return XmlSafeConvert.ToBoolean(this[path], defautlValue);
        }
        
        public void WriteBoolean(string path, bool value)
        {
            this[path] = value.ToStringBoolean();
        }

        public int ReadInt(string path, int defautlValue = 0)
        {
            return XmlSafeConvert.ToInt32(this[path], defautlValue);
        }
        
        public void WriteInt(string path, int value)
        {
            this[path] = value.ToStringInt32();
        }

        public decimal ReadDecimal(string path, decimal defautlValue = 0)
        {
            return XmlSafeConvert.ToDecimal(this[path], defautlValue);
        }
        
        public void WriteDecimal(string path, decimal value)
        {
            this[path] = value.ToStringDecimal();
        }

        public string GetText(string path, string defaultValue)
        {
            string lText = this[path];

            // The default replaces only a null result; an empty string is returned as is.
            if ((lText == null) && (defaultValue != null))
                lText = defaultValue;

            return lText;
        }

        public string GetTextInLanguage(string path, string lang)
        {
            // Lang is trimmed and lowercased, so " CS " becomes "cs" and matches lowercase
            // attribute names; a null lang throws here.
            string lLang = lang.Trim().ToLower();


            string lResult = string.Empty;

            XElement lTextElem = this.ElementSelect(path);

            if (lTextElem != null)
            {
                XElement lTranslatedElem = lTextElem.Element("translated");
                if (lTranslatedElem != null)
                {
                    // For a recognized language, the attribute named after it on the translated
                    // child is used, falling back to its "default" attribute. Any other lang goes
                    // straight to "default". When the element, the translated child or the chosen
                    // attributes are missing, the result is an empty string.
                    if (EwUtils.IsLang(lLang))
                    {
                        XAttribute lLangAttr = lTranslatedElem.Attribute(lLang);
                        if (lLangAttr != null)
                            lResult = lLangAttr.Value;
                        else
                        {
                            XAttribute lDefaultLangAttr = lTranslatedElem.Attribute("default");
                            if (lDefaultLangAttr != null)
                                lResult = lDefaultLangAttr.Value;
                        }
                    }
                    else
                    {
                        XAttribute lDefaultLangAttr = lTranslatedElem.Attribute("default");
                        if (lDefaultLangAttr != null)
                            lResult = lDefaultLangAttr.Value;
                    }
                }
            }

            return lResult;
        }

        public void ElementClear(string path)
        {
            XElement lXElem = this.ElementSelect(path);

            if (lXElem != null)
                lXElem.RemoveAll();
        }

        public void AttributeRemove(string path, string attribute)
        {
            XElement lXElem = this.ElementSelect(path);

            // Setting an attribute value to null removes that attribute; a missing element or
            // attribute is ignored.
            if (lXElem != null)
                lXElem.SetAttributeValue(attribute, null);
        }


        public XElement ElementSelect(string path)
        {
            // Leading slashes are stripped, so "/a/b" and "a/b" both become "/properties/a/b"; the
            // first matching element is returned, or null.
            return _XDocument.XPathSelectElement("/properties/" + path.TrimStart('/'));
        }

    }
}
