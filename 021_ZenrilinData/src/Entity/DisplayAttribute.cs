/*
 * Supplies a display name for a property, taken either from a literal string or from a type plus a
 * resource identifier passed to GetResourceString. DisplayName asks GetDisplayNameFromResource for
 * a fresh Lazy<string> on every read and takes its value at once. Nothing is cached between reads,
 * so the GetResourceString call runs again each time.
 */
using System;
using System.Resources;
using Zenrilin.Utils;

namespace Zenrilin.Data.Entity
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DisplayAttribute : Attribute
    {
        private readonly string _DisplayName;
        private readonly string _DisplayNameResourceIdentifier;
        private readonly Type _Type;

        public DisplayAttribute()
        {

        }

        public DisplayAttribute( string displayName )
        {
            _DisplayName = displayName;
        }

        public DisplayAttribute( Type type, string displayNameResourceIdentifier )
        {
            _Type = type;
            _DisplayNameResourceIdentifier = displayNameResourceIdentifier;
        }

        public string DisplayName
        {
            get { return DisplayNameFromResource.Value; }
        }

        private Lazy<string> DisplayNameFromResource
        {
            get { return GetDisplayNameFromResource(); }
        }

        private Lazy<string> GetDisplayNameFromResource()
        {
            // A non-empty literal name wins over a type. With no name and a null type, for example
            // after the parameterless constructor, the result is an empty string.
            if( !string.IsNullOrEmpty( _DisplayName ) )
            {
                return new Lazy<string>( () => _DisplayName );
            }
            
            if( _Type != null  )
            {
                // The lookup runs here, before the Lazy is built, so the Lazy only wraps a string
                // that is already computed.
                var resourceString = _Type.GetResourceString(_DisplayNameResourceIdentifier);
                return new Lazy<string>(() => resourceString);
            }

            return new Lazy<string>(() => "");

        }
    }
}
