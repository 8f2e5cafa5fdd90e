// Stand-in for the DevExpress WinForms suite: TabPageEventArgs and TabPageEventHandler, the event XtraTabControl raises when a page has been selected.
using System;

namespace DevExpress.XtraTab
{
    public class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);
}
