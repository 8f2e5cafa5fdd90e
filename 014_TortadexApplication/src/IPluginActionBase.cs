using System.Drawing;
using Zenrilin;

namespace Tortadex.Application
{
    /// <summary>
    /// An action that the application can run, found by its identifier.
    /// </summary>
    public interface IPluginActionBase
    {
        string ActionIdentifier { get; }

        string ModuleName { get; }

        bool Execute(NamedParams contextParams = null);

        Icon GetIcon16(NamedParams contextParams = null);

        Image GetIconImageOfNearestSize(int size, NamedParams contextParams = null);
    }

    /// <summary>
    /// An action shown in the actions menu.
    /// </summary>
    public interface IPluginAction : IPluginActionBase
    {
        string MenuTreePath { get; }

        /// <summary>
        /// Permission expression checked on the server; empty means no check.
        /// </summary>
        string PermsTemplate { get; }

        bool UserVisible { get; }

        bool CanExecute(NamedParams contextParams = null);
    }
}
