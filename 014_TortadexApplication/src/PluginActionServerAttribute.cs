/*
 * Marks a client action that corresponds to a server action identified by GUID. The GUID string is
 * parsed, so a malformed one throws FormatException, and its normalized text becomes the default
 * menu path; ActionGuid and ServerActionGuid share one field.
 */
using System;

namespace Tortadex.Application
{
    /// <summary>
    /// Akce na klientu je dohledna na serveru 
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginActionServerAttribute : PluginActionAttribute
    {
        public PluginActionServerAttribute(string aServerActionGuid)
            : base(new Guid(aServerActionGuid).ToString())
        {
            this._ServerActionGuid = new Guid(aServerActionGuid);
        }


        private Guid _ServerActionGuid = Guid.Empty;
        public Guid ServerActionGuid
        {
            get { return this._ServerActionGuid; }
            set { this._ServerActionGuid = value; }
        }

        public override Guid ActionGuid
        {
            get { return this._ServerActionGuid; }
            set { this._ServerActionGuid = value; }
        }
    }
}
