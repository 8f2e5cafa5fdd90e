using Tortadex.Application;

namespace EasyWeb.Client.Interfaces
{
    /// <summary>
    /// Base class for all configuration controls.
    /// </summary>
    [System.ComponentModel.TypeDescriptionProvider(typeof(Zenrilin.Windows.Forms.AbstractControlDescriptionProvider<ConfigurationControl, Zenrilin.Windows.Forms.RefsUserControl>))]
    public abstract class ConfigurationControl : UserControlWithState, IConfigurationControl
    {
        #region Serialization

        /// <summary>
        /// Returns serialized control data. If <paramref name="validate"></paramref> is true, method validates data.
        /// </summary>
        /// <param name="validate">When true, serialized data are validated (e.g. required data are checked before return).</param>
        /// <exception cref="System.Exception">Exception thrown when serialized data are not ok.</exception>
        /// <returns>Serialized data.</returns>
        public abstract string Serialize(bool validate);

        /// <summary>
        /// Deserialize control data from the serialized data.
        /// </summary>
        /// <param name="configData">Serialized data.</param>
        /// <exception cref="System.ArgumentException">Exception thrown when the format of serialized data are incorrect.</exception>
        public abstract void Deserialize(string configData);

        #endregion Serialization

        #region Properties

        /// <summary>
        /// Caption of the control.
        /// </summary>
        public string Caption { get; protected set; }

        #endregion Properties

        /// <summary>
        /// Leaves Caption null; derived controls that need a caption pass it through the other
        /// constructor.
        /// </summary>
        protected ConfigurationControl()
        {
        }

        /// <summary>
        /// Caption has a protected setter, so only this class and derived controls can change it
        /// after construction.
        /// </summary>
        protected ConfigurationControl(string caption)
        {
            Caption = caption;
        }
  
    }
}
