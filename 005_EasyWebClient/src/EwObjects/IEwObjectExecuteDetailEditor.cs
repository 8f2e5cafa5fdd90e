/*
 * Opens a detail editor for an object; namedParams is optional and defaults to null.
 */
using EasyWeb.Interfaces;
using Zenrilin;

namespace EasyWeb.Client.EwObjects
{
    public interface IEwObjectExecuteDetailEditor
    {
        bool ExecuteDetailEditor(EwObjectIdentifier ewObjectIdentifier, NamedParams namedParams = null);
    }
}
