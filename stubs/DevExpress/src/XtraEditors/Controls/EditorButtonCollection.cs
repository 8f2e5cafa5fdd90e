// Stand-in for the DevExpress WinForms suite: EditorButtonCollection, the buttons of a button editor.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : IEnumerable<EditorButton>, IEnumerable
    {
        readonly List<EditorButton> _List = new List<EditorButton>();

        /// <summary>Raised when a button is added, removed or changed.</summary>
        public event EventHandler CollectionChanged;

        public int Count
        {
            get { return _List.Count; }
        }

        /// <summary>How many of the buttons are shown.</summary>
        public int VisibleCount
        {
            get { return System.Linq.Enumerable.Count(_List, b => b.Visible); }
        }

        public EditorButton this[int index]
        {
            get { return _List[index]; }
        }

        /// <summary>Set by the owner while it is being initialised: the first add then replaces the default buttons.</summary>
        internal bool ReplaceOnNextAdd { get; set; }

        public int Add(EditorButton button)
        {
            ClearIfReplacing();
            button.Collection = this;
            _List.Add(button);
            OnCollectionChanged();
            return _List.Count - 1;
        }

        public void AddRange(EditorButton[] buttons)
        {
            ClearIfReplacing();
            foreach (EditorButton b in buttons)
            {
                b.Collection = this;
                _List.Add(b);
            }
            OnCollectionChanged();
        }

        public void Insert(int index, EditorButton button)
        {
            ClearIfReplacing();
            button.Collection = this;
            _List.Insert(index, button);
            OnCollectionChanged();
        }

        public void Remove(EditorButton button)
        {
            if (_List.Remove(button))
            {
                button.Collection = null;
                OnCollectionChanged();
            }
        }

        public void RemoveAt(int index)
        {
            Remove(_List[index]);
        }

        public void Clear()
        {
            foreach (EditorButton b in _List) b.Collection = null;
            _List.Clear();
            OnCollectionChanged();
        }

        public int IndexOf(EditorButton button)
        {
            return _List.IndexOf(button);
        }

        public bool Contains(EditorButton button)
        {
            return _List.Contains(button);
        }

        /// <summary>Copies buttons of another collection (new button objects with the same settings).</summary>
        public void Assign(EditorButtonCollection source)
        {
            _List.Clear();
            foreach (EditorButton b in source._List)
            {
                // Each copy gets the source button's AppearanceObject itself and not a copy of it,
                // so in this stub the source and the copy share one appearance.
                EditorButton copy = new EditorButton(b.Kind, b.Caption, b.Width, b.Enabled, b.Visible, b.IsLeft, b.ImageLocation,
                    b.Image, b.Shortcut, b.Appearance, b.ToolTip, b.Tag, b.SuperTip, b.EnableImageTransparency);
                copy.Collection = this;
                _List.Add(copy);
            }
            OnCollectionChanged();
        }

        public IEnumerator<EditorButton> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        internal void OnButtonChanged(EditorButton button)
        {
            OnCollectionChanged();
        }

        void ClearIfReplacing()
        {
            if (!ReplaceOnNextAdd) return;
            ReplaceOnNextAdd = false;
            foreach (EditorButton b in _List) b.Collection = null;
            _List.Clear();
        }

        void OnCollectionChanged()
        {
            if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty);
        }
    }
}
