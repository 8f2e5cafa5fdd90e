// Stand-in for the DevExpress WinForms suite: ColorListBoxViewInfo, the row layout of a colour list and the standard colour lists.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class ColorListBoxViewInfo : BaseListBoxViewInfo
    {
        static object[] _WebColors;
        static object[] _SystemColors;

        public ColorListBoxViewInfo(ColorListBox listBox)
            : base(listBox)
        {
        }

        /// <summary>The named web colours (KnownColor Transparent to YellowGreen) as boxed Color values.</summary>
        public static object[] WebColors
        {
            get
            {
                if (_WebColors == null)
                {
                    List<object> list = new List<object>();
                    foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
                        if (k >= KnownColor.Transparent && k <= KnownColor.YellowGreen) list.Add(Color.FromKnownColor(k));
                    _WebColors = list.ToArray();
                }
                return _WebColors;
            }
        }

        /// <summary>The system colours as boxed Color values.</summary>
        public static object[] SystemColors
        {
            get
            {
                if (_SystemColors == null)
                {
                    List<object> list = new List<object>();
                    foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
                        if (Color.FromKnownColor(k).IsSystemColor) list.Add(Color.FromKnownColor(k));
                    _SystemColors = list.ToArray();
                }
                return _SystemColors;
            }
        }

        /// <summary>Width of the swatch column, margins included.</summary>
        protected int FullColorPlaceWidth
        {
            get { return 30; }
        }

        /// <summary>Size of the swatch in a row of the given bounds.</summary>
        protected Size GetColorRectSize(Rectangle bounds)
        {
            return new Size(22, Math.Max(4, bounds.Height - 4));
        }

        protected override ItemInfo CreateItemInfo(Rectangle bounds, object item, string text, int index)
        {
            ColorItemInfo info = new ColorItemInfo(new Rectangle(bounds.Left + FullColorPlaceWidth, bounds.Top, bounds.Width - FullColorPlaceWidth, bounds.Height), item, text, index);
            info.Bounds = bounds;
            Size colorSize = GetColorRectSize(bounds);
            info.ColorRect = new Rectangle(new Point(bounds.Left + 2, bounds.Top + (bounds.Height - colorSize.Height) / 2), colorSize);
            info.Color = item is Color ? (Color)item : Color.Empty;
            return info;
        }

        /// <summary>A row with its swatch.</summary>
        public class ColorItemInfo : ItemInfo
        {
            public ColorItemInfo(Rectangle textRect, object item, string text, int index)
                : base(textRect, item, text, index)
            {
            }

            public Rectangle ColorRect { get; set; }

            public Color Color { get; set; }
        }
    }
}
