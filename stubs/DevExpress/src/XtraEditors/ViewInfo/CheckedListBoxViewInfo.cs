// Stand-in for the DevExpress WinForms suite: CheckedListBoxViewInfo, the rows of a checked list box with their check glyphs and its scrolling.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// One CheckedItemInfo per row, kept while the rows stay the same, so that a DrawItem handler
    /// can change a row's CheckArgs before the row is drawn with them.
    /// </summary>
    public class CheckedListBoxViewInfo : BaseListBoxViewInfo
    {
        public const int CheckSize = 13;

        readonly Dictionary<int, CheckedItemInfo> _Items = new Dictionary<int, CheckedItemInfo>();
        readonly ListBoxScrollInfo _ScrollInfo;

        public CheckedListBoxViewInfo(BaseCheckedListBoxControl owner)
            : base(owner)
        {
            _ScrollInfo = new ListBoxScrollInfo(owner);
        }

        public new BaseCheckedListBoxControl OwnerControl
        {
            get { return (BaseCheckedListBoxControl)OwnerControlCore; }
        }

        /// <summary>Whether the rows are taller than the list shows.</summary>
        public bool IsNeededVScroll
        {
            get
            {
                ListBox list = OwnerControl.ListBoxCore;
                int height = 0;
                for (int i = 0; i < list.Items.Count && height <= list.ClientSize.Height; i++) height += list.GetItemHeight(i);
                return height > list.ClientSize.Height;
            }
        }

        public ListBoxScrollInfo ScrollInfo
        {
            get { return _ScrollInfo; }
        }

        /// <summary>The row under the point (client coordinates of the list), or null.</summary>
        public ItemInfo GetItemInfoByPoint(Point point)
        {
            ListBox list = OwnerControl.ListBoxCore;
            int index = list.IndexFromPoint(point);
            if (index < 0 || index >= list.Items.Count || !list.GetItemRectangle(index).Contains(point)) return null;
            return GetItemByIndex(index);
        }

        /// <summary>The row at the index, laid out at its place in the list.</summary>
        public CheckedItemInfo GetItemByIndex(int index)
        {
            ListBox list = OwnerControl.ListBoxCore;
            if (index < 0 || index >= list.Items.Count) return null;
            CheckedItemInfo info;
            if (!_Items.TryGetValue(index, out info))
            {
                CheckedListBoxItem item = OwnerControl.GetCheckedItem(index);
                info = new CheckedItemInfo(Rectangle.Empty, item, OwnerControl.GetItemText(index), index);
                info.CheckArgs.CheckState = item != null ? item.CheckState : CheckState.Unchecked;
                info.CheckArgs.Enabled = item == null || item.Enabled;
                _Items.Add(index, info);
            }
            Layout(info, list.GetItemRectangle(index));
            return info;
        }

        protected override ItemInfo CreateItemInfo(Rectangle bounds, object item, string text, int index)
        {
            CheckedItemInfo info = GetItemByIndex(index);
            if (info == null) return base.CreateItemInfo(bounds, item, text, index);
            info.Text = text;
            Layout(info, bounds);
            return info;
        }

        /// <summary>Forgets the rows (after the items changed).</summary>
        internal void ResetItems()
        {
            _Items.Clear();
        }

        static void Layout(CheckedItemInfo info, Rectangle bounds)
        {
            info.Bounds = bounds;
            Rectangle check = new Rectangle(bounds.X + 2, bounds.Y + Math.Max(0, (bounds.Height - CheckSize) / 2), CheckSize, Math.Min(CheckSize, bounds.Height));
            info.CheckArgs.Bounds = check;
            info.TextRect = new Rectangle(check.Right + 4, bounds.Y, Math.Max(0, bounds.Right - check.Right - 6), bounds.Height);
        }

        /// <summary>A row with its check glyph.</summary>
        public class CheckedItemInfo : ItemInfo
        {
            readonly CheckObjectInfoArgs _CheckArgs = new CheckObjectInfoArgs();

            public CheckedItemInfo(Rectangle textRect, object item, string text, int index)
                : base(textRect, item, text, index)
            {
            }

            public CheckObjectInfoArgs CheckArgs
            {
                get { return _CheckArgs; }
            }
        }
    }

    /// <summary>The vertical scrolling of a list box in rows: the first row shown, the last row, and the rows a page shows.</summary>
    public class ListBoxScrollInfo
    {
        readonly BaseCheckedListBoxControl _Owner;

        public ListBoxScrollInfo(BaseCheckedListBoxControl owner)
        {
            _Owner = owner;
        }

        public int VScrollPosition
        {
            get { return _Owner.ListBoxCore.TopIndex; }
        }

        public int VScrollMaximum
        {
            get { return Math.Max(0, _Owner.ListBoxCore.Items.Count - 1); }
        }

        public int VScrollLargeChange
        {
            get
            {
                ListBox list = _Owner.ListBoxCore;
                int rowHeight = list.Items.Count > 0 ? Math.Max(1, list.GetItemHeight(list.TopIndex)) : Math.Max(1, list.ItemHeight);
                return Math.Max(1, list.ClientSize.Height / rowHeight);
            }
        }
    }
}
