// Stand-in for the DevExpress WinForms suite: BarItemLink, one appearance of a bar item in a bar, submenu or popup menu.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        bool _BeginGroup;
        bool _Visible = true;
        string _UserCaption;
        int _UserWidth;

        internal BarItemLink(BarItem item, BarItemLinkCollection links)
        {
            Item = item;
            Links = links;
            UserPaintStyle = item.PaintStyle;
        }

        public BarItem Item { get; private set; }

        /// <summary>The collection that holds the link.</summary>
        [Browsable(false)]
        public BarItemLinkCollection Links { get; internal set; }

        /// <summary>Draws a separator before the link.</summary>
        public bool BeginGroup
        {
            get { return _BeginGroup; }
            set
            {
                if (_BeginGroup == value) return;
                _BeginGroup = value;
                OnLinkChanged();
            }
        }

        public bool Visible
        {
            get { return _Visible; }
            set
            {
                if (_Visible == value) return;
                _Visible = value;
                OnLinkChanged();
            }
        }

        public BarLinkUserDefines UserDefine { get; set; }

        public BarItemPaintStyle UserPaintStyle { get; set; }

        public Image UserGlyph { get; set; }

        public string KeyTip { get; set; }

        /// <summary>Any object the application attaches to the link.</summary>
        public object Data { get; set; }

        /// <summary>The caption shown: the link's own when it defines one, else the item's.</summary>
        public string Caption
        {
            get { return (UserDefine & BarLinkUserDefines.Caption) != 0 && _UserCaption != null ? _UserCaption : Item.Caption; }
            set
            {
                _UserCaption = value;
                UserDefine |= BarLinkUserDefines.Caption;
                OnLinkChanged();
            }
        }

        public int Width
        {
            get { return (UserDefine & BarLinkUserDefines.Width) != 0 ? _UserWidth : 0; }
            set
            {
                _UserWidth = value;
                UserDefine |= BarLinkUserDefines.Width;
                OnLinkChanged();
            }
        }

        /// <summary>The paint style in use: the link's own when it defines one, else the item's.</summary>
        public BarItemPaintStyle PaintStyle
        {
            get { return (UserDefine & BarLinkUserDefines.PaintStyle) != 0 ? UserPaintStyle : Item.PaintStyle; }
        }

        /// <summary>Whether the link is shown: its own Visible and its item's visibility.</summary>
        public bool CanVisible
        {
            get { return _Visible && Item.IsVisible; }
        }

        internal Image GetImage()
        {
            return (UserDefine & BarLinkUserDefines.Glyph) != 0 && UserGlyph != null ? UserGlyph : Item.GetImage();
        }

        void OnLinkChanged()
        {
            if (Links != null) Links.OnChanged();
        }
    }
}
