// Stand-in for the DevExpress WinForms suite: BarItemLinkCollection, the links of a bar, submenu or popup menu, in display order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    /// <summary>What holds a list of links: a bar, a submenu or a popup menu.</summary>
    public interface IBarLinksHolder
    {
        BarItemLinkCollection ItemLinks { get; }

        /// <summary>Turns the links written by the designer (LinksPersistInfo) into ItemLinks.</summary>
        void CreatePersistentLinks();
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>, IEnumerable
    {
        readonly List<BarItemLink> _List = new List<BarItemLink>();

        internal BarItemLinkCollection(IBarLinksHolder owner)
        {
            Owner = owner;
        }

        public IBarLinksHolder Owner { get; private set; }

        public int Count
        {
            get { return _List.Count; }
        }

        public BarItemLink this[int index]
        {
            get { return _List[index]; }
        }

        /// <summary>Raised when links are added, removed or changed.</summary>
        public event EventHandler CollectionChanged;

        public BarItemLink Add(BarItem item)
        {
            return Insert(_List.Count, item);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = Add(item);
            link.BeginGroup = beginGroup;
            return link;
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            BarItemLink link = new BarItemLink(item, this);
            _List.Insert(index, link);
            OnChanged();
            return link;
        }

        /// <summary>Inserts a link to the item just before the given link.</summary>
        public BarItemLink Insert(BarItemLink beforeLink, BarItem item)
        {
            int index = _List.IndexOf(beforeLink);
            return Insert(index < 0 ? _List.Count : index, item);
        }

        public void Remove(BarItemLink link)
        {
            if (!_List.Remove(link)) return;
            link.Links = null;
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            Remove(_List[index]);
        }

        public void Clear()
        {
            foreach (BarItemLink link in _List) link.Links = null;
            _List.Clear();
            OnChanged();
        }

        public int IndexOf(BarItemLink link)
        {
            return _List.IndexOf(link);
        }

        public bool Contains(BarItemLink link)
        {
            return _List.Contains(link);
        }

        public IEnumerator<BarItemLink> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        internal void OnChanged()
        {
            if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty);
        }
    }
}
