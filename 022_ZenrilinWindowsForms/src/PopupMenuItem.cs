/*
 * Represents one node of a popup menu tree with text, an optional cloned glyph, an item type,
 * state flags and a list of subitems, and serves the MenuTree node and folder interfaces by
 * mapping Name to Text and exposing the subitems for enumeration and adding. Assigning Text cuts
 * any "{...}" suffix and, for a "{#n}" suffix, sets Priority. DoItemAction toggles Checked and
 * raises OnCheckSwitch for a CheckBox item, and raises OnExecute for every other type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using Zenrilin.MenuTree;

namespace Zenrilin.Windows.Forms
{
    [DebuggerDisplay("Text = '{Text}', Identifier = '{Identifier}', PosIndex = {PosIndex}")]
    public class PopupMenuItem : IPopupMenuItem, IMenuTreeItem, IMenuTreeNode<PopupMenuItem>, IMenuTreeNodeFolder<PopupMenuItem>, IEnumerable<PopupMenuItem>, IEnumerable
    {
        private Image _Glyph;          // Picture
        private bool _Checked;                    // Check item
        private PopupMenuItemType _ItemType;      // Element Type
        private int _Priority;
        /// <summary>
        /// Created once and never replaced; SubItems, both interface views, enumeration and
        /// AddSubNode all work on this same list.
        /// </summary>
        private readonly PopupMenuItems _SubItems = new PopupMenuItems();       // Subelements
        private bool _Enabled = true;                 // Item is available
        private bool _Visible = true;                 // Item is visible
        private string _Text = string.Empty;

        /// <summary>
        /// Конструктор для елемента меню
        /// </summary>
        public PopupMenuItem(string aText)
        {
            Data = null;
            Tag = null;
            DividerAfter = false;
            DividerBefore = false;
            // Goes through the Text setter, so a "{#n}" suffix in the constructor argument sets
            // Priority as well.
            Text = aText;
        }

        /// <summary>
        /// Конструктор для елемента меню
        /// </summary>
        public PopupMenuItem(string aText, Image aGlyph)
            : this(aText)
        {
            Glyph = aGlyph;
        }

        /// <summary>
        /// Ітем має підпункти
        /// </summary>
        public bool HasSubItems => !IsDivider && _SubItems != null && _SubItems.Count > 0;

        /// <summary>
        /// Это разделительная линия
        /// </summary>
        public bool IsDivider =>
            // In WinForms the ToolStripSeparator has no text assigned
            string.IsNullOrEmpty(Text)
                ||
                // In Wpf menu AddSeparator() adds item with header "-"
                Text == "-";

        /// <summary>
        /// Подменю
        /// </summary>
        public PopupMenuItems SubItems => _SubItems;

        IPopupMenuItems IPopupMenuItem.SubItems => _SubItems;

        public PopupMenuItemType ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        public string Text
        {
            get { return _Text; }
            set
            {
                // The value must not be null, because Trim throws on null.
                var text = value.Trim();

                // Everything from the first "{" is removed from the shown text; for example "Open
                // {#5}" is stored as Text "Open" with Priority 5, and "Save {x}" becomes "Save"
                // with Priority left unchanged.
                var n = value.IndexOf("{", StringComparison.Ordinal);
                if (n != -1)
                {
                    text = value.Substring(0, n).Trim();
                    n = value.IndexOf("{#", StringComparison.Ordinal);

                    if (n != -1)
                    {
                        var s = value.Substring(n + 2);
                        int m = s.IndexOf("}", StringComparison.Ordinal);

                        if (m != -1)
                        {
                            s = s.Substring(0, m).Trim();

                            // A non-numeric value such as "{#x}" leaves Priority as it was, while
                            // the text is still cut at the brace.
                            try
                            {
                                _Priority = int.Parse(s);
                            }
                            catch { }
                        }
                    }
                }
                _Text = text;
            }
        }

        public object Tag { get; set; }

        public object Data { get; set; }

        public object ItemControl { get; set; }

        public bool Checked
        {
            get { return _Checked; }
            set
            {
                _Checked = value;
            }
        }

        public bool DividerBefore { get; set; }

        public bool DividerAfter { get; set; }

        /// <summary>
        /// PosIndex is Priority negated: setting PosIndex to 3 stores Priority -3, so a higher
        /// priority reads as a lower position index.
        /// </summary>
        public int PosIndex
        {
            get { return -Priority; }
            set { Priority = -value; }
        }

        public string Identifier { get; set; }

        /// <summary>
        /// Setting the tree node name goes through the Text setter, so its brace suffix parsing
        /// applies here too.
        /// </summary>
        string IMenuTreeNode<PopupMenuItem>.Name
        {
            get { return Text; }
            set { Text = value; }
        }

        int IMenuTreeNode<PopupMenuItem>.Priority { get { return Priority; } set { Priority = value; } }

        public int Priority
        {
            get { return _Priority; }
            set
            {
                _Priority = value;
            }
        }

        public bool Collapsed { get; set; }

        /// <summary>
        /// The glyph is cloned through the Glyph setter, and the OnExecute assignment replaces any
        /// handlers already attached instead of adding to them.
        /// </summary>
        internal void SetItemCreateNew(PopupMenuItemCreateNew itemCreateNew)
        {
            Tag = itemCreateNew.Tag;
            Glyph = itemCreateNew.Glyph;
            OnExecute = itemCreateNew.OnExecute;
        }

        public Image Glyph
        {
            get { return _Glyph; }
            set
            {
                // A clone is stored, so the caller keeps ownership of the image it passed;
                // assigning null disposes the held clone.
                if (value != null) {
                    _Glyph = (Image) value.Clone();
                } else {
                    DisposeGlyph();
                }
            }
        }

        private void DisposeGlyph()
        {
            if (_Glyph != null) {
                _Glyph.Dispose();
                _Glyph = null;
            }
        }

        /// <summary>
        /// Выбрали в меню этот элемент - выполняем действия
        /// </summary>
        public void DoItemAction()
        {
            // A CheckBox item flips its state before OnCheckSwitch runs, so handlers already see
            // the new value; OnExecute is not raised for it.
            if (_ItemType == PopupMenuItemType.CheckBox) {
                _Checked = !_Checked;
                DoCheckSwitch();
            } else {
                DoExecute();
            }
        }

        public event OnPopupItemActionHandler OnExecute;

        /// <summary>
        /// Используется в библиотеке - вызов события OnExecute
        /// </summary>
        protected void DoExecute() => OnExecute?.Invoke(this);

        public event OnPopupItemActionHandler OnCheckSwitch;

        /// <summary>
        /// Используется в библиотеке - вызов события OnCheckSwitch
        /// </summary>
        protected void DoCheckSwitch() => OnCheckSwitch?.Invoke(this);

        /// <summary>
        /// The argument is cut at its first "{" and then compared ordinally and case-sensitively
        /// with the stored text, so "Open {#5}" matches an item whose Text is "Open".
        /// </summary>
        internal bool IsSameItemText(string aText)
        {
            var s = aText;
            var n = aText.IndexOf("{");
            if (n != -1) {
                s = aText.Substring(0, n).Trim();
            }
            return string.Compare(_Text, s, StringComparison.Ordinal) == 0;
        }

        /// <summary>
        /// Generic enumeration yields only the entries that are PopupMenuItem instances, while the
        /// non-generic enumerator below returns everything in the list.
        /// </summary>
        IEnumerator<PopupMenuItem> IEnumerable<PopupMenuItem>.GetEnumerator() => _SubItems.OfType<PopupMenuItem>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _SubItems.GetEnumerator();

        void IMenuTreeNodeFolder<PopupMenuItem>.AddSubNode(PopupMenuItem subNode)
        {
            _SubItems.AddItem(subNode);
        }

        int IMenuTreeNodeFolder<PopupMenuItem>.SubNodesCount => _SubItems.Count;
    }
}
