using System;
using System.Collections.ObjectModel;

namespace EasyWeb.Client.Components.CustomFields
{
    /// <summary>
    /// What happened to an item of an ObservableList.
    /// </summary>
    public enum ObservableListChangeType
    {
        Add,
        Remove
    }

    /// <summary>
    /// List that reports every item put in or taken out, so an owner can attach to and detach
    /// from its items; replacing an item reports the removal of the old one and the addition of
    /// the new one, clearing reports the removal of each item.
    /// </summary>
    public class ObservableList<T> : Collection<T>
    {
        public class ListChangedEventArgs : EventArgs
        {
            public ListChangedEventArgs(ObservableListChangeType aChangeType, T aItem, int aIndex)
            {
                ChangeType = aChangeType;
                Item = aItem;
                Index = aIndex;
            }

            public ObservableListChangeType ChangeType { get; private set; }
            public T Item { get; private set; }
            public int Index { get; private set; }
        }

        public delegate void ListChangedEventHandler(object source, ListChangedEventArgs e);

        public event ListChangedEventHandler ListChanged;

        protected void DoListChanged(ObservableListChangeType aChangeType, T aItem, int aIndex)
        {
            if (ListChanged != null) ListChanged(this, new ListChangedEventArgs(aChangeType, aItem, aIndex));
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            DoListChanged(ObservableListChangeType.Add, item, index);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            DoListChanged(ObservableListChangeType.Remove, item, index);
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            DoListChanged(ObservableListChangeType.Remove, old, index);
            DoListChanged(ObservableListChangeType.Add, item, index);
        }

        protected override void ClearItems()
        {
            T[] items = new T[Count];
            CopyTo(items, 0);
            base.ClearItems();
            for (int i = 0; i < items.Length; i++) DoListChanged(ObservableListChangeType.Remove, items[i], i);
        }
    }
}
