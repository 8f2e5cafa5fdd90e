// Stand-in for the DevExpress WinForms suite: CheckedListBoxItemCollection, the items of a checked list box or checked combo box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Items are kept as CheckedListBoxItem (a plain value added becomes one). ListChanged is
    /// raised when items come or go, ItemChanged when an item's text or check state changes;
    /// both wait between BeginUpdate and EndUpdate.
    /// </summary>
    public class CheckedListBoxItemCollection : IList, IEnumerable<CheckedListBoxItem>
    {
        readonly List<CheckedListBoxItem> _List = new List<CheckedListBoxItem>();
        int _UpdateLock;
        bool _ListChangedWhileLocked;
        bool _ItemChangedWhileLocked;

        internal event EventHandler ListChanged;

        internal event EventHandler ItemChanged;

        public int Count
        {
            get { return _List.Count; }
        }

        public CheckedListBoxItem this[int index]
        {
            get { return _List[index]; }
            set
            {
                Unhook(_List[index]);
                _List[index] = Wrap(value);
                Hook(_List[index]);
                OnListChanged();
            }
        }

        /// <summary>The item with the value, or null.</summary>
        public CheckedListBoxItem this[object value]
        {
            get { return _List.Find(i => Equals(i.Value, value)); }
        }

        public int Add(CheckedListBoxItem item)
        {
            Hook(item);
            _List.Add(item);
            OnListChanged();
            return _List.Count - 1;
        }

        public int Add(object value)
        {
            return Add(Wrap(value));
        }

        public int Add(object value, string description)
        {
            return Add(new CheckedListBoxItem(value, description));
        }

        public int Add(object value, bool isChecked)
        {
            return Add(new CheckedListBoxItem(value, isChecked));
        }

        public int Add(object value, CheckState checkState, bool enabled)
        {
            return Add(new CheckedListBoxItem(value, null, checkState, enabled));
        }

        public int Add(object value, string description, CheckState checkState, bool enabled)
        {
            return Add(new CheckedListBoxItem(value, description, checkState, enabled));
        }

        public void AddRange(IEnumerable<CheckedListBoxItem> items)
        {
            foreach (CheckedListBoxItem item in items)
            {
                Hook(item);
                _List.Add(item);
            }
            OnListChanged();
        }

        public void Insert(int index, CheckedListBoxItem item)
        {
            Hook(item);
            _List.Insert(index, item);
            OnListChanged();
        }

        public void Remove(CheckedListBoxItem item)
        {
            if (!_List.Remove(item)) return;
            Unhook(item);
            OnListChanged();
        }

        public void RemoveAt(int index)
        {
            Unhook(_List[index]);
            _List.RemoveAt(index);
            OnListChanged();
        }

        public void Clear()
        {
            if (_List.Count == 0) return;
            foreach (CheckedListBoxItem item in _List) Unhook(item);
            _List.Clear();
            OnListChanged();
        }

        public int IndexOf(CheckedListBoxItem item)
        {
            return _List.IndexOf(item);
        }

        public bool Contains(CheckedListBoxItem item)
        {
            return _List.Contains(item);
        }

        /// <summary>The values of the checked items, in list order.</summary>
        public List<object> GetCheckedValues()
        {
            List<object> values = new List<object>();
            foreach (CheckedListBoxItem item in _List)
                if (item.CheckState == CheckState.Checked) values.Add(item.Value);
            return values;
        }

        public void BeginUpdate()
        {
            _UpdateLock++;
        }

        public void EndUpdate()
        {
            if (_UpdateLock == 0) return;
            _UpdateLock--;
            if (_UpdateLock > 0) return;
            if (_ListChangedWhileLocked)
            {
                _ListChangedWhileLocked = false;
                _ItemChangedWhileLocked = false;
                OnListChanged();
            }
            else if (_ItemChangedWhileLocked)
            {
                _ItemChangedWhileLocked = false;
                OnItemChanged(this, EventArgs.Empty);
            }
        }

        static CheckedListBoxItem Wrap(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem;
            if (item != null) return item;
            ListBoxItem plain = value as ListBoxItem;
            return new CheckedListBoxItem(plain != null ? plain.Value : value);
        }

        void Hook(CheckedListBoxItem item)
        {
            item.Changed += OnItemChanged;
        }

        void Unhook(CheckedListBoxItem item)
        {
            item.Changed -= OnItemChanged;
        }

        void OnListChanged()
        {
            if (_UpdateLock > 0)
            {
                _ListChangedWhileLocked = true;
                return;
            }
            if (ListChanged != null) ListChanged(this, EventArgs.Empty);
        }

        void OnItemChanged(object sender, EventArgs e)
        {
            if (_UpdateLock > 0)
            {
                _ItemChangedWhileLocked = true;
                return;
            }
            if (ItemChanged != null) ItemChanged(this, EventArgs.Empty);
        }

        public IEnumerator<CheckedListBoxItem> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        object IList.this[int index]
        {
            get { return _List[index]; }
            set { this[index] = Wrap(value); }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        int IList.Add(object value)
        {
            return Add(value);
        }

        bool IList.Contains(object value)
        {
            return value is CheckedListBoxItem && _List.Contains((CheckedListBoxItem)value);
        }

        int IList.IndexOf(object value)
        {
            return value is CheckedListBoxItem ? _List.IndexOf((CheckedListBoxItem)value) : -1;
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, Wrap(value));
        }

        void IList.Remove(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem;
            if (item != null) Remove(item);
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)_List).CopyTo(array, index);
        }
    }
}
