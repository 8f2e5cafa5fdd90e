/*
 * Code-behind for the web user role grid form; its constructor only loads the XAML.
 */
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper.Forms
{
    public partial class FormGridEwSysWebUserRole : Form
    {
        public FormGridEwSysWebUserRole()
        {
            InitializeComponent();
        }
    }
}
