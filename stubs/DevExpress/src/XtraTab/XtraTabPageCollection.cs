// Stand-in for the DevExpress WinForms suite: XtraTabPageCollection, every page of a tab control, the hidden ones too.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Keeps every page, hidden ones too, in one list. Add, AddRange and Insert set each page's
    /// TabControl to the owner, while Remove and Clear set it to null; each change then calls the
    /// owner's SyncPages once, and removing an absent page does nothing.
    /// </summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>, IEnumerable
    {
        readonly List<XtraTabPage> _List = new List<XtraTabPage>();
        readonly XtraTabControl _Owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            _Owner = owner;
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public XtraTabPage this[int index]
        {
            get { return _List[index]; }
        }

        public XtraTabPage Add()
        {
            XtraTabPage page = new XtraTabPage();
            Add(page);
            return page;
        }

        public XtraTabPage Add(string text)
        {
            XtraTabPage page = new XtraTabPage(text);
            Add(page);
            return page;
        }

        public void Add(XtraTabPage page)
        {
            Insert(_List.Count, page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                page.TabControl = _Owner;
                _List.Add(page);
            }
            _Owner.SyncPages();
        }

        public void Insert(int index, XtraTabPage page)
        {
            page.TabControl = _Owner;
            _List.Insert(index, page);
            _Owner.SyncPages();
        }

        public void Remove(XtraTabPage page)
        {
            if (!_List.Remove(page)) return;
            page.TabControl = null;
            _Owner.SyncPages();
        }

        public void RemoveAt(int index)
        {
            Remove(_List[index]);
        }

        public void Clear()
        {
            foreach (XtraTabPage page in _List) page.TabControl = null;
            _List.Clear();
            _Owner.SyncPages();
        }

        public int IndexOf(XtraTabPage page)
        {
            return _List.IndexOf(page);
        }

        public bool Contains(XtraTabPage page)
        {
            return _List.Contains(page);
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
