/*
 * Reads a named value from a NameValueCollection and parses it as a Guid, int or bool, returning
 * null when the key is absent or the text does not parse.
 */
using System;
using System.Collections.Specialized;

namespace Zenrilin.Utils
{
    public static class NameValueCollectionExtensions
    {
        public static Guid? GetGuid(this NameValueCollection nvc, string propertyName)
        {
            // Get joins repeated values for one key with commas, so a key sent twice (for example
            // "1,2") fails to parse and gives null.
            var propVal = nvc.Get(propertyName);
            Guid outVal;
            return propVal != null && Guid.TryParse(propVal, out outVal) ? outVal : (Guid?)null;
        }

        public static int? GetInt(this NameValueCollection nvc, string propertyName)
        {
            var propVal = nvc.Get(propertyName);
            int outVal;
            return propVal != null && int.TryParse(propVal, out outVal) ? outVal : (int?)null;
        }

        public static bool? GetBoolean(this NameValueCollection nvc, string propertyName)
        {
            var propVal = nvc.Get(propertyName);
            bool outVal;
            return propVal != null && bool.TryParse(propVal, out outVal) ? outVal : (bool?)null;
        }
    }
}
