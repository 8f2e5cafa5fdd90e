using Zenrilin;

namespace Tortadex.Application
{
    /// <summary>
    /// A form or work tab of a plugin, shown in the workbench.
    /// </summary>
    public interface IPluginForm
    {
        /// <summary>
        /// Information that the workbench reads from the active form (e.g. "DevExpress.Menu").
        /// </summary>
        NamedParams GetFormInfo();

        void Focus();
    }
}
