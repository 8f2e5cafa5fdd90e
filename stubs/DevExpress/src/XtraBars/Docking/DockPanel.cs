// Stand-in for the DevExpress WinForms suite: DockPanel, a panel docked at an edge of its form or hidden behind a tab there (auto-hide).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// A caption bar (Text and the custom header buttons) over a ControlContainer; controls added to
    /// the panel go into the container. Visibility Visible docks the panel at its Dock edge of the
    /// form; AutoHide keeps it in an AutoHideContainer, whose tab slides it out over the form
    /// (ShowSliding/HideSliding); Hidden hides it.
    /// </summary>
    [ToolboxItem(false)]
    public class DockPanel : Panel
    {
        const int CaptionHeight = 22;
        const int GripWidth = 5;
        readonly Panel _Caption;
        readonly Label _CaptionLabel;
        readonly Panel _Grip;
        readonly CustomHeaderButtonCollection _CustomHeaderButtons;
        readonly DockPanelOptions _Options = new DockPanelOptions();
        /// <summary>
        /// Appearance is only stored in this stub, and the caption takes the system caption
        /// colours. DevExpress paints the panel with its appearance.
        /// </summary>
        readonly AppearanceObject _Appearance = new AppearanceObject();
        DockVisibility _Visibility = DockVisibility.Visible;
        DockingStyle _Dock = DockingStyle.Left;
        Size _OriginalSize = new Size(200, 200);
        int _GripStartX;
        int _GripStartWidth;

        public DockPanel()
        {
            _CustomHeaderButtons = new CustomHeaderButtonCollection(this);
            ID = Guid.NewGuid();
            ImageIndex = -1;
            SavedIndex = -1;

            _CaptionLabel = new Label();
            _CaptionLabel.Dock = DockStyle.Fill;
            _CaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            _CaptionLabel.Padding = new Padding(4, 0, 0, 0);
            _Caption = new Panel();
            _Caption.Height = CaptionHeight;
            _Caption.Dock = DockStyle.Top;
            _Caption.BackColor = SystemColors.ActiveCaption;
            _CaptionLabel.ForeColor = SystemColors.ActiveCaptionText;
            _Caption.Controls.Add(_CaptionLabel);

            _Grip = new Panel();
            _Grip.Width = GripWidth;
            _Grip.Dock = DockStyle.Right;
            _Grip.Cursor = Cursors.SizeWE;
            _Grip.Visible = false;
            _Grip.MouseDown += Grip_MouseDown;
            _Grip.MouseMove += Grip_MouseMove;

            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(_Grip);
            Controls.Add(_Caption);
        }

        /// <summary>The dock manager the panel belongs to (set when the manager registers it).</summary>
        [Browsable(false)]
        public DockManager DockManager { get; internal set; }

        public Guid ID { get; set; }

        public int ImageIndex { get; set; }

        public AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        public DockPanelOptions Options
        {
            get { return _Options; }
        }

        public CustomHeaderButtonCollection CustomHeaderButtons
        {
            get { return _CustomHeaderButtons; }
        }

        public Size FloatSize { get; set; }

        /// <summary>The size of the panel when docked or slid out.</summary>
        public Size OriginalSize
        {
            get { return _OriginalSize; }
            set
            {
                _OriginalSize = value;
                if (_Visibility != DockVisibility.Hidden) ApplySize();
            }
        }

        public DockingStyle SavedDock { get; set; }

        public int SavedIndex { get; set; }

        public TabsPosition TabsPosition { get; set; }

        /// <summary>The edge the panel docks to (the Windows Forms Dock of the panel follows it).</summary>
        public new DockingStyle Dock
        {
            get { return _Dock; }
            set
            {
                _Dock = value;
                if (_Visibility == DockVisibility.Visible) base.Dock = ToDockStyle(value);
            }
        }

        public DockVisibility Visibility
        {
            get { return _Visibility; }
            set
            {
                if (_Visibility == value) return;
                _Visibility = value;
                ApplyVisibility();
            }
        }

        /// <summary>The ControlContainer of the panel (null before the designer adds it).</summary>
        [Browsable(false)]
        public ControlContainer ControlContainer
        {
            get
            {
                foreach (Control c in Controls)
                {
                    ControlContainer container = c as ControlContainer;
                    if (container != null) return container;
                }
                return null;
            }
        }

        /// <summary>Whether the auto-hidden panel is slid out now.</summary>
        [Browsable(false)]
        public bool IsSliding
        {
            get { return _Visibility == DockVisibility.AutoHide && Visible; }
        }

        public event ButtonEventHandler CustomButtonClick;

        /// <summary>Slides an auto-hidden panel out over the form, next to its auto-hide tab.</summary>
        public void ShowSliding()
        {
            if (_Visibility != DockVisibility.AutoHide) return;
            AutoHideContainer container = FindAutoHideContainer();
            Control host = container != null ? container.Parent : Parent;
            if (host == null) return;
            if (Parent != host) host.Controls.Add(this);
            base.Dock = DockStyle.None;
            _Grip.Visible = true;
            Rectangle edge = container != null ? container.Bounds : new Rectangle(0, 0, 0, host.ClientSize.Height);
            Rectangle area = host.ClientRectangle;
            int width = Math.Max(_OriginalSize.Width, MinimumSize.Width);
            switch (_Dock)
            {
                case DockingStyle.Right:
                    Bounds = new Rectangle(edge.Left - width, edge.Top, width, edge.Height);
                    break;
                case DockingStyle.Top:
                    Bounds = new Rectangle(edge.Left, edge.Bottom, edge.Width, Math.Max(_OriginalSize.Height, MinimumSize.Height));
                    break;
                case DockingStyle.Bottom:
                    int height = Math.Max(_OriginalSize.Height, MinimumSize.Height);
                    Bounds = new Rectangle(edge.Left, edge.Top - height, edge.Width, height);
                    break;
                default:
                    Bounds = new Rectangle(edge.Right, edge.Top, width, edge.Height > 0 ? edge.Height : area.Height);
                    break;
            }
            // In this stub the panel appears at once, while DevExpress slides it out with an
            // animation.
            Visible = true;
            BringToFront();
        }

        /// <summary>Slides an auto-hidden panel back behind its tab.</summary>
        public void HideSliding()
        {
            if (_Visibility != DockVisibility.AutoHide) return;
            Visible = false;
        }

        internal AutoHideContainer FindAutoHideContainer()
        {
            if (DockManager != null)
            {
                foreach (AutoHideContainer container in DockManager.AutoHideContainers)
                    if (container.Panels.Contains(this)) return container;
            }
            return Parent as AutoHideContainer;
        }

        internal void ApplyVisibility()
        {
            switch (_Visibility)
            {
                case DockVisibility.Hidden:
                    Visible = false;
                    break;
                case DockVisibility.AutoHide:
                    _Grip.Visible = true;
                    Visible = false;
                    if (FindAutoHideContainer() == null && DockManager != null)
                        DockManager.GetAutoHideContainer(_Dock).AddPanel(this);
                    break;
                default:
                    AutoHideContainer container = FindAutoHideContainer();
                    if (container != null) container.RemovePanel(this);
                    Control host = DockManager != null && DockManager.Form != null ? DockManager.Form : (container != null ? container.Parent : Parent);
                    if (host != null && Parent != host) host.Controls.Add(this);
                    _Grip.Visible = false;
                    base.Dock = ToDockStyle(_Dock);
                    ApplySize();
                    Visible = true;
                    break;
            }
            if (DockManager != null) DockManager.UpdateAutoHideContainers();
        }

        void ApplySize()
        {
            if (_Dock == DockingStyle.Top || _Dock == DockingStyle.Bottom)
                Height = Math.Max(_OriginalSize.Height, MinimumSize.Height);
            else
                Width = Math.Max(_OriginalSize.Width, MinimumSize.Width);
        }

        static DockStyle ToDockStyle(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Top: return DockStyle.Top;
                case DockingStyle.Bottom: return DockStyle.Bottom;
                case DockingStyle.Right: return DockStyle.Right;
                case DockingStyle.Fill: return DockStyle.Fill;
                // In this stub a floating panel stays inside the form without a dock edge, and
                // FloatSize is not used. DevExpress shows a floating panel in a window of its own.
                case DockingStyle.Float: return DockStyle.None;
                default: return DockStyle.Left;
            }
        }

        /// <summary>
        /// In this stub the caption bar holds only the text and the custom buttons, and it cannot
        /// be dragged. DevExpress adds close, auto-hide and maximize buttons as the options allow,
        /// and it lets the user drag the panel to dock or float it.
        /// </summary>
        internal void RebuildCaption()
        {
            for (int i = _Caption.Controls.Count - 1; i >= 0; i--)
            {
                Control c = _Caption.Controls[i];
                if (c == _CaptionLabel) continue;
                _Caption.Controls.RemoveAt(i);
                c.Dispose();
            }
            List<CustomHeaderButton> buttons = new List<CustomHeaderButton>();
            foreach (IButton b in _CustomHeaderButtons)
            {
                CustomHeaderButton hb = b as CustomHeaderButton;
                if (hb != null && hb.Visible) buttons.Add(hb);
            }
            foreach (CustomHeaderButton hb in buttons)
            {
                Button button = new Button();
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.Dock = DockStyle.Right;
                button.Width = CaptionHeight;
                button.Enabled = hb.Enabled;
                button.TabStop = false;
                if (hb.Image != null && hb.UseImage) button.Image = hb.Image;
                else button.Text = hb.Caption;
                button.ForeColor = SystemColors.ActiveCaptionText;
                if (!string.IsNullOrEmpty(hb.ToolTip)) new ToolTip().SetToolTip(button, hb.ToolTip);
                IButton clicked = hb;
                button.Click += delegate { OnCustomButtonClick(new ButtonEventArgs(clicked)); };
                _Caption.Controls.Add(button);
            }
            _CaptionLabel.SendToBack();
        }

        protected virtual void OnCustomButtonClick(ButtonEventArgs e)
        {
            if (CustomButtonClick != null) CustomButtonClick(this, e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _CaptionLabel.Text = Text;
            AutoHideContainer container = FindAutoHideContainer();
            if (container != null) container.Invalidate();
        }

        /// <summary>Content added to the panel itself goes into its ControlContainer.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _Caption || e.Control == _Grip) return;
            // The container is laid out last (front of the z-order) so it fills what the caption leaves.
            if (e.Control is ControlContainer)
            {
                e.Control.BringToFront();
                return;
            }
            ControlContainer container = ControlContainer;
            if (container != null) container.Controls.Add(e.Control);
        }

        /// <summary>A panel slid out hides again when the focus leaves it.</summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            HideSliding();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_Visibility == DockVisibility.Hidden || !Visible) return;
            if (_Dock == DockingStyle.Top || _Dock == DockingStyle.Bottom) _OriginalSize.Height = Height;
            else _OriginalSize.Width = Width;
        }

        void Grip_MouseDown(object sender, MouseEventArgs e)
        {
            _GripStartX = Cursor.Position.X;
            _GripStartWidth = Width;
        }

        void Grip_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            int delta = Cursor.Position.X - _GripStartX;
            if (_Dock == DockingStyle.Right) delta = -delta;
            int width = Math.Max(MinimumSize.Width, Math.Max(40, _GripStartWidth + delta));
            if (_Dock == DockingStyle.Right) Left = Right - width;
            Width = width;
        }
    }

    /// <summary>What the user may do with a dock panel.</summary>
    public class DockPanelOptions
    {
        /// <summary>
        /// These options are only stored in this stub, and nothing here reads them. In DevExpress
        /// they limit where the user may dock or float the panel and which caption buttons it
        /// shows.
        /// </summary>
        public DockPanelOptions()
        {
            AllowDockBottom = AllowDockFill = AllowDockLeft = AllowDockRight = AllowDockTop = true;
            AllowFloating = FloatOnDblClick = true;
            ShowAutoHideButton = ShowCloseButton = ShowMaximizeButton = true;
        }

        public bool AllowDockBottom { get; set; }
        public bool AllowDockFill { get; set; }
        public bool AllowDockLeft { get; set; }
        public bool AllowDockRight { get; set; }
        public bool AllowDockTop { get; set; }
        public bool AllowFloating { get; set; }
        public bool FloatOnDblClick { get; set; }
        public bool ShowAutoHideButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
    }

    /// <summary>The custom header buttons of a dock panel; changes rebuild its caption bar.</summary>
    public class CustomHeaderButtonCollection : System.Collections.ObjectModel.Collection<IButton>
    {
        readonly DockPanel _Owner;

        internal CustomHeaderButtonCollection(DockPanel owner)
        {
            _Owner = owner;
        }

        public void AddRange(IButton[] buttons)
        {
            foreach (IButton b in buttons) Items.Add(b);
            _Owner.RebuildCaption();
        }

        protected override void InsertItem(int index, IButton item)
        {
            base.InsertItem(index, item);
            _Owner.RebuildCaption();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _Owner.RebuildCaption();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _Owner.RebuildCaption();
        }
    }
}
