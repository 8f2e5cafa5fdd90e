// Stand-in for the DevExpress WinForms suite: PersistentRepository and RepositoryItemCollection, a store of repository items shared by several controls.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : IEnumerable<RepositoryItem>, IEnumerable
    {
        readonly List<RepositoryItem> _List = new List<RepositoryItem>();

        public int Count
        {
            get { return _List.Count; }
        }

        public RepositoryItem this[int index]
        {
            get { return _List[index]; }
        }

        public RepositoryItem this[string name]
        {
            get { return _List.Find(i => i.Name == name); }
        }

        public int Add(RepositoryItem item)
        {
            if (!_List.Contains(item)) _List.Add(item);
            return _List.IndexOf(item);
        }

        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) Add(item);
        }

        public void Remove(RepositoryItem item)
        {
            _List.Remove(item);
        }

        public bool Contains(RepositoryItem item)
        {
            return _List.Contains(item);
        }

        public void Clear()
        {
            _List.Clear();
        }

        public IEnumerator<RepositoryItem> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }

    public class EditorsRepositoryBase : Component
    {
        readonly RepositoryItemCollection _Items = new RepositoryItemCollection();

        public RepositoryItemCollection Items
        {
            get { return _Items; }
        }
    }

    public class PersistentRepository : EditorsRepositoryBase
    {
        public PersistentRepository()
        {
        }

        public PersistentRepository(IContainer container)
            : this()
        {
            container.Add(this);
        }
    }
}
