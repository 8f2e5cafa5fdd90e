// Stand-in for the DevExpress WinForms suite: BarMdiChildrenListItem, a bar item listing the MDI child windows of the manager's form.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Shown as a submenu with one entry per MDI child of the BarManager's form, filled when the
    /// menu around it opens (a disabled "(none)" without children); clicking an entry activates
    /// that window and raises ListItemClick with its index.
    /// </summary>
    public class BarMdiChildrenListItem : BarSubItem
    {
        public BarMdiChildrenListItem()
        {
            RebuildLinks();
            Popup += delegate { RebuildLinks(); };
        }

        public bool ShowNumbers { get; set; }

        public event ListItemClickEventHandler ListItemClick;

        protected virtual void OnListItemClick(ListItemClickEventArgs e)
        {
            if (ListItemClick != null) ListItemClick(this, e);
        }

        Form[] GetMdiChildren()
        {
            Form form = Manager != null ? Manager.Form as Form : null;
            return form != null && form.IsMdiContainer ? form.MdiChildren : new Form[0];
        }

        internal void RebuildLinks()
        {
            Form[] children = GetMdiChildren();
            ClearLinks();
            if (children.Length == 0)
            {
                AddItem(new BarButtonItem { Caption = "(none)", Enabled = false });
                return;
            }
            Form active = Manager != null && Manager.Form is Form ? ((Form)Manager.Form).ActiveMdiChild : null;
            for (int i = 0; i < children.Length; i++)
            {
                int index = i;
                Form child = children[i];
                BarButtonItem entry = new BarButtonItem();
                entry.Caption = ShowNumbers ? (i + 1) + " " + child.Text : child.Text;
                entry.Down = child == active;
                entry.ItemClick += delegate
                {
                    child.Activate();
                    OnListItemClick(new ListItemClickEventArgs(this, index));
                };
                AddItem(entry);
            }
        }
    }
}
