/*
 * A plain message panel: Caption and DetailText read and write the text of its two labels
 * directly, so a change shows at once.
 */
using System.Windows.Forms;

namespace EasyWeb.Client.SiteMap
{
    public partial class UcSiteMapMessage : UserControl
    {
        public UcSiteMapMessage()
        {
            InitializeComponent();
        }

        public string DetailText
        {
            get { return this.label_Text.Text; }
            set { this.label_Text.Text = value; }
        }

        public string Caption
        {
            get { return this.label_Caption.Text; }
            set { this.label_Caption.Text = value; }
        }
    }
}
