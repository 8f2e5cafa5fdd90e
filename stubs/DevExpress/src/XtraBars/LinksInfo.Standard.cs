// Stand-in for the DevExpress WinForms suite: LinksInfo.Remove, which 010_EasyWeb's image filter editor uses to take a designer link out of a submenu.
namespace DevExpress.XtraBars
{
    public partial class LinksInfo
    {
        /// <summary>The collection the entries were turned into links of.</summary>
        BarItemLinkCollection _Links;

        /// <summary>
        /// Takes the entry out; where it was already turned into a link, that link goes too.
        /// </summary>
        public void Remove(LinkPersistInfo info)
        {
            int index = _List.IndexOf(info);
            if (index < 0) return;
            _List.RemoveAt(index);
            if (index >= _Created) return;
            _Created--;
            if (_Links == null) return;
            // The link made from the entry is the one to its item (a designer lists an item once).
            for (int i = 0; i < _Links.Count; i++)
            {
                if (_Links[i].Item == info.Item)
                {
                    _Links.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
