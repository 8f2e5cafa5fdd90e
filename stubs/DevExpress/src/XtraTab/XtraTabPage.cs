// Stand-in for the DevExpress WinForms suite: XtraTabPage, a tab page that can be hidden with PageVisible.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class XtraTabPage : TabPage
    {
        bool _PageVisible = true;

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }

        public XtraTabPage(string text)
            : this()
        {
            Text = text;
        }

        /// <summary>The tab control whose TabPages holds this page (also while hidden).</summary>
        [Browsable(false)]
        public XtraTabControl TabControl { get; internal set; }

        /// <summary>Whether the page has a tab; a hidden page stays in TabPages.</summary>
        [DefaultValue(true)]
        public bool PageVisible
        {
            get { return _PageVisible; }
            set
            {
                if (_PageVisible == value) return;
                _PageVisible = value;
                if (TabControl != null) TabControl.SyncPages();
            }
        }

        [DefaultValue(true)]
        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        [DefaultValue(null)]
        public System.Drawing.Image Image { get; set; }
    }
}
