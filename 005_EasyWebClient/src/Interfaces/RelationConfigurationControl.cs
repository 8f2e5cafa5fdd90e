/*
 * Abstract base for controls that configure user relations between objects. Its only added
 * behaviour is building the control caption from a provider name.
 */
using System.Windows.Forms;
using EasyWeb.Client.Interfaces.UserObjectRelations;

namespace EasyWeb.Client.Interfaces
{
    /// <summary>
    /// Base class for user controls providing configuration of user relations between objects.
    /// </summary>
    [System.ComponentModel.TypeDescriptionProvider(typeof(Zenrilin.Windows.Forms.AbstractControlDescriptionProvider<RelationConfigurationControl, Zenrilin.Windows.Forms.RefsUserControl>))]
    public abstract class RelationConfigurationControl : ConfigurationControl
    {
        protected RelationConfigurationControl()
        {
        }

        /// <summary>
        /// The caption is the localized format string with relationProviderName inserted, and it is
        /// stored through the base constructor.
        /// </summary>
        protected RelationConfigurationControl(string relationProviderName)
            : base(string.Format(Properties.Resources.RelationConfiguration_CreateContainerDialog_Title_FormatString, relationProviderName))
        {
        }
    }
}
