namespace EasyWeb.Interfaces.Configuration.CustomFields
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using EasyWeb.Interfaces.Properties;
    using Zenrilin.Xml;

    /// <summary>
    /// Stored configuration of one custom field: its name and state as attributes, its other
    /// properties as &lt;Property Name="..."&gt;value&lt;/Property&gt; elements (texts in XML
    /// format) and any further data under &lt;Extensions&gt;.
    /// </summary>
    public class CustomFieldConfigItem : EwConfigurationXml
    {
        private const string cPropertyElementName = "Property";
        private const string cPropertyNameAttribute = "Name";
        private const string cExtensionsElementName = "Extensions";

        private readonly Dictionary<string, string> _NextProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CustomFieldConfigItem()
        {
            Extensions = new XElement(cExtensionsElementName);
        }

        [EwConfigurationXmlProperty]
        public string FieldName { get; set; }

        [EwConfigurationXmlProperty]
        public bool Enabled { get; set; }

        /// <summary>
        /// The other properties by name, ignoring case; a null value is not stored.
        /// </summary>
        public IDictionary<string, string> NextProperties
        {
            get { return _NextProperties; }
        }

        public XElement Extensions { get; private set; }


        #region Get / Set property

        /// <summary>
        /// Null when the property is not set.
        /// </summary>
        public string GetProperty(string aName)
        {
            string lValue;
            _NextProperties.TryGetValue(aName, out lValue);
            return lValue;
        }

        /// <summary>
        /// A missing or unreadable value gives aDefault.
        /// </summary>
        public T GetProperty<T>(string aName, T aDefault = default(T))
        {
            return (T)XmlSafeConvert.ToType(typeof(T), GetProperty(aName), aDefault);
        }

        public void SetProperty<T>(string aName, T aValue)
        {
            _NextProperties[aName] = XmlSafeConvert.ToStringType(typeof(T), aValue);
        }

        /// <summary>
        /// The value is read by name, ignoring case; a missing or unknown name gives aDefault.
        /// </summary>
        public T GetPropertyEnum<T>(string aName, T aDefault) where T : struct
        {
            T lResult;
            if (Enum.TryParse(GetProperty(aName), true, out lResult) && Enum.IsDefined(typeof(T), lResult))
            {
                return lResult;
            }
            return aDefault;
        }

        /// <summary>
        /// Stores the value's name; the value must be a T.
        /// </summary>
        public void SetPropertyEnum<T>(string aName, object aValue) where T : struct
        {
            if (!(aValue is T))
            {
                throw new Exception(Resources.Exception_CustomFieldConfigItem_SetPropertyEnum_SetPropertyEnumInvalidUsage);
            }
            _NextProperties[aName] = aValue.ToString();
        }

        #endregion


        #region Load / Save

        protected override void SaveToElementCustom(XElement aXElement)
        {
            foreach (KeyValuePair<string, string> lPair in _NextProperties)
            {
                if (lPair.Value != null)
                {
                    aXElement.Add(new XElement(cPropertyElementName, new XAttribute(cPropertyNameAttribute, lPair.Key), lPair.Value));
                }
            }
            if (Extensions.HasElements || Extensions.HasAttributes)
            {
                aXElement.Add(new XElement(Extensions));
            }
        }

        protected override void LoadFromElementCustom(XElement xElement)
        {
            _NextProperties.Clear();
            foreach (XElement lElement in xElement.Elements(cPropertyElementName))
            {
                string lName = lElement.GetAttribute(cPropertyNameAttribute);
                if (!string.IsNullOrEmpty(lName))
                {
                    _NextProperties[lName] = lElement.Value;
                }
            }
            XElement lExtensions = xElement.Element(cExtensionsElementName);
            Extensions = lExtensions != null ? new XElement(lExtensions) : new XElement(cExtensionsElementName);
        }

        #endregion
    }
}
