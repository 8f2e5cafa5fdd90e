// Stand-in for the DevExpress WinForms suite: XtraTabControl, a TabControl whose pages can be hidden and whose tab headers can be turned off.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// TabPages lists every XtraTabPage; only those with PageVisible have a tab. SelectedPageChanging
    /// and SelectedPageChanged report page switches. With a PaintStyleName, or close buttons shown
    /// by ClosePageButtonShowMode, the headers are drawn by the painter of that view (owner draw)
    /// and a click on a header's close button raises CloseButtonClick.
    /// </summary>
    public class XtraTabControl : TabControl, IXtraTab, ISupportInitialize
    {
        const int CloseButtonSize = 14;
        readonly AppearanceObject _Appearance = new AppearanceObject();
        readonly PageAppearance _AppearancePage = new PageAppearance();
        readonly UserLookAndFeel _LookAndFeel = new UserLookAndFeel();
        string _PaintStyleName = string.Empty;
        ClosePageButtonShowMode _ClosePageButtonShowMode = ClosePageButtonShowMode.Default;
        BaseTabPainter _Painter;
        readonly XtraTabPageCollection _Pages;
        readonly BaseTabControlViewInfo _ViewInfo;
        DefaultBoolean _ShowTabHeader = DefaultBoolean.Default;
        XtraTabPage _LastSelected;
        int _SyncLock;

        public XtraTabControl()
        {
            _Pages = new XtraTabPageCollection(this);
            _ViewInfo = new BaseTabControlViewInfo(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new XtraTabPageCollection TabPages
        {
            get { return _Pages; }
        }

        [Browsable(false)]
        public BaseTabControlViewInfo ViewInfo
        {
            get { return _ViewInfo; }
        }

        [Browsable(false)]
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value == null || !value.PageVisible || !base.TabPages.Contains(value)) return;
                SelectedTab = value;
            }
        }

        /// <summary>Index of the selected page in TabPages (hidden pages counted), -1 for none.</summary>
        [Browsable(false)]
        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : _Pages.IndexOf(SelectedTabPage); }
            set
            {
                if (value >= 0 && value < _Pages.Count) SelectedTabPage = _Pages[value];
            }
        }

        /// <summary>False hides the row of tabs; the selected page still shows.</summary>
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean ShowTabHeader
        {
            get { return _ShowTabHeader; }
            set
            {
                if (_ShowTabHeader == value) return;
                _ShowTabHeader = value;
                if (value == DefaultBoolean.False)
                {
                    // With False this stub keeps a one-pixel row of flat buttons instead of
                    // removing the header row as DevExpress does, so the page area is slightly
                    // smaller than the control's client area.
                    base.Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
                else
                {
                    // Default and True both give normal tabs with a fixed 58 by 18 item size here.
                    // Any item size set earlier is replaced.
                    base.Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                    ItemSize = new Size(58, 18);
                }
            }
        }

        /// <summary>Colours and font of the control (kept; the headers use AppearancePage).</summary>
        public new AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        public PageAppearance AppearancePage
        {
            get { return _AppearancePage; }
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }

        /// <summary>Widest a header may be (0 for no limit; kept only).</summary>
        [DefaultValue(0)]
        public int MaxTabPageWidth { get; set; }

        /// <summary>The view (PaintStyleCollection.DefaultPaintStyles) whose painter draws the headers.</summary>
        [DefaultValue("")]
        public string PaintStyleName
        {
            get { return _PaintStyleName; }
            set
            {
                _PaintStyleName = value ?? string.Empty;
                _Painter = null;
                UpdateDrawMode();
            }
        }

        [DefaultValue(ClosePageButtonShowMode.Default)]
        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get { return _ClosePageButtonShowMode; }
            set
            {
                _ClosePageButtonShowMode = value;
                UpdateDrawMode();
            }
        }

        /// <summary>A click on the close button of a header (the page is selected first).</summary>
        public event EventHandler CloseButtonClick;

        /// <summary>Raised once a page has been selected.</summary>
        public new event TabPageEventHandler Selected;

        protected override void OnSelected(TabControlEventArgs e)
        {
            base.OnSelected(e);
            if (Selected != null) Selected(this, new TabPageEventArgs(e.TabPage as XtraTabPage));
        }

        /// <summary>The edge the tab headers stand on.</summary>
        [DefaultValue(TabHeaderLocation.Top)]
        public TabHeaderLocation HeaderLocation
        {
            get
            {
                switch (Alignment)
                {
                    case TabAlignment.Bottom: return TabHeaderLocation.Bottom;
                    case TabAlignment.Left: return TabHeaderLocation.Left;
                    case TabAlignment.Right: return TabHeaderLocation.Right;
                    default: return TabHeaderLocation.Top;
                }
            }
            set
            {
                switch (value)
                {
                    case TabHeaderLocation.Bottom: Alignment = TabAlignment.Bottom; break;
                    case TabHeaderLocation.Left: Alignment = TabAlignment.Left; break;
                    case TabHeaderLocation.Right: Alignment = TabAlignment.Right; break;
                    default: Alignment = TabAlignment.Top; break;
                }
            }
        }

        Control IXtraTab.OwnerControl
        {
            get { return this; }
        }

        XtraTabPageCollection IXtraTab.TabPages
        {
            get { return _Pages; }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
            Invalidate();
        }

        BaseTabPainter Painter
        {
            get
            {
                if (_Painter == null)
                {
                    BaseViewInfoRegistrator view = _PaintStyleName.Length > 0 ? PaintStyleCollection.DefaultPaintStyles[_PaintStyleName] : null;
                    _Painter = view != null ? view.CreatePainter(this) : new BaseTabPainter(this);
                }
                return _Painter;
            }
        }

        void UpdateDrawMode()
        {
            bool ownerDraw = _PaintStyleName.Length > 0 || ShowsCloseButtons;
            DrawMode = ownerDraw ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
            // Room for the close button beside the text.
            Padding = new Point(ShowsCloseButtons ? 6 + CloseButtonSize / 2 : 6, Padding.Y);
            Invalidate();
        }

        bool ShowsCloseButtons
        {
            // InTabControlHeader and InAllTabPagesAndTabControlHeader draw no close button in this
            // stub. In DevExpress they put one in the control's header area, and the latter also
            // puts one on every page header.
            get { return _ClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageHeader || _ClosePageButtonShowMode == ClosePageButtonShowMode.InAllTabPageHeaders || _ClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover; }
        }

        bool HasCloseButton(int index)
        {
            if (!ShowsCloseButtons || index < 0) return false;
            return _ClosePageButtonShowMode == ClosePageButtonShowMode.InAllTabPageHeaders || index == SelectedIndex;
        }

        /// <summary>The width the close button takes from the header of the page (0 without one).</summary>
        internal int GetCloseButtonSpace(XtraTabPage page)
        {
            return HasCloseButton(base.TabPages.IndexOf(page)) ? CloseButtonSize + 4 : 0;
        }

        Rectangle GetCloseButtonBounds(Rectangle header)
        {
            return new Rectangle(header.Right - CloseButtonSize - 4, header.Top + (header.Height - CloseButtonSize) / 2, CloseButtonSize, CloseButtonSize);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= base.TabPages.Count) return;
            XtraTabPage page = base.TabPages[e.Index] as XtraTabPage;
            Painter.DrawHeader(new TabDrawArgs(e.Graphics, e.Bounds, this), new BaseTabPageViewInfo(page, e.Bounds, e.Index == SelectedIndex, e.Index));
            if (HasCloseButton(e.Index))
            {
                Rectangle r = GetCloseButtonBounds(e.Bounds);
                // The close button is drawn as a multiplication-sign glyph in the control's font,
                // not as a skinned button as in DevExpress.
                TextRenderer.DrawText(e.Graphics, "\u00D7", Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || !ShowsCloseButtons) return;
            for (int i = 0; i < TabCount; i++)
            {
                if (!GetCloseButtonBounds(GetTabRect(i)).Contains(e.Location)) continue;
                if (!HasCloseButton(i)) return;
                SelectedIndex = i;
                // The stub passes EventArgs.Empty, so handlers learn which page to close only from
                // SelectedTabPage. DevExpress passes arguments that can be cast to
                // ClosePageButtonEventArgs, which name the page.
                if (CloseButtonClick != null) CloseButtonClick(this, EventArgs.Empty);
                return;
            }
        }

        public event TabPageChangingEventHandler SelectedPageChanging;

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>The control size that gives each page a client area of the given size.</summary>
        public Size CalcSizeByPageClient(Size clientSize)
        {
            Rectangle display = DisplayRectangle;
            int extraWidth = Width - display.Width;
            int extraHeight = Height - display.Height;
            if (display.Width <= 0 || display.Height <= 0)
            {
                // Before the control has a display area, the border and header sizes are fixed
                // guesses in this stub rather than measured from the painted control.
                extraWidth = 8;
                extraHeight = _ShowTabHeader == DefaultBoolean.False ? 8 : ItemSize.Height + 12;
            }
            return new Size(clientSize.Width + extraWidth, clientSize.Height + extraHeight);
        }

        /// <summary>Shows a tab for each page with PageVisible, in TabPages order, keeping the selection where it can.</summary>
        internal void SyncPages()
        {
            XtraTabPage selected = SelectedTabPage;
            bool same = true;
            int visibleIndex = 0;
            foreach (XtraTabPage page in _Pages)
            {
                if (!page.PageVisible) continue;
                if (visibleIndex >= base.TabPages.Count || base.TabPages[visibleIndex] != page) { same = false; break; }
                visibleIndex++;
            }
            if (same && visibleIndex == base.TabPages.Count) return;
            _SyncLock++;
            try
            {
                SuspendLayout();
                base.TabPages.Clear();
                foreach (XtraTabPage page in _Pages)
                    if (page.PageVisible) base.TabPages.Add(page);
                if (selected != null && selected.PageVisible && base.TabPages.Contains(selected))
                    SelectedTab = selected;
                ResumeLayout();
            }
            finally
            {
                _SyncLock--;
            }
            RaiseIfPageChanged();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (_SyncLock > 0 || e.Cancel) return;
            TabPageChangingEventArgs args = new TabPageChangingEventArgs(_LastSelected, e.TabPage as XtraTabPage);
            if (SelectedPageChanging != null) SelectedPageChanging(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_SyncLock > 0) return;
            RaiseIfPageChanged();
        }

        void RaiseIfPageChanged()
        {
            XtraTabPage current = SelectedTabPage;
            if (current == _LastSelected) return;
            XtraTabPage prev = _LastSelected;
            _LastSelected = current;
            OnSelectedPageChanged(new TabPageChangedEventArgs(prev, current));
        }

        protected virtual void OnSelectedPageChanged(TabPageChangedEventArgs e)
        {
            if (SelectedPageChanged != null) SelectedPageChanged(this, e);
        }
    }
}
