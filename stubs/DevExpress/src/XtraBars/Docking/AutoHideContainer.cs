// Stand-in for the DevExpress WinForms suite: AutoHideContainer, the strip at a form edge holding the tabs of auto-hidden dock panels.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// A narrow strip at its Dock edge with one tab per auto-hidden panel (the panel's Text); a
    /// click on a tab (or resting the mouse on it) slides the panel out. Dock panels added to the
    /// container become its auto-hidden panels.
    /// </summary>
    [ToolboxItem(false)]
    public class AutoHideContainer : Control
    {
        /// <summary>
        /// In this stub each tab has this fixed length and shows only the panel's text, trimmed
        /// with an ellipsis. DevExpress sizes its auto-hide tabs to the caption and also shows the
        /// panel's image.
        /// </summary>
        const int TabLength = 120;
        readonly List<DockPanel> _Panels = new List<DockPanel>();

        public AutoHideContainer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Size = new Size(22, 200);
        }

        /// <summary>The panels whose tabs the strip shows.</summary>
        [Browsable(false)]
        public List<DockPanel> Panels
        {
            get { return _Panels; }
        }

        internal void AddPanel(DockPanel panel)
        {
            if (!_Panels.Contains(panel)) _Panels.Add(panel);
            if (panel.Parent != this && panel.Parent != Parent) Controls.Add(panel);
            panel.Visible = false;
            Invalidate();
        }

        internal void RemovePanel(DockPanel panel)
        {
            _Panels.Remove(panel);
            Invalidate();
        }

        bool Vertical
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right || Dock == DockStyle.None; }
        }

        Rectangle GetTabBounds(int index)
        {
            return Vertical ? new Rectangle(0, 2 + index * (TabLength + 2), Width - 1, TabLength) : new Rectangle(2 + index * (TabLength + 2), 0, TabLength, Height - 1);
        }

        DockPanel HitTest(Point point)
        {
            for (int i = 0; i < _Panels.Count; i++)
                if (GetTabBounds(i).Contains(point)) return _Panels[i];
            return null;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            DockPanel panel = e.Control as DockPanel;
            if (panel != null && !_Panels.Contains(panel))
            {
                _Panels.Add(panel);
                panel.Visible = false;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                for (int i = 0; i < _Panels.Count; i++)
                {
                    Rectangle tab = GetTabBounds(i);
                    bool active = _Panels[i].IsSliding;
                    using (Brush back = new SolidBrush(active ? SystemColors.ControlLightLight : SystemColors.ControlLight))
                        e.Graphics.FillRectangle(back, tab);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, tab);
                    using (Brush text = new SolidBrush(ForeColor))
                    {
                        if (!Vertical)
                        {
                            e.Graphics.DrawString(_Panels[i].Text, Font, text, tab, format);
                            continue;
                        }
                        // Vertical strips show the text turned by a quarter, reading downwards.
                        System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                        e.Graphics.TranslateTransform(tab.Right, tab.Top);
                        e.Graphics.RotateTransform(90);
                        e.Graphics.DrawString(_Panels[i].Text, Font, text, new RectangleF(0, 0, tab.Height, tab.Width), format);
                        e.Graphics.Restore(state);
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            DockPanel panel = HitTest(e.Location);
            if (panel == null) return;
            if (panel.IsSliding) panel.HideSliding();
            else panel.ShowSliding();
            Invalidate();
        }

        protected override void OnMouseHover(System.EventArgs e)
        {
            base.OnMouseHover(e);
            DockPanel panel = HitTest(PointToClient(Cursor.Position));
            if (panel != null && !panel.IsSliding)
            {
                panel.ShowSliding();
                Invalidate();
            }
        }
    }
}
