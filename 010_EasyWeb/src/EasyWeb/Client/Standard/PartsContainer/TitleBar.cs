using System;
using System.Drawing;
using System.Windows.Forms;
using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.PartsContainer
{
    /// <summary>
    /// The title bar of a part in the container: icon, caption, a check box that skips the part,
    /// and buttons to move it up or down, expand or collapse it and close it. The buttons show
    /// the module's small glyphs (plain, highlighted under the mouse, pressed, disabled).
    /// </summary>
    public class TitleBar : UserControl
    {
        private readonly PictureBox _Icon;
        private readonly Label _Caption;
        private readonly CheckBox _EnabledCheckBox;
        private readonly GlyphButton _MoveUp;
        private readonly GlyphButton _MoveDn;
        private readonly GlyphButton _ExpandCollapse;
        private readonly GlyphButton _Close;
        private bool _Collapsed;

        /// <summary>The close button was clicked.</summary>
        public event Action Close;

        /// <summary>A move button was clicked; true for down.</summary>
        public event Action<bool> PositionMove;

        /// <summary>The part is to be collapsed (true) or expanded (false).</summary>
        public event Action<bool> ExpandCollapse;

        /// <summary>The skip check box changed; true when the part is to be skipped.</summary>
        public event Action<bool> EnabledCheckBoxChanged;

        public TitleBar()
        {
            Height = 22;
            BackColor = SystemColors.ActiveCaption;
            ForeColor = SystemColors.ActiveCaptionText;

            _Close = new GlyphButton("×", null, null, null, null);
            _Close.Click += (s, e) => { if (Close != null) Close(); };
            _ExpandCollapse = new GlyphButton("–", Resources.collapse, Resources.collapse_high, Resources.collapse_click, Resources.collapse_dis);
            _ExpandCollapse.Click += (s, e) => DoExpandCollapse(!_Collapsed);
            _MoveDn = new GlyphButton("▼", Resources.arrow_dn_sm, Resources.arrow_dn_sm_high, Resources.arrow_dn_sm_click, Resources.arrow_dn_sm_dis);
            _MoveDn.Click += (s, e) => { if (PositionMove != null) PositionMove(true); };
            _MoveUp = new GlyphButton("▲", Resources.arrow_up_sm, Resources.arrow_up_sm_high, Resources.arrow_up_sm_click, Resources.arrow_up_sm_dis);
            _MoveUp.Click += (s, e) => { if (PositionMove != null) PositionMove(false); };

            _EnabledCheckBox = new CheckBox { Dock = DockStyle.Left, Width = 18, BackColor = Color.Transparent };
            _EnabledCheckBox.CheckedChanged += (s, e) => { if (EnabledCheckBoxChanged != null) EnabledCheckBoxChanged(_EnabledCheckBox.Checked); };
            _Icon = new PictureBox { Dock = DockStyle.Left, Width = 20, SizeMode = PictureBoxSizeMode.CenterImage, BackColor = Color.Transparent };
            _Caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, BackColor = Color.Transparent };
            // Mouse moves over the caption are the bar's own, so a part can be dragged by it.
            _Caption.MouseMove += (s, e) => OnMouseMove(e);
            _Caption.DoubleClick += (s, e) => { if (_ExpandCollapse.Visible) DoExpandCollapse(!_Collapsed); };

            // Docked right to left in the order added last-first: close at the far right.
            Controls.Add(_Caption);
            Controls.Add(_Icon);
            Controls.Add(_EnabledCheckBox);
            Controls.Add(_MoveUp);
            Controls.Add(_MoveDn);
            Controls.Add(_ExpandCollapse);
            Controls.Add(_Close);
        }

        public string Caption
        {
            get { return _Caption.Text; }
            set { _Caption.Text = value; }
        }

        public Image Icon
        {
            get { return _Icon.Image; }
            set
            {
                _Icon.Image = value;
                _Icon.Visible = value != null;
            }
        }

        public bool CloseButtonVisible
        {
            get { return _Close.Visible; }
            set { _Close.Visible = value; }
        }

        public bool ExpandCollapseControlVisible
        {
            get { return _ExpandCollapse.Visible; }
            set { _ExpandCollapse.Visible = value; }
        }

        public bool EnabledCheckBoxVisible
        {
            get { return _EnabledCheckBox.Visible; }
            set { _EnabledCheckBox.Visible = value; }
        }

        /// <summary>Checked when the part is skipped.</summary>
        public bool EnabledCheckBoxChecked
        {
            get { return _EnabledCheckBox.Checked; }
            set { _EnabledCheckBox.Checked = value; }
        }

        /// <summary>Shows the state without raising ExpandCollapse.</summary>
        public void SetCollapsedState(bool aCollapsed)
        {
            _Collapsed = aCollapsed;
            _ExpandCollapse.SetGlyphs(aCollapsed ? "+" : "–",
                aCollapsed ? Resources.expand : Resources.collapse,
                aCollapsed ? Resources.expand_high : Resources.collapse_high,
                aCollapsed ? Resources.expand_click : Resources.collapse_click,
                aCollapsed ? Resources.expand_dis : Resources.collapse_dis);
        }

        public void SetMoveUpVisible(bool aVisible)
        {
            _MoveUp.Visible = aVisible;
        }

        public void SetMoveDnVisible(bool aVisible)
        {
            _MoveDn.Visible = aVisible;
        }

        private void DoExpandCollapse(bool aCollapse)
        {
            SetCollapsedState(aCollapse);
            if (ExpandCollapse != null)
                ExpandCollapse(aCollapse);
        }

        /// <summary>A flat button of the bar showing a glyph for each state, its text beside it.</summary>
        private class GlyphButton : Button
        {
            private Image _Normal;
            private Image _High;
            private Image _Pressed;
            private Image _Disabled;

            public GlyphButton(string aText, Image aNormal, Image aHigh, Image aPressed, Image aDisabled)
            {
                Dock = DockStyle.Right;
                Width = 20;
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 0;
                TabStop = false;
                BackColor = Color.Transparent;
                Padding = Padding.Empty;
                SetGlyphs(aText, aNormal, aHigh, aPressed, aDisabled);
            }

            public void SetGlyphs(string aText, Image aNormal, Image aHigh, Image aPressed, Image aDisabled)
            {
                Text = aText;
                _Normal = aNormal;
                _High = aHigh;
                _Pressed = aPressed;
                _Disabled = aDisabled;
                Image = Enabled ? _Normal : _Disabled;
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                if (_High != null) Image = _High;
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                Image = _Normal;
            }

            protected override void OnMouseDown(MouseEventArgs mevent)
            {
                base.OnMouseDown(mevent);
                if (_Pressed != null) Image = _Pressed;
            }

            protected override void OnEnabledChanged(EventArgs e)
            {
                base.OnEnabledChanged(e);
                Image = Enabled ? _Normal : _Disabled;
            }
        }
    }
}
