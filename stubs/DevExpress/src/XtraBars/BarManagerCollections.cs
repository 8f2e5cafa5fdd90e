// Stand-in for the DevExpress WinForms suite: the collections of a BarManager (bars, items, dock controls).
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class Bars : IEnumerable<Bar>, IEnumerable
    {
        readonly List<Bar> _List = new List<Bar>();
        readonly BarManager _Manager;

        internal Bars(BarManager manager)
        {
            _Manager = manager;
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public Bar this[int index]
        {
            get { return _List[index]; }
        }

        public Bar this[string barName]
        {
            get { return _List.Find(b => b.BarName == barName); }
        }

        public void Add(Bar bar)
        {
            bar.Manager = _Manager;
            _List.Add(bar);
            _Manager.OnBarsChanged();
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                bar.Manager = _Manager;
                _List.Add(bar);
            }
            _Manager.OnBarsChanged();
        }

        public void Remove(Bar bar)
        {
            if (_List.Remove(bar)) _Manager.OnBarsChanged();
        }

        public IEnumerator<Bar> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }

    public class BarManagerItemsCollection : IEnumerable<BarItem>, IEnumerable
    {
        readonly List<BarItem> _List = new List<BarItem>();
        readonly BarManager _Manager;

        internal BarManagerItemsCollection(BarManager manager)
        {
            _Manager = manager;
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public BarItem this[int index]
        {
            get { return _List[index]; }
        }

        public BarItem this[string name]
        {
            get { return _List.Find(i => i.Name == name); }
        }

        public void Add(BarItem item)
        {
            if (_List.Contains(item)) return;
            item.Manager = _Manager;
            _List.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) Add(item);
        }

        public void Remove(BarItem item)
        {
            _List.Remove(item);
        }

        public bool Contains(BarItem item)
        {
            return _List.Contains(item);
        }

        public IEnumerator<BarItem> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }

    public class BarDockControls : IEnumerable<BarDockControl>, IEnumerable
    {
        readonly List<BarDockControl> _List = new List<BarDockControl>();
        readonly BarManager _Manager;

        internal BarDockControls(BarManager manager)
        {
            _Manager = manager;
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public BarDockControl this[int index]
        {
            get { return _List[index]; }
        }

        public void Add(BarDockControl control)
        {
            control.Manager = _Manager;
            _List.Add(control);
        }

        public IEnumerator<BarDockControl> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
