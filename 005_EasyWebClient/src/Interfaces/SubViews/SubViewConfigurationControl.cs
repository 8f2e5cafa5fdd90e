/*
 * Abstract base for subview configuration controls. It obtains its SubViewDefinition by raising
 * GetSubViewDef and reading back whatever a handler put into the event arguments.
 */
using System;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Interfaces.SubViews
{
    /// <summary>
    /// Base class for user controls providing configuration of subviews.
    /// </summary>
    [System.ComponentModel.TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<SubViewConfigurationControl, Zenrilin.Windows.Forms.RefsUserControl>))]
    public abstract class SubViewConfigurationControl : ConfigurationControl, ISubViewConfigurationControl
    {
        protected SubViewConfigurationControl(string caption)
            : base(caption)
        {
        }

        public event EventHandler<SubViewDefinitionEventArgs> GetSubViewDef;
        
        protected virtual SubViewDefinition GetSubViewDefinition()
        {
            var e = new SubViewDefinitionEventArgs();
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot cause a null call.
            var handler = GetSubViewDef;
            if (handler != null)
                handler(this, e);

            // With no subscriber this is null; with several subscribers, the value set by the last
            // one to run wins.
            return e.SubViewDefinition;
        }        
    }
}
