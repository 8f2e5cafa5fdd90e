/*
 * Sets an optional control to disable, then toggles content disabling with an optional message.
 */
using System.Windows.Forms;

namespace EasyWeb.Client.Tools
{
    public interface IContentDisable
    {
        void SetDisabledContentControl (Control control = null);
        void DisableContent(bool show, string message = null);
    }
}
