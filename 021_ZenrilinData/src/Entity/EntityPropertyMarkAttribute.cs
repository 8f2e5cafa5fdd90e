/*
 * Tags a property with a mark string, optionally tied to a context name. Repeats are allowed on
 * one property, and without a context name ContextName is an empty string rather than null.
 */
using System;

namespace Zenrilin.Data.Entity
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class EntityPropertyMarkAttribute : Attribute
    {
        public EntityPropertyMarkAttribute( string aMark )
        {
            ContextName = string.Empty;
            Mark = aMark;
        }

        public EntityPropertyMarkAttribute(string aContextName, string aMark)
        {
            ContextName = aContextName;
            Mark = aMark;
        }

        public string ContextName { get; set; }

        public string Mark { get; set; }
    }
}
