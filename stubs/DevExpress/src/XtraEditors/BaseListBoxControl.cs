// Stand-in for the DevExpress WinForms suite: BaseListBoxControl, a list whose items are laid out by its view info and drawn by the control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Hosts an owner-drawn ListBox (scrolling, selection and keys come from it). Each row is
    /// laid out by the view info's CreateItemInfo and drawn by DrawItem.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseListBoxControl : BaseStyleControl, ISupportInitialize
    {
        readonly ListBox _List;
        readonly ListBoxItemCollection _Items;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public BaseListBoxControl()
        {
            _List = new ListBox();
            _List.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _List.DrawMode = DrawMode.OwnerDrawFixed;
            _List.IntegralHeight = false;
            _List.Dock = DockStyle.Fill;
            _List.ItemHeight = ListViewInfo.ItemHeight;
            _List.DrawItem += ListDrawItem;
            _List.SelectedIndexChanged += delegate { OnSelectedIndexChanged(EventArgs.Empty); };
            _List.MouseClick += delegate(object s, MouseEventArgs e) { OnItemMouseClick(e); };
            _List.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
            _List.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
            _List.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(e); };
            _List.MouseWheel += delegate(object s, MouseEventArgs e) { OnMouseWheel(e); };
            _List.MouseLeave += delegate { OnMouseLeave(EventArgs.Empty); };
            _List.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            _List.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            _Items = new ListBoxItemCollection(_List);
            Controls.Add(_List);
        }

        public ListBoxItemCollection Items
        {
            get { return _Items; }
        }

        /// <summary>The Windows Forms list box that shows the rows.</summary>
        protected ListBox InnerList
        {
            get { return _List; }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return _List.SelectedIndex; }
            set { _List.SelectedIndex = value; }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get { return _List.SelectedItem; }
            set { _List.SelectedItem = value; }
        }

        /// <summary>Shared appearance the list takes over.</summary>
        [DefaultValue(null)]
        public IStyleController StyleController
        {
            get { return _StyleController; }
            set
            {
                _StyleController = value;
                if (value != null) value.ApplyTo(this);
            }
        }
        IStyleController _StyleController;

        [DefaultValue(HighlightStyle.Default)]
        public HighlightStyle HighlightedItemStyle { get; set; }

        public int ItemHeight
        {
            get { return _List.ItemHeight; }
            set { _List.ItemHeight = value; }
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>Selects the item at the index and scrolls it into view.</summary>
        public void SetSelectedIndex(int index)
        {
            if (index < -1 || index >= _List.Items.Count) return;
            _List.SelectedIndex = index;
        }

        /// <summary>The text of an item.</summary>
        public virtual string GetItemText(int index)
        {
            object item = _List.Items[index];
            return item == null ? string.Empty : item.ToString();
        }

        public override string Text
        {
            get { return SelectedIndex >= 0 ? GetItemText(SelectedIndex) : string.Empty; }
            set { base.Text = value; }
        }

        BaseListBoxViewInfo ListViewInfo
        {
            get { return (BaseListBoxViewInfo)ViewInfo; }
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new BaseListBoxViewInfo(this);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
        }

        /// <summary>Called when an item is clicked.</summary>
        protected virtual void OnItemMouseClick(MouseEventArgs e)
        {
            OnMouseClick(e);
        }

        /// <summary>Handles a key the way the list does when it has the focus.</summary>
        public virtual void ProcessKeyDown(KeyEventArgs e)
        {
            if (e.Handled || _List.Items.Count == 0) return;
            int index = _List.SelectedIndex;
            switch (e.KeyCode)
            {
                case Keys.Up: index = Math.Max(0, index - 1); break;
                case Keys.Down: index = Math.Min(_List.Items.Count - 1, index + 1); break;
                case Keys.Home: index = 0; break;
                case Keys.End: index = _List.Items.Count - 1; break;
                case Keys.PageUp: index = Math.Max(0, index - VisibleItemCount); break;
                case Keys.PageDown: index = Math.Min(_List.Items.Count - 1, index + VisibleItemCount); break;
                default: return;
            }
            _List.SelectedIndex = index;
            e.Handled = true;
        }

        int VisibleItemCount
        {
            get { return Math.Max(1, _List.ClientSize.Height / Math.Max(1, _List.ItemHeight)); }
        }

        void ListDrawItem(object sender, DrawItemEventArgs e)
        {
            OnDrawListItem(e);
        }

        /// <summary>Draws a row of the inner list box.</summary>
        protected virtual void OnDrawListItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= _List.Items.Count) return;
            BaseListBoxViewInfo.ItemInfo info = ListViewInfo.CreateItemInfoCore(e.Bounds, _List.Items[e.Index], GetItemText(e.Index), e.Index);
            DrawItem(e.Graphics, info, (e.State & DrawItemState.Selected) != 0);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (_List != null) _List.BackColor = BackColor;
        }

        /// <summary>Repaints the rows with the control.</summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            _List.Invalidate();
        }

        /// <summary>Draws one row from its item info.</summary>
        protected virtual void DrawItem(Graphics g, BaseListBoxViewInfo.ItemInfo info, bool selected)
        {
            Color back = selected ? SystemColors.Highlight : _List.BackColor;
            Color fore = selected ? SystemColors.HighlightText : ForeColor;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, info.Bounds);
            TextRenderer.DrawText(g, info.Text, Font, info.TextRect, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>The items of a list box control.</summary>
    public class ListBoxItemCollection : IEnumerable
    {
        readonly ListBox _List;

        internal ListBoxItemCollection(ListBox list)
        {
            _List = list;
        }

        public int Count
        {
            get { return _List.Items.Count; }
        }

        public object this[int index]
        {
            get { return _List.Items[index]; }
            set { _List.Items[index] = value; }
        }

        public int Add(object item)
        {
            return _List.Items.Add(item);
        }

        public void AddRange(object[] items)
        {
            _List.Items.AddRange(items);
        }

        public void Insert(int index, object item)
        {
            _List.Items.Insert(index, item);
        }

        public void Remove(object item)
        {
            _List.Items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            _List.Items.RemoveAt(index);
        }

        public void Clear()
        {
            _List.Items.Clear();
        }

        public int IndexOf(object item)
        {
            return _List.Items.IndexOf(item);
        }

        public bool Contains(object item)
        {
            return _List.Items.Contains(item);
        }

        public void BeginUpdate()
        {
            _List.BeginUpdate();
        }

        public void EndUpdate()
        {
            _List.EndUpdate();
        }

        public IEnumerator GetEnumerator()
        {
            return _List.Items.GetEnumerator();
        }
    }
}
