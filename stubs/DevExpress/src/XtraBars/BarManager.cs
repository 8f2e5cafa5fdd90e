// Stand-in for the DevExpress WinForms suite: BarManager, which builds the menus and toolbars of its form from its Bars and items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// When initialisation ends (EndInit, or Form set outside BeginInit/EndInit) each visible bar
    /// becomes a ToolStrip (a MenuStrip for MainMenu, a StatusStrip for StatusBar) in the dock
    /// control of its edge, made on the form when the designer gave none; a Standalone bar goes
    /// into its StandaloneBarDockControl. Strips follow later changes of their links. ItemClick is
    /// raised for a click on any item.
    /// </summary>
    [ToolboxItem(true)]
    public class BarManager : DevExpress.XtraEditors.Container.ComponentEditorContainer, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        readonly Bars _Bars;
        readonly BarManagerItemsCollection _Items;
        readonly BarDockControls _DockControls;
        readonly Dictionary<Bar, ToolStrip> _Strips = new Dictionary<Bar, ToolStrip>();
        Control _Form;
        int _InitLock;
        bool _Built;

        public BarManager()
        {
            _Bars = new Bars(this);
            _Items = new BarManagerItemsCollection(this);
            _DockControls = new BarDockControls(this);
        }

        public BarManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>The form (or control) whose edges hold the bars.</summary>
        [DefaultValue(null)]
        public Control Form
        {
            get { return _Form; }
            set
            {
                if (_Form == value) return;
                _Form = value;
                if (_InitLock == 0) BuildBars();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Bars Bars
        {
            get { return _Bars; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarManagerItemsCollection Items
        {
            get { return _Items; }
        }

        public BarDockControls DockControls
        {
            get { return _DockControls; }
        }

        [DefaultValue(null)]
        public Bar MainMenu { get; set; }

        [DefaultValue(null)]
        public Bar StatusBar { get; set; }

        /// <summary>An ImageList or ImageCollection that items pick images from by ImageIndex.</summary>
        [DefaultValue(null)]
        public object Images { get; set; }

        [DefaultValue(null)]
        public object LargeImages { get; set; }

        [DefaultValue(null)]
        public BarAndDockingController Controller { get; set; }

        /// <summary>The categories the items are grouped in (CategoryGuid of an item names one).</summary>
        public BarManagerCategoryCollection Categories
        {
            get { return _Categories; }
        }
        readonly BarManagerCategoryCollection _Categories = new BarManagerCategoryCollection();

        /// <summary>The dock manager of the same form.</summary>
        [DefaultValue(null)]
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }

        readonly Dictionary<Control, PopupMenu> _PopupContextMenus = new Dictionary<Control, PopupMenu>();

        /// <summary>The popup menu a right click on the control opens (null removes it).</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            if (!_PopupContextMenus.ContainsKey(control))
            {
                control.MouseUp += PopupContextControl_MouseUp;
                control.Disposed += delegate { _PopupContextMenus.Remove(control); };
            }
            _PopupContextMenus[control] = menu;
        }

        public PopupMenu GetPopupContextMenu(Control control)
        {
            PopupMenu menu;
            return control != null && _PopupContextMenus.TryGetValue(control, out menu) ? menu : null;
        }

        void PopupContextControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            Control control = (Control)sender;
            PopupMenu menu = GetPopupContextMenu(control);
            if (menu != null) menu.ShowPopup(this, control.PointToScreen(e.Location));
        }

        [DefaultValue(true)]
        public bool HideBarsWhenMerging { get; set; }

        public int MaxItemId { get; set; }

        public bool AllowCustomization { get; set; }

        public bool AllowQuickCustomization { get; set; }

        public bool AllowMoveBarOnToolbar { get; set; }

        public bool AllowShowToolbarsPopup { get; set; }

        public bool ShowFullMenus { get; set; }

        public bool ShowFullMenusAfterDelay { get; set; }

        /// <summary>Bars may be docked by the user (the stand-in docks them where the designer put them; kept only).</summary>
        [DefaultValue(true)]
        public bool DockingEnabled { get; set; } = true;

        /// <summary>Item highlighting is animated (kept only).</summary>
        public bool AllowItemAnimatedHighlighting { get; set; }

        public event ItemClickEventHandler ItemClick;

        public void BeginInit()
        {
            _InitLock++;
        }

        public void EndInit()
        {
            if (_InitLock > 0) _InitLock--;
            if (_InitLock == 0) BuildBars();
        }

        public void BeginUpdate()
        {
            BeginInit();
        }

        public void EndUpdate()
        {
            EndInit();
        }

        /// <summary>A new id for an item added at run time.</summary>
        public int GetNewItemId()
        {
            return MaxItemId++;
        }

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            if (ItemClick != null) ItemClick(this, e);
        }

        internal void OnBarsChanged()
        {
            if (_Built && _InitLock == 0) BuildBars();
        }

        void BuildBars()
        {
            if (_Form == null || DesignMode) return;
            _Built = true;
            // The submenus' designer links are ready once initialisation ends, as the bars' are.
            foreach (BarItem item in Items)
                if (item is IBarLinksHolder holder) holder.CreatePersistentLinks();
            foreach (ToolStrip strip in _Strips.Values)
            {
                if (strip.Parent != null) strip.Parent.Controls.Remove(strip);
                strip.Dispose();
            }
            _Strips.Clear();
            AssignDockControls();
            List<Bar> bars = new List<Bar>(_Bars);
            bars.Sort((a, b) => a.DockRow != b.DockRow ? a.DockRow.CompareTo(b.DockRow) : a.DockCol.CompareTo(b.DockCol));
            // Docked controls are laid out last-added first, so bars go in reverse row order.
            for (int i = bars.Count - 1; i >= 0; i--)
            {
                Bar bar = bars[i];
                if (!bar.Visible || bar.DockStyle == BarDockStyle.None) continue;
                if (bar.DockStyle == BarDockStyle.Standalone)
                {
                    if (bar.StandaloneBarDockControl == null) continue;
                    ToolStrip standalone = CreateStrip(bar);
                    _Strips[bar] = standalone;
                    bar.StandaloneBarDockControl.Controls.Add(standalone);
                    continue;
                }
                ToolStrip strip = CreateStrip(bar);
                _Strips[bar] = strip;
                GetDockControl(bar.DockStyle).Controls.Add(strip);
            }
        }

        ToolStrip CreateStrip(Bar bar)
        {
            ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
            strip.Text = bar.Text;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.CanOverflow = !bar.OptionsBar.MultiLine;
            if (!bar.BarAppearance.Normal.BackColor.IsEmpty) strip.BackColor = bar.BarAppearance.Normal.BackColor;
            BarDockStyle dockStyle = bar.DockStyle;
            if (dockStyle == BarDockStyle.Standalone)
                dockStyle = bar.StandaloneBarDockControl != null && bar.StandaloneBarDockControl.IsVertical ? BarDockStyle.Left : BarDockStyle.Top;
            switch (dockStyle)
            {
                case BarDockStyle.Left:
                    strip.Dock = DockStyle.Left;
                    strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    break;
                case BarDockStyle.Right:
                    strip.Dock = DockStyle.Right;
                    strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    break;
                case BarDockStyle.Bottom:
                    strip.Dock = DockStyle.Bottom;
                    break;
                default:
                    strip.Dock = DockStyle.Top;
                    break;
            }
            bool inMenu = bar == MainMenu;
            BarRenderer.Fill(strip.Items, bar.ItemLinks, inMenu);
            EventHandler linksChanged = delegate { BarRenderer.Fill(strip.Items, bar.ItemLinks, inMenu); };
            bar.ItemLinks.CollectionChanged += linksChanged;
            EventHandler barChanged = delegate { OnBarsChanged(); };
            bar.BarChanged += barChanged;
            strip.Disposed += delegate
            {
                bar.ItemLinks.CollectionChanged -= linksChanged;
                bar.BarChanged -= barChanged;
            };
            return strip;
        }

        /// <summary>Dock controls the designer left without an edge get Top, Bottom, Left, Right in order.</summary>
        void AssignDockControls()
        {
            DockStyle[] order = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            int edge = 0;
            foreach (BarDockControl dock in _DockControls)
            {
                // A standalone dock control stays where the designer put it.
                if (dock is StandaloneBarDockControl) continue;
                if (edge >= order.Length) break;
                if (dock.Dock == DockStyle.None) dock.Dock = order[edge];
                if (dock.Parent == null) _Form.Controls.Add(dock);
                edge++;
            }
        }

        Control GetDockControl(BarDockStyle style)
        {
            foreach (BarDockControl dock in _DockControls)
                if (!(dock is StandaloneBarDockControl) && dock.DockStyle == style) return dock;
            BarDockControl created = new BarDockControl();
            created.DockStyle = style;
            _DockControls.Add(created);
            _Form.Controls.Add(created);
            return created;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ToolStrip strip in _Strips.Values) strip.Dispose();
                _Strips.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
