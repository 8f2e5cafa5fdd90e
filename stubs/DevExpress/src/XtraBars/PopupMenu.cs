// Stand-in for the DevExpress WinForms suite: PopupMenu, a menu of bar item links shown as a context menu.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// ShowPopup opens a ContextMenuStrip built from ItemLinks at a screen point; clicking an
    /// entry raises its item's ItemClick; closing raises CloseUp.
    /// </summary>
    [ToolboxItem(true)]
    public class PopupMenu : Component, IBarLinksHolder, ISupportInitialize
    {
        readonly BarItemLinkCollection _ItemLinks;
        readonly LinksInfo _LinksPersistInfo = new LinksInfo();
        ContextMenuStrip _Menu;

        public PopupMenu()
        {
            _ItemLinks = new BarItemLinkCollection(this);
        }

        public PopupMenu(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public PopupMenu(BarManager manager)
            : this()
        {
            Manager = manager;
        }

        [DefaultValue(null)]
        public BarManager Manager { get; set; }

        [DefaultValue("")]
        public string Name { get; set; }

        /// <summary>The look of the menu (kept only).</summary>
        public MenuAppearance MenuAppearance
        {
            get { return _MenuAppearance; }
        }
        readonly MenuAppearance _MenuAppearance = new MenuAppearance();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        [Browsable(false)]
        public BarItemLinkCollection ItemLinks
        {
            get { return _ItemLinks; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo
        {
            get { return _LinksPersistInfo; }
        }

        [Browsable(false)]
        public bool Visible
        {
            get { return _Menu != null && _Menu.Visible; }
        }

        /// <summary>Raised before the menu opens; Cancel keeps it closed.</summary>
        public event CancelEventHandler BeforePopup;

        public event EventHandler Popup;

        public event EventHandler CloseUp;

        public BarItemLink AddItem(BarItem item)
        {
            return _ItemLinks.Add(item);
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items) _ItemLinks.Add(item);
        }

        public void ClearLinks()
        {
            _ItemLinks.Clear();
        }

        public void ShowPopup(Point screenPoint)
        {
            ShowPopup(Manager, screenPoint);
        }

        /// <summary>
        /// The manager argument is ignored in this stub, and the menu is shown as a plain Windows
        /// Forms ContextMenuStrip; DevExpress shows its own styled popup through the given
        /// BarManager.
        /// </summary>
        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            CancelEventArgs before = new CancelEventArgs();
            if (BeforePopup != null) BeforePopup(this, before);
            if (before.Cancel) return;
            if (Popup != null) Popup(this, EventArgs.Empty);
            DisposeMenu();
            _Menu = new ContextMenuStrip();
            BarRenderer.Fill(_Menu.Items, _ItemLinks, true);
            ContextMenuStrip menu = _Menu;
            menu.Closed += delegate { if (CloseUp != null) CloseUp(this, EventArgs.Empty); };
            menu.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (_Menu != null && _Menu.Visible) _Menu.Close();
        }

        void IBarLinksHolder.CreatePersistentLinks()
        {
            _LinksPersistInfo.CreateLinks(_ItemLinks);
        }

        void DisposeMenu()
        {
            if (_Menu == null) return;
            ContextMenuStrip old = _Menu;
            _Menu = null;
            if (old.Visible) old.Close();
            old.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DisposeMenu();
            base.Dispose(disposing);
        }
    }
}
