namespace EasyWeb.Interfaces.Configuration
{
    using System;

    /// <summary>
    /// Marks a property of an <see cref="EwConfigurationXml"/> that is written as an attribute of
    /// the same name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EwConfigurationXmlPropertyAttribute : Attribute
    {
    }
}
