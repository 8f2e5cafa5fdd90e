using System.Drawing;
using Zenrilin;

namespace Tortadex.Application
{
    /// <summary>
    /// Class of a plugin action that runs itself (PluginActionCallType.ActionClassInterface).
    /// </summary>
    public interface IActionClass
    {
        bool CanExecute(NamedParams contextParams);

        bool Execute(NamedParams contextParams);
    }

    /// <summary>
    /// Action class that gives its own icon instead of the one of its PluginActionIcon attribute.
    /// </summary>
    public interface IActionClassCustomIcon : IActionClass
    {
        Icon GetIcon16(NamedParams contextParams);

        Image GetIconImageOfNearestSize(int size, NamedParams contextParams);
    }
}
