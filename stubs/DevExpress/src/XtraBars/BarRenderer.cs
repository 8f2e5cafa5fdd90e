// Stand-in for the DevExpress WinForms suite: turns bar item links into Windows Forms menu and toolbar items.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Fills a menu, toolbar or context menu with one ToolStripItem per visible link, a separator
    /// before each link that begins a group. Items follow later changes of their BarItem.
    /// </summary>
    internal static class BarRenderer
    {
        /// <summary>
        /// Bars and menus in this stub are Windows Forms ToolStrip items rebuilt from the links.
        /// DevExpress draws its bars and menus with controls of its own, so here ToolStrip rules
        /// for layout, overflow and keys apply instead.
        /// </summary>
        public static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, bool inMenu)
        {
            for (int i = target.Count - 1; i >= 0; i--)
            {
                ToolStripItem old = target[i];
                target.RemoveAt(i);
                old.Dispose();
            }
            if (links.Owner != null) links.Owner.CreatePersistentLinks();
            bool any = false;
            foreach (BarItemLink link in links)
            {
                if (!link.CanVisible) continue;
                if (link.BeginGroup && any) target.Add(new ToolStripSeparator());
                target.Add(CreateItem(link, inMenu));
                any = true;
            }
        }

        static ToolStripItem CreateItem(BarItemLink link, bool inMenu)
        {
            BarItem item = link.Item;
            ToolStripItem result;
            BarSubItem sub = item as BarSubItem;
            BarEditItem edit = item as BarEditItem;
            if (sub != null)
            {
                ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                Fill(dropDown.DropDownItems, sub.ItemLinks, true);
                EventHandler linksChanged = delegate { Fill(dropDown.DropDownItems, sub.ItemLinks, true); };
                sub.ItemLinks.CollectionChanged += linksChanged;
                dropDown.Disposed += delegate { sub.ItemLinks.CollectionChanged -= linksChanged; };
                dropDown.DropDownOpening += delegate { sub.RaisePopup(); };
                dropDown.DropDownClosed += delegate { sub.RaiseCloseUp(); };
                result = dropDown;
            }
            else if (edit != null)
            {
                result = CreateEditorItem(link, edit);
            }
            else if (item is BarStaticItem)
            {
                result = new ToolStripLabel();
            }
            else if (inMenu)
            {
                result = new ToolStripMenuItem();
            }
            else
            {
                result = new ToolStripButton();
            }
            Apply(result, link, inMenu);
            if (sub == null && edit == null && !(item is BarStaticItem))
                result.Click += delegate { item.PerformClick(link); };
            EventHandler changed = delegate { Apply(result, link, inMenu); };
            if (edit != null)
            {
                // An item given another editor after it was shown, or whose editor's settings (its
                // list) change, gets a new host for it: the shown editor holds a copy of the settings.
                DevExpress.XtraEditors.Repository.RepositoryItem shown = edit.Edit;
                changed = delegate(object sender, EventArgs e)
                {
                    ToolStrip owner = result.Owner;
                    if ((edit.Edit == shown && sender != shown) || owner == null) { Apply(result, link, inMenu); return; }
                    int index = owner.Items.IndexOf(result);
                    item.ItemChanged -= changed;
                    owner.Items.Remove(result);
                    result.Dispose();
                    owner.Items.Insert(index, CreateItem(link, inMenu));
                };
                if (shown != null) shown.PropertiesChanged += changed;
                result.Disposed += delegate { if (shown != null) shown.PropertiesChanged -= changed; };
            }
            item.ItemChanged += changed;
            result.Disposed += delegate { item.ItemChanged -= changed; };
            return result;
        }

        static ToolStripItem CreateEditorItem(BarItemLink link, BarEditItem item)
        {
            BaseEdit editor = item.Edit != null ? item.Edit.CreateEditor() : null;
            Control control = editor as Control;
            if (control == null) return new ToolStripLabel();
            control.Width = link.Width > 0 ? link.Width : item.Width;
            editor.EditValue = item.EditValue;
            bool syncing = false;
            editor.EditValueChanged += delegate
            {
                if (syncing) return;
                syncing = true;
                try { item.EditValue = editor.EditValue; }
                finally { syncing = false; }
            };
            EventHandler itemValueChanged = delegate
            {
                if (syncing) return;
                syncing = true;
                try { editor.EditValue = item.EditValue; }
                finally { syncing = false; }
            };
            item.EditValueChanged += itemValueChanged;
            // The editor's settings are a copy: the item's own subscribers hear its value and button clicks
            // (and find a checked list's items checked as the value names them).
            RepositoryItem source = item.Edit;
            RepositoryItemCheckedComboBoxEdit checkedSource = source as RepositoryItemCheckedComboBoxEdit;
            editor.EditValueChanged += delegate(object sender, EventArgs e)
            {
                if (checkedSource != null) checkedSource.SetItemsCheckedByValue(editor.EditValue);
                source.RaiseEditValueChanged(sender, e);
            };
            ButtonEdit buttons = editor as ButtonEdit;
            RepositoryItemButtonEdit buttonsSource = source as RepositoryItemButtonEdit;
            if (buttons != null && buttonsSource != null) buttons.ButtonClick += delegate(object sender, ButtonPressedEventArgs e) { buttonsSource.RaiseButtonClick(sender, e); };
            ToolStripControlHost host = new EditorHost(control);
            host.Disposed += delegate { item.EditValueChanged -= itemValueChanged; };
            if (item.AutoFillWidth) FillWidth(host, control.Width);
            else { host.AutoSize = false; host.Width = control.Width; }
            return host;
        }

        /// <summary>A host that keeps the width it is given: Mono's strip lays every item out at its
        /// preferred size, which for an editor is only as wide as its frame.</summary>
        sealed class EditorHost : ToolStripControlHost
        {
            public EditorHost(Control control) : base(control) { }

            public override Size GetPreferredSize(Size constrainingSize)
            {
                return AutoSize ? base.GetPreferredSize(constrainingSize) : Size;
            }
        }

        /// <summary>Keeps the host as wide as its strip has room for beside the other items (at least minWidth).</summary>
        static void FillWidth(ToolStripControlHost host, int minWidth)
        {
            host.AutoSize = false;
            ToolStrip owner = null;
            EventHandler resize = delegate
            {
                if (owner == null || owner.Orientation != Orientation.Horizontal) return;
                int others = 0;
                foreach (ToolStripItem other in owner.Items)
                    if (other != host && other.Available) others += other.Width + other.Margin.Horizontal;
                int width = Math.Max(minWidth, owner.DisplayRectangle.Width - others - host.Margin.Horizontal - 1);
                if (host.Width != width) host.Width = width;
            };
            host.OwnerChanged += delegate
            {
                if (owner != null) owner.Resize -= resize;
                owner = host.Owner;
                if (owner != null)
                {
                    owner.Resize += resize;
                    resize(owner, EventArgs.Empty);
                }
            };
            host.Disposed += delegate { if (owner != null) owner.Resize -= resize; };
        }

        static void Apply(ToolStripItem target, BarItemLink link, bool inMenu)
        {
            BarItem item = link.Item;
            Image image = link.GetImage();
            target.Enabled = item.Enabled;
            target.Visible = link.CanVisible;
            target.Alignment = item.Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            target.ToolTipText = !string.IsNullOrEmpty(item.Hint) ? item.Hint : (item.SuperTip != null ? item.SuperTip.ToString() : null);
            if (target is ToolStripControlHost)
            {
                // The hosted editor shows the item's value; its Text is that value, so the caption
                // goes to the tooltip.
                if (string.IsNullOrEmpty(target.ToolTipText)) target.ToolTipText = link.Caption;
                return;
            }
            target.Text = link.Caption;
            target.Image = image;
            if (!inMenu)
            {
                switch (link.PaintStyle)
                {
                    case BarItemPaintStyle.Caption:
                        target.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        break;
                    case BarItemPaintStyle.CaptionGlyph:
                        target.DisplayStyle = image != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
                        break;
                    default:
                        target.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                        break;
                }
            }
            bool isChecked = false;
            BarCheckItem check = item as BarCheckItem;
            BarButtonItem button = item as BarButtonItem;
            if (check != null) isChecked = check.Checked;
            else if (button != null) isChecked = button.Down;
            ToolStripMenuItem menuItem = target as ToolStripMenuItem;
            ToolStripButton toolButton = target as ToolStripButton;
            if (menuItem != null)
            {
                menuItem.Checked = isChecked;
                // Only menu items get the shortcut from this code, and only keys that ToolStrip
                // accepts. DevExpress's bar manager runs an item's shortcut wherever the item is
                // linked, toolbars included.
                if (item.ItemShortcut != null && item.ItemShortcut.IsExist && ToolStripManager.IsValidShortcut(item.ItemShortcut.Key))
                    menuItem.ShortcutKeys = item.ItemShortcut.Key;
            }
            if (toolButton != null) toolButton.Checked = isChecked;
        }
    }
}
