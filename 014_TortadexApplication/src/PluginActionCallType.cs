namespace Tortadex.Application
{
    /// <summary>
    /// How a plugin action runs its class.
    /// </summary>
    public enum PluginActionCallType
    {
        /// <summary>
        /// The class is an IExecuteForm, opened by TortadexApplication.ExecuteForm.
        /// </summary>
        ExecuteFormClass,

        /// <summary>
        /// The class's static PluginActionExecute(NamedParams) is called.
        /// </summary>
        StaticMethod,

        /// <summary>
        /// The class implements IActionClass; one instance is created and called.
        /// </summary>
        ActionClassInterface
    }
}
