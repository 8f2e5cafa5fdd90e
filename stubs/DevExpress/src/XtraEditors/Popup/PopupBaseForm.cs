// Stand-in for the DevExpress WinForms suite: PopupBaseForm, the borderless drop-down window of a popup editor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Opens under its editor, sized by CalcFormSizeCore. Escape cancels, Enter accepts, and
    /// losing activation cancels unless FormContainsFocus says the form still has the focus.
    /// </summary>
    [ToolboxItem(false)]
    public class PopupBaseForm : Form
    {
        readonly PopupBaseEdit _OwnerEdit;
        readonly UserLookAndFeel _LookAndFeel = new UserLookAndFeel();
        PopupBaseFormViewInfo _ViewInfo;
        bool _Placed;
        readonly PopupBaseFormPainter _Painter = new PopupBaseFormPainter();

        public PopupBaseForm(PopupBaseEdit ownerEdit)
        {
            _OwnerEdit = ownerEdit;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            Padding = new Padding(1);
            _ViewInfo = CreateViewInfo();
            if (ownerEdit != null && ownerEdit.Font != null) Font = ownerEdit.Font;
        }

        public PopupBaseEdit OwnerEdit
        {
            get { return _OwnerEdit; }
        }

        public RepositoryItemPopupBase Properties
        {
            get { return _OwnerEdit != null ? _OwnerEdit.Properties : null; }
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }

        /// <summary>The value the editor takes when the window closes with acceptance.</summary>
        public virtual object ResultValue
        {
            get { return _OwnerEdit != null ? _OwnerEdit.EditValue : null; }
        }

        protected virtual Size MinFormSize
        {
            get { return Properties != null ? Properties.PopupFormMinSize : Size.Empty; }
        }

        protected PopupBaseFormViewInfo ViewInfo
        {
            get { return _ViewInfo; }
        }

        protected PopupBaseFormPainter Painter
        {
            get { return _Painter; }
        }

        /// <summary>The control that fills the window, if any.</summary>
        protected virtual Control EmbeddedControl
        {
            get { return null; }
        }

        public virtual bool FormContainsFocus
        {
            get { return ContainsFocus; }
        }

        protected virtual PopupBaseFormViewInfo CreateViewInfo()
        {
            return new PopupBaseFormViewInfo(this);
        }

        protected virtual void UpdateViewInfo(Graphics g)
        {
            _ViewInfo.CalcViewInfo(g, ClientRectangle);
        }

        /// <summary>Places the window under its editor and shows it.</summary>
        public virtual void ShowPopupForm()
        {
            Size size = CalcFormSizeCore();
            Rectangle screen = Screen.FromControl(_OwnerEdit).WorkingArea;
            Point location = _OwnerEdit.PointToScreen(new Point(0, _OwnerEdit.Height));
            if (location.Y + size.Height > screen.Bottom)
                location.Y = _OwnerEdit.PointToScreen(Point.Empty).Y - size.Height;
            if (location.X + size.Width > screen.Right)
                location.X = Math.Max(screen.Left, screen.Right - size.Width);
            _Placed = true;
            Bounds = new Rectangle(location, size);
            PerformLayout();
            _ViewInfo.Reset();
            Form owner = _OwnerEdit.FindForm();
            if (owner != null && !Visible) Show(owner); else Show();
            Activate();
        }

        public virtual void HidePopupForm()
        {
            Hide();
        }

        protected virtual Size CalcFormSizeCore()
        {
            Control embedded = EmbeddedControl;
            return CalcFormSize(embedded != null ? embedded.Size : new Size(Math.Max(_OwnerEdit.Width, 150), 150));
        }

        /// <summary>The window size for a content size: content plus the border, at least MinFormSize, or PopupFormSize when set.</summary>
        protected Size CalcFormSize(Size contentSize)
        {
            if (Properties != null && !Properties.PopupFormSize.IsEmpty) return Properties.PopupFormSize;
            Size size = new Size(contentSize.Width + Padding.Horizontal, contentSize.Height + Padding.Vertical);
            Size min = MinFormSize;
            return new Size(Math.Max(size.Width, min.Width), Math.Max(size.Height, min.Height));
        }

        /// <summary>True when a click at the screen point belongs to this window.</summary>
        public virtual bool AllowMouseClick(Control control, Point mousePosition)
        {
            return Visible && Bounds.Contains(mousePosition);
        }

        public virtual void ProcessKeyDown(KeyEventArgs e)
        {
            if (e.Handled) return;
            if (e.KeyCode == Keys.Escape)
            {
                _OwnerEdit.CancelPopup();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                _OwnerEdit.ClosePopup();
                e.Handled = true;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            ProcessKeyDown(e);
            base.OnKeyDown(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (_OwnerEdit.IsPopupOpen && !FormContainsFocus) _OwnerEdit.CancelPopup();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_ViewInfo.IsReady) UpdateViewInfo(e.Graphics);
            using (GraphicsCache cache = new GraphicsCache(new DXPaintEventArgs(e)))
                _Painter.Draw(new PopupFormGraphicsInfoArgs(_ViewInfo, cache, ClientRectangle));
        }

        /// <summary>The embedded control fills the area inside the border.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!_Placed) return;
            Control embedded = EmbeddedControl;
            if (embedded != null && embedded.Parent == this && embedded.Dock == DockStyle.None)
                embedded.Bounds = ContentBounds;
        }

        /// <summary>The area the embedded control fills: inside the border.</summary>
        protected virtual Rectangle ContentBounds
        {
            get { return DisplayRectangle; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_ViewInfo != null) _ViewInfo.Reset();
            Invalidate();
        }
    }

    /// <summary>A drop-down window that the user can resize by dragging its bottom right corner (when Properties.PopupSizeable).</summary>
    [ToolboxItem(false)]
    public class PopupBaseSizeableForm : PopupBaseForm
    {
        const int GripSize = 12;
        readonly Control _Grip;
        Point _DragStart;
        Size _SizeAtDragStart;
        bool _Dragging;

        public PopupBaseSizeableForm(PopupBaseEdit ownerEdit)
            : base(ownerEdit)
        {
            _Grip = new Control();
            _Grip.Size = new Size(GripSize, GripSize);
            _Grip.Cursor = Cursors.SizeNWSE;
            _Grip.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _Grip.Paint += delegate(object s, PaintEventArgs e) { ControlPaint.DrawSizeGrip(e.Graphics, _Grip.BackColor, _Grip.ClientRectangle); };
            _Grip.MouseDown += delegate(object s, MouseEventArgs e)
            {
                if (e.Button != MouseButtons.Left) return;
                _Dragging = true;
                _DragStart = Control.MousePosition;
                _SizeAtDragStart = Size;
                _Grip.Capture = true;
            };
            _Grip.MouseMove += delegate
            {
                if (!_Dragging) return;
                Point now = Control.MousePosition;
                Size min = MinFormSize;
                Size = new Size(Math.Max(Math.Max(min.Width, 40), _SizeAtDragStart.Width + now.X - _DragStart.X),
                    Math.Max(Math.Max(min.Height, 30), _SizeAtDragStart.Height + now.Y - _DragStart.Y));
            };
            _Grip.MouseUp += delegate
            {
                _Dragging = false;
                _Grip.Capture = false;
            };
            Controls.Add(_Grip);
        }

        public override void ShowPopupForm()
        {
            base.ShowPopupForm();
            _Grip.Visible = Properties == null || Properties.PopupSizeable;
            _Grip.Location = new Point(ClientSize.Width - GripSize - Padding.Right, ClientSize.Height - GripSize - Padding.Bottom);
            _Grip.BringToFront();
        }

        protected new PopupBaseSizeableFormViewInfo ViewInfo
        {
            get { return (PopupBaseSizeableFormViewInfo)base.ViewInfo; }
        }

        protected override PopupBaseFormViewInfo CreateViewInfo()
        {
            return new PopupBaseSizeableFormViewInfo(this);
        }
    }
}
