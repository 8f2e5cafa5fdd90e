// Stand-in for the DevExpress WinForms suite: Bar, a toolbar, main menu or status bar of a BarManager.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>Options of a bar; UseWholeRow and MultiLine are followed, the rest kept.</summary>
    public class BarOptions
    {
        public bool UseWholeRow { get; set; }

        public bool MultiLine { get; set; }

        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where a bar shows its quick
        /// customization button by default.
        /// </summary>
        public bool AllowQuickCustomization { get; set; }

        public bool DisableClose { get; set; }

        public bool DisableCustomization { get; set; }

        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where a bar draws its drag border by
        /// default.
        /// </summary>
        public bool DrawDragBorder { get; set; }

        public bool AllowRename { get; set; }

        public bool RotateWhenVertical { get; set; }

        /// <summary>The user may delete the bar while customising (the stand-in has no customisation; kept only).</summary>
        public bool AllowDelete { get; set; }

        /// <summary>The user may collapse the bar (kept only).</summary>
        public bool AllowCollapse { get; set; }
    }

    /// <summary>The colours of a bar in its states.</summary>
    public class BarAppearance
    {
        readonly AppearanceObject _Normal = new AppearanceObject();

        public AppearanceObject Normal
        {
            get { return _Normal; }
        }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Bar : Component, IBarLinksHolder
    {
        readonly BarItemLinkCollection _ItemLinks;
        readonly LinksInfo _LinksPersistInfo = new LinksInfo();
        readonly BarOptions _OptionsBar = new BarOptions();
        readonly BarAppearance _BarAppearance = new BarAppearance();
        bool _Visible = true;
        BarDockStyle _DockStyle = BarDockStyle.Top;
        string _Text = string.Empty;

        public Bar()
        {
            _ItemLinks = new BarItemLinkCollection(this);
            BarName = string.Empty;
            CanDockStyle = BarCanDockStyle.All;
        }

        public Bar(BarManager manager, string name)
            : this()
        {
            BarName = name;
            _Text = name;
            if (manager != null) manager.Bars.Add(this);
        }

        [DefaultValue("")]
        public string BarName { get; set; }

        [Localizable(true)]
        public string Text
        {
            get { return _Text; }
            set { _Text = value ?? string.Empty; OnBarChanged(); }
        }

        [DefaultValue(BarDockStyle.Top)]
        public BarDockStyle DockStyle
        {
            get { return _DockStyle; }
            set { _DockStyle = value; OnBarChanged(); }
        }

        public int DockCol { get; set; }

        /// <summary>Where the bar stands when it floats (the stand-in docks every bar; kept only).</summary>
        public System.Drawing.Point FloatLocation { get; set; }

        public int DockRow { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        StandaloneBarDockControl _StandaloneBarDockControl;

        /// <summary>Where the bar is shown when its DockStyle is Standalone.</summary>
        [DefaultValue(null)]
        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get { return _StandaloneBarDockControl; }
            set { _StandaloneBarDockControl = value; OnBarChanged(); }
        }

        [DefaultValue(true)]
        public bool Visible
        {
            get { return _Visible; }
            set
            {
                // Only a change rebuilds the bars.
                if (_Visible == value) return;
                _Visible = value;
                OnBarChanged();
            }
        }

        public BarOptions OptionsBar
        {
            get { return _OptionsBar; }
        }

        public BarAppearance BarAppearance
        {
            get { return _BarAppearance; }
        }

        [Browsable(false)]
        public BarManager Manager { get; internal set; }

        [Browsable(false)]
        public BarItemLinkCollection ItemLinks
        {
            get { return _ItemLinks; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo
        {
            get { return _LinksPersistInfo; }
        }

        [Browsable(false)]
        public bool IsMainMenu
        {
            get { return Manager != null && Manager.MainMenu == this; }
        }

        [Browsable(false)]
        public bool IsStatusBar
        {
            get { return Manager != null && Manager.StatusBar == this; }
        }

        internal event EventHandler BarChanged;

        public BarItemLink AddItem(BarItem item)
        {
            return _ItemLinks.Add(item);
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items) _ItemLinks.Add(item);
        }

        public void ClearLinks()
        {
            _ItemLinks.Clear();
        }

        void IBarLinksHolder.CreatePersistentLinks()
        {
            _LinksPersistInfo.CreateLinks(_ItemLinks);
        }

        void OnBarChanged()
        {
            if (BarChanged != null) BarChanged(this, EventArgs.Empty);
        }
    }
}
