/*
 * Base sub-view contract: a WinForms Control to host, plus a SetVisible call.
 */
using System.Windows.Forms;

namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewControl
    {
        Control Control { get; }

        void SetVisible();        
    }
}
