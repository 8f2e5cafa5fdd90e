/*
 * Runs a custom user action with parameters and an owner window, returning a string.
 */
using System.Windows.Forms;

namespace EasyWeb.Client.EwObjects
{
    public interface IEwObjectCustomUserActionExecutable
    {
        string Execute(string executeParams, IWin32Window owner);
    }
}
