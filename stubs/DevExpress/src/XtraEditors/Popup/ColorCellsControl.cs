// Stand-in for the DevExpress WinForms suite: ColorCellsControl, the Custom page of a colour drop-down: a grid of colour cells.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Clicking a cell, or Enter on the selected one, raises EnterColor. An empty custom cell
    /// first asks for its colour with a colour dialog; LockFocus is true while that dialog is open.
    /// </summary>
    [ToolboxItem(false)]
    public class ColorCellsControl : BaseControl
    {
        readonly PopupBaseForm _ShadowForm;
        int _SelectedCellIndex = -1;

        public ColorCellsControl(PopupBaseForm shadowForm)
        {
            _ShadowForm = shadowForm;
            TabStop = true;
        }

        /// <summary>The drop-down window the cells are shown in.</summary>
        public PopupBaseForm ShadowForm
        {
            get { return _ShadowForm; }
        }

        public RepositoryItemColorEdit Properties { get; set; }

        [Browsable(false)]
        public bool LockFocus { get; private set; }

        [Browsable(false)]
        public int SelectedCellIndex
        {
            get { return _SelectedCellIndex; }
            set
            {
                _SelectedCellIndex = value < -1 || value >= CellsViewInfo.CellCount ? -1 : value;
                Invalidate();
            }
        }

        public event EnterColorEventHandler EnterColor;

        ColorCellsControlViewInfo CellsViewInfo
        {
            get { return (ColorCellsControlViewInfo)ViewInfo; }
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new ColorCellsControlViewInfo(this);
        }

        public Size GetBestSize()
        {
            return CellsViewInfo.GetBestSize();
        }

        public void ProcessKeyDown(KeyEventArgs e)
        {
            if (e.Handled) return;
            int index = Math.Max(0, _SelectedCellIndex);
            int count = CellsViewInfo.CellCount;
            switch (e.KeyCode)
            {
                case Keys.Left: index = Math.Max(0, index - 1); break;
                case Keys.Right: index = Math.Min(count - 1, index + 1); break;
                case Keys.Up: index = index >= ColorCellsControlViewInfo.ColumnCount ? index - ColorCellsControlViewInfo.ColumnCount : index; break;
                case Keys.Down: index = index + ColorCellsControlViewInfo.ColumnCount < count ? index + ColorCellsControlViewInfo.ColumnCount : index; break;
                case Keys.Enter:
                    EnterCell(_SelectedCellIndex);
                    e.Handled = true;
                    return;
                default: return;
            }
            SelectedCellIndex = index;
            e.Handled = true;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            ProcessKeyDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            int index = CellsViewInfo.GetCellIndex(e.Location);
            if (index < 0) return;
            SelectedCellIndex = index;
            EnterCell(index);
        }

        void EnterCell(int index)
        {
            if (index < 0) return;
            Color color = CellsViewInfo.GetCellColor(index);
            if (color.IsEmpty && index >= ColorCellsControlViewInfo.CellColors.Length)
            {
                LockFocus = true;
                try
                {
                    using (ColorDialog dialog = new ColorDialog())
                    {
                        dialog.FullOpen = true;
                        if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
                        color = dialog.Color;
                        CellsViewInfo.CustomColors[index - ColorCellsControlViewInfo.CellColors.Length] = color;
                    }
                }
                finally
                {
                    LockFocus = false;
                }
                Invalidate();
            }
            if (EnterColor != null) EnterColor(this, new EnterColorEventArgs(color));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ColorCellsControlViewInfo info = CellsViewInfo;
            for (int i = 0; i < info.CellCount; i++)
            {
                Rectangle r = info.GetCellRect(i);
                Color color = info.GetCellColor(i);
                if (color.IsEmpty)
                {
                    e.Graphics.FillRectangle(Brushes.White, r);
                }
                else
                {
                    using (SolidBrush b = new SolidBrush(color)) e.Graphics.FillRectangle(b, r);
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                if (i == _SelectedCellIndex)
                {
                    Rectangle sel = r;
                    sel.Inflate(2, 2);
                    e.Graphics.DrawRectangle(SystemPens.Highlight, sel.X, sel.Y, sel.Width - 1, sel.Height - 1);
                }
            }
        }
    }
}
