// Stand-in for the DevExpress WinForms suite: DXMenuItemCollection, the entries of a DX menu in order.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItemCollection : IEnumerable<DXMenuItem>, IEnumerable
    {
        readonly List<DXMenuItem> _List = new List<DXMenuItem>();

        public int Count
        {
            get { return _List.Count; }
        }

        public DXMenuItem this[int index]
        {
            get { return _List[index]; }
        }

        public int Add(DXMenuItem item)
        {
            _List.Add(item);
            return _List.Count - 1;
        }

        public void Insert(int index, DXMenuItem item)
        {
            _List.Insert(index, item);
        }

        public void Remove(DXMenuItem item)
        {
            _List.Remove(item);
        }

        public void RemoveAt(int index)
        {
            _List.RemoveAt(index);
        }

        public void Clear()
        {
            _List.Clear();
        }

        public int IndexOf(DXMenuItem item)
        {
            return _List.IndexOf(item);
        }

        public bool Contains(DXMenuItem item)
        {
            return _List.Contains(item);
        }

        public IEnumerator<DXMenuItem> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
