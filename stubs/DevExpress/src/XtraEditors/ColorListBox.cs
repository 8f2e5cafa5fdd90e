// Stand-in for the DevExpress WinForms suite: ColorListBox, a list of colours with a swatch and a name on each row.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Items are Color values. Clicking a row or pressing Enter raises EnterColor with its colour.
    /// </summary>
    [ToolboxItem(false)]
    public class ColorListBox : BaseListBoxControl
    {
        public event EnterColorEventHandler EnterColor;

        protected new ColorListBoxViewInfo ViewInfo
        {
            get { return (ColorListBoxViewInfo)base.ViewInfo; }
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new ColorListBoxViewInfo(this);
        }

        public override string GetItemText(int index)
        {
            object item = Items[index];
            return item is Color ? ((Color)item).Name : base.GetItemText(index);
        }

        protected override void OnItemMouseClick(MouseEventArgs e)
        {
            base.OnItemMouseClick(e);
            if (e.Button == MouseButtons.Left) RaiseEnterColor();
        }

        public override void ProcessKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && e.KeyCode == Keys.Enter)
            {
                RaiseEnterColor();
                e.Handled = true;
                return;
            }
            base.ProcessKeyDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter)
            {
                RaiseEnterColor();
                e.Handled = true;
            }
        }

        void RaiseEnterColor()
        {
            if (SelectedItem is Color && EnterColor != null)
                EnterColor(this, new EnterColorEventArgs((Color)SelectedItem));
        }

        protected override void DrawItem(Graphics g, BaseListBoxViewInfo.ItemInfo info, bool selected)
        {
            base.DrawItem(g, info, selected);
            ColorListBoxViewInfo.ColorItemInfo colorInfo = info as ColorListBoxViewInfo.ColorItemInfo;
            if (colorInfo == null || colorInfo.ColorRect.IsEmpty) return;
            if (colorInfo.Color.A < 255)
            {
                using (System.Drawing.Drawing2D.HatchBrush hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
                    g.FillRectangle(hb, colorInfo.ColorRect);
            }
            using (SolidBrush b = new SolidBrush(colorInfo.Color)) g.FillRectangle(b, colorInfo.ColorRect);
            Rectangle frame = colorInfo.ColorRect;
            g.DrawRectangle(Pens.Black, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
        }
    }
}
