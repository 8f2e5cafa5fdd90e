// Stand-in for the DevExpress WinForms suite: BaseTabHeaderViewInfo, the area of a tab control that holds the tab headers.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabHeaderViewInfo
    {
        readonly XtraTabControl _Owner;

        public BaseTabHeaderViewInfo(XtraTabControl owner)
        {
            _Owner = owner;
        }

        /// <summary>The row of tab headers: the control's width, the height of the headers (0 when they are hidden).</summary>
        public Rectangle Bounds
        {
            get
            {
                if (_Owner.ShowTabHeader == DevExpress.Utils.DefaultBoolean.False) return new Rectangle(0, 0, _Owner.Width, 0);
                int height;
                if (_Owner.TabCount > 0 && _Owner.IsHandleCreated)
                    height = _Owner.GetTabRect(0).Bottom + 1;
                else
                    // Before the handle exists the tabs have no size yet: one line of the font.
                    height = (_Owner.ItemSize.Height > 0 ? _Owner.ItemSize.Height : _Owner.Font.Height + 7) + 1;
                return new Rectangle(0, 0, _Owner.Width, height);
            }
        }
    }
}
