// Stand-in for the DevExpress WinForms suite: BarSubItem, a bar item that opens a submenu of links.
using System;
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem, IBarLinksHolder
    {
        readonly BarItemLinkCollection _ItemLinks;
        readonly LinksInfo _LinksPersistInfo = new LinksInfo();

        public BarSubItem()
        {
            _ItemLinks = new BarItemLinkCollection(this);
        }

        public BarSubItem(BarManager manager, string caption)
            : this()
        {
            Manager = manager;
            Caption = caption;
            if (manager != null) manager.Items.Add(this);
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

        /// <summary>The look of the submenu (kept only).</summary>
        public MenuAppearance MenuAppearance
        {
            get { return _MenuAppearance; }
        }
        readonly MenuAppearance _MenuAppearance = new MenuAppearance();

        /// <summary>Raised before the submenu opens, first of all: handlers may fill ItemLinks.</summary>
        public event EventHandler GetItemData;

        /// <summary>Raised before the submenu opens.</summary>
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

        /// <summary>Link changes between the two calls are built into the menus once, at the end (through the manager).</summary>
        public override void BeginUpdate()
        {
            base.BeginUpdate();
            if (Manager != null) Manager.BeginUpdate();
        }

        public override void EndUpdate()
        {
            if (Manager != null) Manager.EndUpdate();
            base.EndUpdate();
        }

        internal void RaisePopup()
        {
            _LinksPersistInfo.CreateLinks(_ItemLinks);
            if (GetItemData != null) GetItemData(this, EventArgs.Empty);
            if (Popup != null) Popup(this, EventArgs.Empty);
        }

        internal void RaiseCloseUp()
        {
            if (CloseUp != null) CloseUp(this, EventArgs.Empty);
        }

        void IBarLinksHolder.CreatePersistentLinks()
        {
            _LinksPersistInfo.CreateLinks(_ItemLinks);
        }
    }
}
