// Stand-in for the DevExpress WinForms suite: BaseButton, the base class of the suite's push buttons (SimpleButton).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class BaseButton : Button
    {
    }
}
