// Stand-in for the DevExpress WinForms suite: BarItem, a command shown in menus, toolbars and popup menus through its links.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// An item is shown once for each link to it. Clicking any of them raises ItemClick on the
    /// item and then on its BarManager.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarItem : Component
    {
        string _Caption = string.Empty;
        Image _Glyph;
        bool _Enabled = true;
        BarItemVisibility _Visibility = BarItemVisibility.Always;
        int _ImageIndex = -1;
        string _Hint = string.Empty;

        public BarItem()
        {
            Name = string.Empty;
            LargeImageIndex = -1;
            ItemShortcut = BarShortcut.Empty;
        }

        [DefaultValue("")]
        public string Name { get; set; }

        [DefaultValue(0)]
        public int Id { get; set; }

        [DefaultValue(null), Bindable(true)]
        public object Tag { get; set; }

        [Localizable(true)]
        public virtual string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? string.Empty; OnItemChanged(); }
        }

        [DefaultValue(null)]
        public Image Glyph
        {
            get { return _Glyph; }
            set { _Glyph = value; OnItemChanged(); }
        }

        [DefaultValue(null)]
        public Image LargeGlyph { get; set; }

        /// <summary>Index in the BarManager's Images, -1 for none.</summary>
        [DefaultValue(-1)]
        public int ImageIndex
        {
            get { return _ImageIndex; }
            set { _ImageIndex = value; OnItemChanged(); }
        }

        [DefaultValue(-1)]
        public int LargeImageIndex { get; set; }

        [DefaultValue(true)]
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; OnItemChanged(); }
        }

        [DefaultValue(BarItemVisibility.Always)]
        public BarItemVisibility Visibility
        {
            get { return _Visibility; }
            set { _Visibility = value; OnItemChanged(); }
        }

        [DefaultValue(BarItemPaintStyle.Standard)]
        public BarItemPaintStyle PaintStyle { get; set; }

        BarItemLinkAlignment _Alignment;

        /// <summary>Right puts the item's links at the far end of their bar.</summary>
        [DefaultValue(BarItemLinkAlignment.Default)]
        public BarItemLinkAlignment Alignment
        {
            get { return _Alignment; }
            set { _Alignment = value; OnItemChanged(); }
        }

        readonly BarItemAppearances _ItemAppearance = new BarItemAppearances();

        /// <summary>The colours of the item's links in their states (the strips draw their own; kept only).</summary>
        public BarItemAppearances ItemAppearance
        {
            get { return _ItemAppearance; }
        }

        [DefaultValue("")]
        public string Hint
        {
            get { return _Hint; }
            set { _Hint = value ?? string.Empty; OnItemChanged(); }
        }

        public SuperToolTip SuperTip { get; set; }

        public BarShortcut ItemShortcut { get; set; }

        [Browsable(false)]
        public BarManager Manager { get; set; }

        public BarManagerCategory Category { get; set; }

        /// <summary>The Guid of the item's category in the manager's Categories.</summary>
        public Guid CategoryGuid { get; set; }

        /// <summary>Whether links to the item are shown at run time.</summary>
        [Browsable(false)]
        public bool IsVisible
        {
            get { return _Visibility == BarItemVisibility.Always || _Visibility == BarItemVisibility.OnlyInRuntime; }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raised when a caption, image, enabled state or visibility changes, so shown links update.</summary>
        internal event EventHandler ItemChanged;

        /// <summary>Acts as if a link of the item was clicked.</summary>
        public void PerformClick()
        {
            PerformClick(null);
        }

        internal void PerformClick(BarItemLink link)
        {
            if (!_Enabled) return;
            OnClick(link);
        }

        protected virtual void OnClick(BarItemLink link)
        {
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            if (ItemClick != null) ItemClick(this, e);
            if (Manager != null) Manager.RaiseItemClick(e);
        }

        /// <summary>The image shown: Glyph, else the manager's image at ImageIndex.</summary>
        internal Image GetImage()
        {
            if (_Glyph != null) return _Glyph;
            if (_ImageIndex < 0 || Manager == null) return null;
            ImageList list = Manager.Images as ImageList;
            if (list != null && _ImageIndex < list.Images.Count) return list.Images[_ImageIndex];
            ImageCollection collection = Manager.Images as ImageCollection;
            if (collection != null && _ImageIndex < collection.Images.Count) return collection.Images[_ImageIndex];
            return null;
        }

        int _UpdateLock;
        bool _ChangedPending;

        /// <summary>Changes between the two calls update the shown links once, at the end.</summary>
        public virtual void BeginUpdate()
        {
            _UpdateLock++;
        }

        public virtual void EndUpdate()
        {
            if (_UpdateLock == 0) return;
            if (--_UpdateLock == 0 && _ChangedPending)
            {
                _ChangedPending = false;
                OnItemChanged();
            }
        }

        protected void OnItemChanged()
        {
            if (_UpdateLock > 0)
            {
                _ChangedPending = true;
                return;
            }
            if (ItemChanged != null) ItemChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>The appearances of a bar item's links in their states.</summary>
    public class BarItemAppearances
    {
        readonly AppearanceObject _Normal = new AppearanceObject();
        readonly AppearanceObject _Hovered = new AppearanceObject();
        readonly AppearanceObject _Pressed = new AppearanceObject();
        readonly AppearanceObject _Disabled = new AppearanceObject();

        public AppearanceObject Normal { get { return _Normal; } }
        public AppearanceObject Hovered { get { return _Hovered; } }
        public AppearanceObject Pressed { get { return _Pressed; } }
        public AppearanceObject Disabled { get { return _Disabled; } }
    }

    /// <summary>A shortcut key of a bar item.</summary>
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);

        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public BarShortcut(Keys key1, Keys key2)
            : this(key1)
        {
            SecondKey = key2;
        }

        public Keys Key { get; private set; }

        public Keys SecondKey { get; private set; }

        public bool IsExist
        {
            get { return Key != Keys.None; }
        }
    }

    /// <summary>A named group of bar items in the customisation window.</summary>
    [TypeConverter(typeof(BarManagerCategoryConverter))]
    public class BarManagerCategory
    {
        public BarManagerCategory()
        {
        }

        public BarManagerCategory(string name, Guid guid)
        {
            Name = name;
            Guid = guid;
        }

        public string Name { get; set; }

        public Guid Guid { get; set; }

        public bool Visible { get; set; }
    }
}
