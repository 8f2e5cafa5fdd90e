namespace EasyWeb.Interfaces.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;
    using Zenrilin.Xml;

    /// <summary>
    /// A configuration object kept as one XML element. Properties marked with
    /// <see cref="EwConfigurationXmlPropertyAttribute"/> are written as attributes named after the
    /// property; a derived class writes anything else in SaveToElementCustom and reads it back in
    /// LoadFromElementCustom. The element is named by
    /// <see cref="EwConfigurationXmlElementNameAttribute"/>, else by the class name.
    /// </summary>
    public abstract class EwConfigurationXml
    {
        private string _ElementName;

        public virtual string ElementName
        {
            get
            {
                if (_ElementName == null)
                {
                    Type lType = GetType();
                    EwConfigurationXmlElementNameAttribute lElementNameAttribute = lType.GetCustomAttribute<EwConfigurationXmlElementNameAttribute>();
                    _ElementName = lElementNameAttribute != null && lElementNameAttribute.ElementName != null
                        ? lElementNameAttribute.ElementName
                        : lType.Name;
                }
                return _ElementName;
            }
        }


        #region Defaults

        /// <summary>
        /// Called before every load, so attributes missing from the element leave the defaults.
        /// </summary>
        public void SetDefaults()
        {
            SetDefaultsCustom();
        }

        /// <summary>
        /// Sets each marked property to its [DefaultValue], or to the empty value of its type.
        /// </summary>
        protected virtual void SetDefaultsCustom()
        {
            foreach (PropertyInfo lProperty in GetXmlProperties())
            {
                DefaultValueAttribute lDefault = lProperty.GetCustomAttribute<DefaultValueAttribute>();
                if (lDefault != null)
                {
                    lProperty.SetValue(this, lDefault.Value, null);
                }
                else
                {
                    lProperty.SetValue(this, lProperty.PropertyType.IsValueType ? Activator.CreateInstance(lProperty.PropertyType) : null, null);
                }
            }
        }

        #endregion


        #region Serialize / Deserialize

        public XElement Serialize()
        {
            XElement lElement = new XElement(ElementName);
            foreach (PropertyInfo lProperty in GetXmlProperties())
            {
                // a null value writes no attribute
                lElement.SetAttributeValue(lProperty.Name, ValueToXml(lProperty.PropertyType, lProperty.GetValue(this, null)));
            }
            SaveToElementCustom(lElement);
            return lElement;
        }

        public string SerializeToString()
        {
            return Serialize().ToString();
        }

        /// <summary>
        /// The element's name is not checked; a value that cannot be read keeps the default.
        /// </summary>
        public void Deserialize(XElement aXElement)
        {
            SetDefaults();
            foreach (PropertyInfo lProperty in GetXmlProperties())
            {
                XAttribute lAttribute = aXElement.Attribute(lProperty.Name);
                if (lAttribute != null)
                {
                    lProperty.SetValue(this, XmlToValue(lProperty.PropertyType, lAttribute.Value, lProperty.GetValue(this, null)), null);
                }
            }
            LoadFromElementCustom(aXElement);
        }

        /// <summary>
        /// Loads this configuration from its XML text; an empty text leaves the defaults.
        /// </summary>
        public void Deserialize(string aXml)
        {
            if (string.IsNullOrEmpty(aXml))
                SetDefaults();
            else
                Deserialize(XElement.Parse(aXml));
        }

        /// <summary>
        /// Throws when the text is not XML.
        /// </summary>
        public static T Deserialize<T>(string aXml) where T : EwConfigurationXml, new()
        {
            T lResult = new T();
            lResult.Deserialize(XElement.Parse(aXml));
            return lResult;
        }

        protected virtual void SaveToElementCustom(XElement aXElement)
        {
        }

        protected virtual void LoadFromElementCustom(XElement xElement)
        {
        }

        #endregion


        /// <summary>
        /// Messages describing what is wrong with the configuration; none when it is valid.
        /// </summary>
        public virtual IEnumerable<string> ValidityCheck()
        {
            return Enumerable.Empty<string>();
        }


        #region Helpers

        private IEnumerable<PropertyInfo> GetXmlProperties()
        {
            return GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(o => o.CanRead && o.CanWrite && o.GetIndexParameters().Length == 0 && o.IsDefined(typeof(EwConfigurationXmlPropertyAttribute), true));
        }

        private static string ValueToXml(Type aType, object aValue)
        {
            if (aValue == null)
            {
                return null;
            }
            Type lType = Nullable.GetUnderlyingType(aType) ?? aType;
            if (lType.IsEnum)
            {
                return aValue.ToString();
            }
            return XmlSafeConvert.ToStringType(lType, aValue);
        }

        private static object XmlToValue(Type aType, string aText, object aCurrentValue)
        {
            Type lEnumType = Nullable.GetUnderlyingType(aType) ?? aType;
            if (lEnumType.IsEnum)
            {
                try
                {
                    return Enum.Parse(lEnumType, aText, true);
                }
                catch
                {
                    return aCurrentValue;
                }
            }
            return XmlSafeConvert.ToType(aType, aText, aCurrentValue);
        }

        #endregion
    }
}
