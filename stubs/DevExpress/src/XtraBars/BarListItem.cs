// Stand-in for the DevExpress WinForms suite: BarListItem, a bar item that shows a list of strings as menu entries.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Shown as a submenu with one entry per string of Strings (a disabled "(none)" while the list
    /// is empty); clicking an entry raises ListItemClick with its index.
    /// </summary>
    public class BarListItem : BarSubItem
    {
        readonly BarListItemStrings _Strings;

        public BarListItem()
        {
            _Strings = new BarListItemStrings(this);
            DataIndex = -1;
            RebuildLinks();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarListItemStrings Strings
        {
            get { return _Strings; }
        }

        /// <summary>Index of the entry last clicked, -1 before any.</summary>
        [Browsable(false)]
        public int DataIndex { get; set; }

        public bool ShowNumbers { get; set; }

        public event ListItemClickEventHandler ListItemClick;

        protected virtual void OnListItemClick(ListItemClickEventArgs e)
        {
            DataIndex = e.Index;
            if (ListItemClick != null) ListItemClick(this, e);
        }

        internal void RebuildLinks()
        {
            ClearLinks();
            if (_Strings.Count == 0)
            {
                AddItem(new BarButtonItem { Caption = "(none)", Enabled = false });
                return;
            }
            for (int i = 0; i < _Strings.Count; i++)
            {
                int index = i;
                BarButtonItem entry = new BarButtonItem();
                entry.Caption = ShowNumbers ? (i + 1) + " " + _Strings[i] : _Strings[i];
                entry.ItemClick += delegate { OnListItemClick(new ListItemClickEventArgs(this, index)); };
                AddItem(entry);
            }
        }
    }

    /// <summary>The strings of a BarListItem; a change rebuilds its entries.</summary>
    public class BarListItemStrings : Collection<string>
    {
        readonly BarListItem _Owner;
        int _UpdateLock;

        internal BarListItemStrings(BarListItem owner)
        {
            _Owner = owner;
        }

        public void AddRange(object[] items)
        {
            _UpdateLock++;
            try
            {
                foreach (object item in items) Add(item == null ? string.Empty : item.ToString());
            }
            finally
            {
                _UpdateLock--;
            }
            Changed();
        }

        protected override void InsertItem(int index, string item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, string item)
        {
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        void Changed()
        {
            if (_UpdateLock == 0) _Owner.RebuildLinks();
        }
    }
}
