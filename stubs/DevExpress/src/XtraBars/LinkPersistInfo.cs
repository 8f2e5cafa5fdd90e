// Stand-in for the DevExpress WinForms suite: LinkPersistInfo and LinksInfo, the links as the designer writes them.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraBars
{
    /// <summary>One link written by the designer: the item and the link's own settings.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Visible = true;
            PaintStyle = item != null ? item.PaintStyle : BarItemPaintStyle.Standard;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
            : this(item, false)
        {
            UserDefine = userDefine;
            PaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string keyTip, bool beginGroup, bool mostRecentlyUsed, bool visible, int width)
            : this(item, beginGroup)
        {
            UserDefine = userDefine;
            KeyTip = keyTip;
            MostRecentlyUsed = mostRecentlyUsed;
            Visible = visible;
            Width = width;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string keyTip, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(userDefine, item, keyTip, beginGroup, mostRecentlyUsed, visible, width)
        {
            Glyph = glyph;
            PaintStyle = paintStyle;
        }

        /// <summary>
        /// The dropDownKeyTip and editKeyTip arguments are dropped in this stub, whereas DevExpress
        /// keeps them as the link's DropDownKeyTip and EditKeyTip.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string keyTip, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle, string dropDownKeyTip, string editKeyTip)
            : this(userDefine, item, keyTip, beginGroup, mostRecentlyUsed, visible, width, glyph, paintStyle)
        {
        }

        public BarItem Item { get; private set; }

        public BarLinkUserDefines UserDefine { get; private set; }

        public bool BeginGroup { get; private set; }

        public bool Visible { get; private set; }

        public bool MostRecentlyUsed { get; private set; }

        public int Width { get; private set; }

        public Image Glyph { get; private set; }

        public BarItemPaintStyle PaintStyle { get; private set; }

        public string KeyTip { get; private set; }

        internal BarItemLink CreateLink(BarItemLinkCollection links)
        {
            BarItemLink link = links.Add(Item);
            link.UserDefine = UserDefine;
            link.BeginGroup = BeginGroup;
            link.Visible = Visible;
            link.UserPaintStyle = PaintStyle;
            link.UserGlyph = Glyph;
            link.KeyTip = KeyTip;
            if ((UserDefine & BarLinkUserDefines.Width) != 0) link.Width = Width;
            return link;
        }
    }

    /// <summary>The designer's list of links; turned into item links once, when first needed.</summary>
    public partial class LinksInfo : IEnumerable<LinkPersistInfo>, IEnumerable
    {
        readonly List<LinkPersistInfo> _List = new List<LinkPersistInfo>();
        int _Created;

        public int Count
        {
            get { return _List.Count; }
        }

        public LinkPersistInfo this[int index]
        {
            get { return _List[index]; }
        }

        public void Add(LinkPersistInfo info)
        {
            _List.Add(info);
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            _List.AddRange(infos);
        }

        public void Clear()
        {
            _List.Clear();
            _Created = 0;
        }

        /// <summary>Adds a link for each entry not yet turned into one.</summary>
        internal void CreateLinks(BarItemLinkCollection links)
        {
            _Links = links;
            for (; _Created < _List.Count; _Created++)
                if (_List[_Created].Item != null) _List[_Created].CreateLink(links);
        }

        public IEnumerator<LinkPersistInfo> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
