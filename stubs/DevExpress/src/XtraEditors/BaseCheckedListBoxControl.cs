// Stand-in for the DevExpress WinForms suite: BaseCheckedListBoxControl and CheckedListBoxControl, a list box whose items have check boxes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Rows are the CheckedListBoxItems of Items, each drawn with its check glyph and text. A
    /// click on the glyph (anywhere on the row with CheckOnClick) or Space toggles the check of
    /// the row(s): ItemChecking may cancel it, ItemCheck follows. Check states set from code
    /// raise neither.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseCheckedListBoxControl : BaseListBoxControl
    {
        readonly CheckedListBoxItemCollection _CheckedItems = new CheckedListBoxItemCollection();
        string _SearchText = string.Empty;
        DateTime _SearchTime = DateTime.MinValue;

        public BaseCheckedListBoxControl()
        {
            InnerList.DrawMode = DrawMode.OwnerDrawVariable;
            InnerList.MeasureItem += delegate(object s, MeasureItemEventArgs e) { OnMeasureItem(e); };
            InnerList.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            _CheckedItems.ListChanged += delegate { SyncItems(); };
            _CheckedItems.ItemChanged += delegate
            {
                CheckedViewInfo.ResetItems();
                InnerList.Invalidate();
            };
            DisplayMember = string.Empty;
            ValueMember = string.Empty;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new CheckedListBoxItemCollection Items
        {
            get { return _CheckedItems; }
        }

        [DefaultValue(SelectionMode.One)]
        public SelectionMode SelectionMode
        {
            get { return InnerList.SelectionMode; }
            set { InnerList.SelectionMode = value; }
        }

        [Browsable(false)]
        public SelectedIndexCollection SelectedIndices
        {
            get { return new SelectedIndexCollection(InnerList.SelectedIndices); }
        }

        /// <summary>The first row shown.</summary>
        [Browsable(false)]
        public int TopIndex
        {
            get { return InnerList.TopIndex; }
            set { if (value >= 0 && value < InnerList.Items.Count) InnerList.TopIndex = value; }
        }

        /// <summary>Typing moves to the next row whose text starts with what was typed.</summary>
        [DefaultValue(false)]
        public bool IncrementalSearch { get; set; }

        /// <summary>A click anywhere on a row toggles its check, not only on the glyph.</summary>
        [DefaultValue(false)]
        public bool CheckOnClick { get; set; }

        /// <summary>The field shown and the field taken as value of items bound from data (the items here are added by code; kept).</summary>
        [DefaultValue("")]
        public string DisplayMember { get; set; }

        [DefaultValue("")]
        public string ValueMember { get; set; }

        public event ItemCheckingEventHandler ItemChecking;

        public event ItemCheckEventHandler ItemCheck;

        public event ListBoxDrawItemEventHandler DrawItem;

        public event MeasureItemEventHandler MeasureItem;

        public void SetSelected(int index, bool value)
        {
            if (index >= 0 && index < InnerList.Items.Count) InnerList.SetSelected(index, value);
        }

        public void SelectAll()
        {
            if (InnerList.SelectionMode == SelectionMode.One || InnerList.SelectionMode == SelectionMode.None) return;
            InnerList.BeginUpdate();
            try
            {
                for (int i = 0; i < InnerList.Items.Count; i++) InnerList.SetSelected(i, true);
            }
            finally
            {
                InnerList.EndUpdate();
            }
        }

        public void UnSelectAll()
        {
            InnerList.ClearSelected();
        }

        public void CheckAll()
        {
            SetAllCheckStates(CheckState.Checked);
        }

        public void UnCheckAll()
        {
            SetAllCheckStates(CheckState.Unchecked);
        }

        public bool GetItemChecked(int index)
        {
            return _CheckedItems[index].CheckState == CheckState.Checked;
        }

        public CheckState GetItemCheckState(int index)
        {
            return _CheckedItems[index].CheckState;
        }

        public void SetItemChecked(int index, bool value)
        {
            _CheckedItems[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public void SetItemCheckState(int index, CheckState value)
        {
            _CheckedItems[index].CheckState = value;
        }

        /// <summary>The size that shows every row whole, with the border.</summary>
        public Size CalcBestSize()
        {
            ListBox list = InnerList;
            int height = 0;
            int width = 0;
            using (Graphics g = CreateGraphics())
            {
                for (int i = 0; i < list.Items.Count; i++)
                {
                    height += list.GetItemHeight(i);
                    width = Math.Max(width, TextRenderer.MeasureText(g, GetItemText(i), Font).Width);
                }
            }
            if (list.Items.Count == 0) height = list.ItemHeight;
            int frame = BorderWidth * 2;
            return new Size(width + CheckedListBoxViewInfo.CheckSize + 10 + frame, height + frame);
        }

        public BaseControlViewInfo GetViewInfo()
        {
            return ViewInfo;
        }

        /// <summary>Brings the rows in line with Items now.</summary>
        public void ForceInitialize()
        {
            SyncItems();
        }

        public override string GetItemText(int index)
        {
            CheckedListBoxItem item = GetCheckedItem(index);
            return item != null ? item.ToString() : string.Empty;
        }

        internal ListBox ListBoxCore
        {
            get { return InnerList; }
        }

        internal CheckedListBoxItem GetCheckedItem(int index)
        {
            return index >= 0 && index < _CheckedItems.Count ? _CheckedItems[index] : null;
        }

        CheckedListBoxViewInfo CheckedViewInfo
        {
            get { return (CheckedListBoxViewInfo)ViewInfo; }
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new CheckedListBoxViewInfo(this);
        }

        protected virtual void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = Math.Max(CheckedListBoxViewInfo.CheckSize + 4, Font.Height + 4);
            if (MeasureItem != null) MeasureItem(this, e);
        }

        /// <summary>Changes a check as the user does: ItemChecking first (it may cancel), then ItemCheck.</summary>
        protected internal void ChangeCheckStateByUser(int index, CheckState newState)
        {
            CheckedListBoxItem item = GetCheckedItem(index);
            if (item == null || !item.Enabled || item.CheckState == newState) return;
            ItemCheckingEventArgs checking = new ItemCheckingEventArgs(index, newState, item.CheckState);
            if (ItemChecking != null) ItemChecking(this, checking);
            if (checking.Cancel) return;
            item.CheckState = checking.NewValue;
            OnItemCheck(new ItemCheckEventArgs(index, item.CheckState));
        }

        protected virtual void OnItemCheck(ItemCheckEventArgs e)
        {
            if (ItemCheck != null) ItemCheck(this, e);
        }

        protected void ToggleByUser(int index)
        {
            CheckedListBoxItem item = GetCheckedItem(index);
            if (item != null) ChangeCheckStateByUser(index, item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
        }

        protected override void OnDrawListItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= InnerList.Items.Count) return;
            CheckedListBoxViewInfo.CheckedItemInfo info = CheckedViewInfo.GetItemByIndex(e.Index);
            CheckedListBoxItem item = GetCheckedItem(e.Index);
            info.Text = GetItemText(e.Index);
            info.CheckArgs.CheckState = item != null ? item.CheckState : CheckState.Unchecked;
            info.CheckArgs.Enabled = Enabled && (item == null || item.Enabled);
            bool selected = (e.State & DrawItemState.Selected) != 0;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = selected ? SystemColors.Highlight : InnerList.BackColor;
            appearance.ForeColor = !info.CheckArgs.Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : ForeColor;
            appearance.Font = Font;
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
            {
                ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(cache, appearance, e.Bounds, item, e.Index, e.State);
                if (DrawItem != null) DrawItem(this, args);
                if (args.Handled) return;
                e.Graphics.FillRectangle(cache.GetSolidBrush(appearance.BackColor), e.Bounds);
                info.CheckArgs.Draw(e.Graphics);
                TextRenderer.DrawText(e.Graphics, info.Text, appearance.Font ?? Font, info.TextRect, appearance.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                if ((e.State & DrawItemState.Focus) != 0) ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
            }
        }

        protected override void OnItemMouseClick(MouseEventArgs e)
        {
            base.OnItemMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            CheckedListBoxViewInfo.CheckedItemInfo info = CheckedViewInfo.GetItemInfoByPoint(e.Location) as CheckedListBoxViewInfo.CheckedItemInfo;
            if (info == null) return;
            if (CheckOnClick || info.CheckArgs.Bounds.Contains(e.Location)) ToggleByUser(info.Index);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.KeyCode != Keys.Space || e.Modifiers != Keys.None) return;
            List<int> indices = new List<int>(SelectedIndices);
            if (indices.Count == 0) return;
            // Every selected row takes the new state of the first one.
            CheckedListBoxItem first = GetCheckedItem(indices[0]);
            CheckState newState = first != null && first.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            foreach (int index in indices) ChangeCheckStateByUser(index, newState);
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || !IncrementalSearch || char.IsControl(e.KeyChar) || _CheckedItems.Count == 0) return;
            _SearchText = (DateTime.Now - _SearchTime).TotalSeconds < 1 ? _SearchText + e.KeyChar : e.KeyChar.ToString();
            _SearchTime = DateTime.Now;
            int start = Math.Max(0, SelectedIndex);
            for (int i = 0; i < _CheckedItems.Count; i++)
            {
                int index = (start + i) % _CheckedItems.Count;
                if (!GetItemText(index).StartsWith(_SearchText, StringComparison.CurrentCultureIgnoreCase)) continue;
                InnerList.ClearSelected();
                SelectedIndex = index;
                break;
            }
            e.Handled = true;
        }

        void SetAllCheckStates(CheckState state)
        {
            _CheckedItems.BeginUpdate();
            try
            {
                foreach (CheckedListBoxItem item in _CheckedItems) item.CheckState = state;
            }
            finally
            {
                _CheckedItems.EndUpdate();
            }
        }

        /// <summary>Shows the items of Items as the rows, keeping the selection of rows that stay.</summary>
        void SyncItems()
        {
            CheckedViewInfo.ResetItems();
            ListBox list = InnerList;
            List<object> selected = new List<object>();
            foreach (object item in list.SelectedItems) selected.Add(item);
            int top = list.TopIndex;
            list.BeginUpdate();
            try
            {
                list.Items.Clear();
                foreach (CheckedListBoxItem item in _CheckedItems) list.Items.Add(item);
                foreach (object item in selected)
                {
                    int index = list.Items.IndexOf(item);
                    if (index >= 0 && list.SelectionMode != SelectionMode.None) list.SetSelected(index, true);
                }
                if (top < list.Items.Count) list.TopIndex = Math.Max(0, top);
            }
            finally
            {
                list.EndUpdate();
            }
        }

        /// <summary>The indices of the selected rows.</summary>
        public class SelectedIndexCollection : IEnumerable<int>
        {
            readonly List<int> _Indices = new List<int>();

            internal SelectedIndexCollection(ListBox.SelectedIndexCollection indices)
            {
                foreach (int index in indices) _Indices.Add(index);
            }

            public int Count
            {
                get { return _Indices.Count; }
            }

            public int this[int index]
            {
                get { return _Indices[index]; }
            }

            public bool Contains(int index)
            {
                return _Indices.Contains(index);
            }

            public IEnumerator<int> GetEnumerator()
            {
                return _Indices.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return _Indices.GetEnumerator();
            }
        }
    }

    [ToolboxItem(true)]
    public class CheckedListBoxControl : BaseCheckedListBoxControl
    {
        /// <summary>Ascending or descending: the items are kept sorted by their text.</summary>
        [DefaultValue(System.Windows.Forms.SortOrder.None)]
        public System.Windows.Forms.SortOrder SortOrder
        {
            get { return InnerList.Sorted ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.None; }
            // Descending sorts ascending in this stub and reads back as Ascending; DevExpress
            // sorts the items in descending order.
            set { InnerList.Sorted = value != System.Windows.Forms.SortOrder.None; }
        }
    }
}
