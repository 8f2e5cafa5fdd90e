// Stand-in for the DevExpress WinForms suite: BaseListBoxViewInfo, the row layout of a list box control.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseListBoxViewInfo : BaseStyleControlViewInfo
    {
        public BaseListBoxViewInfo(BaseListBoxControl owner)
            : base(owner)
        {
            ItemHeight = 18;
        }

        public BaseListBoxControl OwnerControl
        {
            get { return (BaseListBoxControl)OwnerControlCore; }
        }

        public int ItemHeight { get; protected set; }

        /// <summary>The height of the least whole number of rows that covers the given height (one row at least).</summary>
        public int GetNearestBestClientHeight(int height)
        {
            int itemHeight = OwnerControl != null ? OwnerControl.ItemHeight : ItemHeight;
            if (itemHeight <= 0) return height;
            return Math.Max(1, (height + itemHeight - 1) / itemHeight) * itemHeight;
        }

        /// <summary>Lays out one row: its bounds, text and text area.</summary>
        protected virtual ItemInfo CreateItemInfo(Rectangle bounds, object item, string text, int index)
        {
            Rectangle textRect = bounds;
            textRect.Inflate(-2, 0);
            ItemInfo info = new ItemInfo(textRect, item, text, index);
            info.Bounds = bounds;
            return info;
        }

        internal ItemInfo CreateItemInfoCore(Rectangle bounds, object item, string text, int index)
        {
            return CreateItemInfo(bounds, item, text, index);
        }

        /// <summary>One laid-out row.</summary>
        public class ItemInfo
        {
            public ItemInfo(Rectangle textRect, object item, string text, int index)
            {
                TextRect = textRect;
                Bounds = textRect;
                Item = item;
                Text = text;
                Index = index;
            }

            public Rectangle Bounds { get; set; }

            public Rectangle TextRect { get; set; }

            public object Item { get; private set; }

            public string Text { get; set; }

            public int Index { get; private set; }
        }
    }
}
