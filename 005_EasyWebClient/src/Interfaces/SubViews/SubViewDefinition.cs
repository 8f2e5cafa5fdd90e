using System;

namespace EasyWeb.Client.Interfaces.SubViews
{
    /// <summary>
    /// Carries a definition back from an event handler to the control that raised the event.
    /// </summary>
    public class SubViewDefinitionEventArgs : EventArgs
    {
        public SubViewDefinition SubViewDefinition
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Describes a subview:
    /// <list type="bullet">
    /// <item><description><see cref="ISubViewProvider.GetSubViewInformation"/>: defines what data this each subview provides</description></item>
    /// <item><description><see cref="ISubViewPlacementProvider.AddSubView"/> Defines where each subview will be added</description></item>
    /// <item><description><see cref="ISubViewPlacementRootObject"/> Define where the master object will be placed</description> /</item>
    /// </list>
    /// </summary>
    public class SubViewDefinition
    {
        /// <summary>
        /// Describes where the client object, that the subview shows, will be placed
        /// </summary>
        public ISubViewProvider SubViewProvider
        {
            // Supplies the data that the subview shows.
            get;
            set;
        }

        /// <summary>
        /// Describes where the subview will be placed
        /// </summary>
        public ISubViewPlacementProvider SubViewPlacementProvider
        {
            // Decides where the subview is added.
            get;
            set;
        }

        /// <summary>
        /// Describes a client object that the subview will be placed in
        /// </summary>
        public ISubViewPlacementRootObject SubViewPlacementMasterObject
        {
            // The object that holds the subview.
            get;
            set;
        }
    }
}
