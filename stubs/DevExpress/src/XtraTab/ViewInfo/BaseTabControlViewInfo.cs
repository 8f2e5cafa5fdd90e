// Stand-in for the DevExpress WinForms suite: BaseTabControlViewInfo, what XtraTabControl reports about its tabs.
namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabControlViewInfo
    {
        readonly XtraTabControl _Owner;
        readonly BaseTabHeaderViewInfo _HeaderInfo;

        public BaseTabControlViewInfo(XtraTabControl owner)
        {
            _Owner = owner;
            _HeaderInfo = new BaseTabHeaderViewInfo(owner);
        }

        /// <summary>The row of tab headers.</summary>
        public BaseTabHeaderViewInfo HeaderInfo
        {
            get { return _HeaderInfo; }
        }

        public XtraTabControl TabControl
        {
            get { return _Owner; }
        }

        /// <summary>Number of pages whose PageVisible is true.</summary>
        public int VisiblePagesCount
        {
            get
            {
                int count = 0;
                foreach (XtraTabPage page in _Owner.TabPages)
                    if (page.PageVisible) count++;
                return count;
            }
        }
    }
}
