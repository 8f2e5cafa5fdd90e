namespace EasyWeb.Interfaces.Configuration
{
    using System;

    /// <summary>
    /// Names the XML element a configuration class is written as; without it the class name is
    /// used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class EwConfigurationXmlElementNameAttribute : Attribute
    {
        public EwConfigurationXmlElementNameAttribute(string aElementName)
        {
            ElementName = aElementName;
        }

        public string ElementName { get; private set; }
    }
}
