/*
 * Tags a method with a mark string, optionally scoped by a context name. Several may sit on one
 * method, and the one-argument constructor sets ContextName to an empty string, not null.
 */
using System;

namespace Zenrilin.Data.Entity
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EntityMethodMarkAttribute : Attribute
    {
        public EntityMethodMarkAttribute( string aMark )
        {
            ContextName = string.Empty;
            Mark = aMark;
        }

        public EntityMethodMarkAttribute( string aContextName, string aMark )
        {
            ContextName = aContextName;
            Mark = aMark;
        }

        public string ContextName { get; set; }

        public string Mark { get; set; }
    }
}
