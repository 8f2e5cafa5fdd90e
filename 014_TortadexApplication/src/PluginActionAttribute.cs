/*
 * Marks a class as a plugin action and holds the settings that PluginActionItem reads when it
 * builds an action entry: menu path, identifier, visibility, offline flag, call type, GUID and
 * permission template. The resource-based constructors look up the menu path text through
 * GetResourceString and chain to the string constructors, which set only the path and the offline
 * flag; every other value stays at its field default unless it is set as a named argument.
 */
using System;
using Zenrilin.Utils;

namespace Tortadex.Application
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginActionAttribute : Attribute
    {
        /// <summary>
        /// Only this constructor sets UserVisible to false; the other constructors do not chain
        /// here, so they keep the field initializer's true.
        /// </summary>
        public PluginActionAttribute()
        {
            this._UserVisible = false;
        }
        public PluginActionAttribute([JetBrains.Annotations.NotNull] Type resourceType, [JetBrains.Annotations.NotNull] string resourceName)
            : this(resourceType.GetResourceString(resourceName))
        {
        }
        public PluginActionAttribute([JetBrains.Annotations.NotNull] Type resourceType, [JetBrains.Annotations.NotNull] string resourceName, bool aOfflineEnabled)
            : this(resourceType.GetResourceString(resourceName), aOfflineEnabled)
        {
        }
        public PluginActionAttribute(string aDefaultMenuTreePath)
        {
            this._DefaultMenuTreePath = aDefaultMenuTreePath;
        }

        public PluginActionAttribute(string aDefaultMenuTreePath, bool aOfflineEnabled)
            : this(aDefaultMenuTreePath)
        {
            this._OfflineEnabled = aOfflineEnabled;
        }


        private string _ActionIdentifier;
        public string DefaultMenuTreePath
        {
            get { return this._DefaultMenuTreePath; }
            set { this._DefaultMenuTreePath = value; }
        }

        public string ActionIdentifier
        {
            get { return this._ActionIdentifier; }
            set { this._ActionIdentifier = value; }
        }

        private bool _UserVisible = true;
        public bool UserVisible
        {
            get { return this._UserVisible; }
            set { this._UserVisible = value; }
        }
        private bool _OfflineEnabled;
        public bool OfflineEnabled
        {
            get { return this._OfflineEnabled; }
            set { this._OfflineEnabled = value; }
        }
        /// <summary>
        /// ExecuteFormClass is the default call type; PluginActionItem still replaces it for
        /// classes that implement IActionClass or that declare PluginActionExecute.
        /// </summary>
        private PluginActionCallType _CallType = PluginActionCallType.ExecuteFormClass;
        public PluginActionCallType CallType
        {
            get { return this._CallType; }
            set { this._CallType = value; }
        }

        private Type _IconResourceType;
        public Type IconResourceType
        {
            get { return this._IconResourceType; }
            set { this._IconResourceType = value; }
        }


        /// <summary>
        /// Virtual: PluginActionServerAttribute overrides the property to use its own field
        /// instead. Guid.Empty keeps the action out of the register's GUID index.
        /// </summary>
        protected Guid _ActionGuid = Guid.Empty;
        public virtual Guid ActionGuid
        {
            get { return this._ActionGuid; }
            set { this._ActionGuid = value; }
        }

        private string _DefaultMenuTreePath = string.Empty;
        private string _PermsTemplate;

        /// <summary>
        /// Templace pro opravneni.
        /// </summary>
        public string PermsTemplate
        {
            get { return _PermsTemplate; }
            set { _PermsTemplate = value; }
        }
    }
}
