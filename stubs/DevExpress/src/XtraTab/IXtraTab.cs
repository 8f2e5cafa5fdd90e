// Stand-in for the DevExpress WinForms suite: IXtraTab, a control with tab pages that a tab painter draws.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public interface IXtraTab
    {
        /// <summary>The control the headers are drawn on.</summary>
        Control OwnerControl { get; }

        XtraTabPageCollection TabPages { get; }
    }
}
