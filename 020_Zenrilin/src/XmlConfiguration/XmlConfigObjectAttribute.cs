/*
 * Marks a class with an optional Name and XsdLocation for XML configuration; it may appear only
 * once on a class, and subclasses do not inherit it.
 */
using System;

namespace Zenrilin.XmlConfiguration {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class XmlConfigObjectAttribute : Attribute {
        public XmlConfigObjectAttribute ()
        {
        }

        /// <summary>
        /// Sets Name directly; with the parameterless constructor, Name stays null unless it is
        /// assigned later.
        /// </summary>
        public XmlConfigObjectAttribute (string name)
        {
            Name = name;
        }

        public string Name
        {
            get;
            set;
        }

        public string XsdLocation
        {
            get;
            set;
        }
    }
}
