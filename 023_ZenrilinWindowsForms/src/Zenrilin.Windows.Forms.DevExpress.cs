/*
 * Builds DevExpress menus from IPopupMenuItems trees, either as BarItemLinks (BarManager bars and
 * PopupMenu) or as DXMenuItem collections. The public overloads all funnel into an internal
 * ConstructPopupMenu that takes an optional anchor item and an insert-at-beginning flag. It walks
 * the visible source items, turns divider entries into a pending BeginGroup flag for the next
 * created entry, builds each entry through a ConstructItem method, and recurses into sub items.
 * Every created entry carries its source IPopupMenuItem in Tag, which ClearAllGeneratedItems later
 * uses to find and remove generated entries. A small click helper per entry forwards clicks to
 * DoItemAction.
 */
namespace Zenrilin.Windows.Forms
{

    #region Using Directives
    using System;
    using System.Collections.Generic;
    using global::DevExpress.XtraBars;
    using Zenrilin;
    using global::DevExpress.Utils.Menu;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// DevExpress extensions
    /// </summary>
    public static class DevExpressExtensions
    {
        #region Static Methods

        /// <summary>
        /// Shows popup menu for any IPopupMenuItems with specified BarManager
        /// and closeUpEventHandler.
        /// </summary>
        public static void ShowPopupMenu(this BarManager aBarManager, IPopupMenuItems aMenuItems, EventHandler closeUpEventHandler = null)
        {
            // Arguments are reordered to match the static ShowPopupMenu, which builds a new
            // PopupMenu and shows it at the mouse cursor.
            PopupMenuDevExpress.ShowPopupMenu(aMenuItems, aBarManager, closeUpEventHandler);
        }

        /// <summary>
        /// Shows popup menu for any IPopupMenuItems with specified BarManager
        /// and closeUpEventHandler.
        /// </summary>
        public static void ShowPopupMenuDevExpress(this IPopupMenuItems aMenuItems, BarManager aBarManager, 
            EventHandler closeUpEventHandler = null)
        {
            PopupMenuDevExpress.ShowPopupMenu(aMenuItems, aBarManager, closeUpEventHandler);
        }

        #endregion
    }

    /// <summary>
    /// Popup menu
    /// </summary>
    public class PopupMenuDevExpress : PopupMenuProvider
    {
        #region Instance Methods

        /// <summary>
        /// Constructs menu items into DevExpress BarManager
        /// </summary>
        public void ConstructPopupMenu(BarItemLinkCollection aMenuLinks)
        {
            // Passes this instance as the item source and appends the generated links at the end
            // of aMenuLinks.
            ConstructPopupMenu(this, aMenuLinks);
        }


        /// <summary>
        /// Same result as ConstructPopupMenu(aMenuLinks): items are appended at the end.
        /// </summary>
        public void ConstructMenuIntoDevExpress(BarItemLinkCollection aMenuLinks)
        {
            ConstructPopupMenu(this, aMenuLinks);
        }

        /// <summary>
        /// Shows popup menu for this IPopupMenuItems with specified BarManager.
        /// </summary>
        public void ShowPopup(BarManager aBarManager)
        {
            // No close-up handler is attached; the menu appears at the current cursor position.
            ShowPopupMenu(this, aBarManager);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Clears popup menu of all DevExpress items that were constructed from IPopupMenuItem items.
        /// </summary>
        public static void ClearAllGeneratedItems(BarItemLinkCollection aLinks)
        {
            // Matches are collected first and removed afterwards, so aLinks is not modified while
            // the foreach is still enumerating it.
            List<BarItemLink> toRemove = new List<BarItemLink>();
            foreach (BarItemLink itemLink in aLinks)
            {
                // Only links whose item Tag holds an IPopupMenuItem count as generated, because
                // the ConstructItem methods store the source item there. Links with any other Tag
                // stay untouched.
                if (itemLink.Item.Tag is IPopupMenuItem)
                {
                    toRemove.Add(itemLink);
                }
            }
            foreach (BarItemLink itemLink in toRemove)
            {
                aLinks.Remove(itemLink);
            }
        }


        /// <summary>
        /// Constructs PopupMenu as BarManager's links from provided PopupMenu items with DevExpress BarItemLinkCollection
        /// for specific BarItem as insertion point.
        /// </summary>
        public static void ConstructPopupMenu(IPopupMenuItems aPopupMenuItems, BarItemLinkCollection aMenuLinks, 
            BarItem aBeforeBarItem)
        {
            // An anchor is given, so the new links go before it rather than at the beginning.
            ConstructPopupMenu(aPopupMenuItems, aMenuLinks, aBeforeBarItem, false);
        }

        /// <summary>
        /// Constructs PopupMenu as BarManager's links from provided PopupMenu items with provided
        /// insert position in BarItemLinkCollection.
        /// </summary>
        public static void ConstructPopupMenu(IPopupMenuItems aPopupMenuItems, BarItemLinkCollection aMenuLinks, bool aInsertAtBegining)
        {
            // No anchor; the flag alone chooses between the start and the end of aMenuLinks.
            ConstructPopupMenu(aPopupMenuItems, aMenuLinks, null, aInsertAtBegining);
        }

        /// <summary>
        /// Constructs menu items into DevExpress BarManager
        /// </summary>
        public static void ConstructPopupMenu(IPopupMenuItems aPopupMenuItems, BarItemLinkCollection aMenuLinks)
        {
            // No anchor and no beginning flag, so every generated link is appended.
            ConstructPopupMenu(aPopupMenuItems, aMenuLinks, null, false);
        }

        /// <summary>
        /// Constructs PopupMenu as BarManager's links from provided PopupMenu items.
        /// </summary>
        internal static void ConstructPopupMenu(IPopupMenuItems aPopupMenuItems, BarItemLinkCollection aMenuLinks, 
            BarItem aBeforeBarItem, bool aInsertAtBeginning)
        {
            // If the anchor item has several links in the collection, the first one found is used.
            BarItemLink beforeBarItemLink = null;
            if (aBeforeBarItem != null)
            {
                foreach (BarItemLink itemLink in aMenuLinks)
                {
                    if (itemLink.Item == aBeforeBarItem)
                    {
                        beforeBarItemLink = itemLink;
                        break;
                    }
                }
                if (beforeBarItemLink == null)
                {
                    // The throw happens before anything is inserted, so a missing anchor leaves
                    // aMenuLinks unchanged.
                    throw new Exception("Can't find requested BarItem in BarItemLinkCollection of menu links !");
                }
            }
            // beginGroup carries a pending separator to the next created link. toBeginning is the
            // next insertion index when inserting at the start.
            bool beginGroup = false;
            int toBeginning = 0;

            // Invisible items are skipped together with their DividerBefore and DividerAfter
            // flags. Repeated dividers collapse into one: for [A, divider, divider, B], only A and
            // B are created and B starts a group.
            foreach (IPopupMenuItem popMenuItem in aPopupMenuItems)
            {
                if (!popMenuItem.Visible)
                {
                    continue;
                }
                if (popMenuItem.IsDivider)
                {
                    beginGroup = true;
                    continue;
                }
                BarItem menuItem = ConstructItemDevExpress(popMenuItem);
                BarItemLink menuLink;
                // The beginning flag takes precedence over an anchor. Inserting at indices 0, 1, 2
                // keeps the source order.
                if (aInsertAtBeginning)
                {
                    menuLink = aMenuLinks.Insert(toBeginning++, menuItem);
                }
                else if (beforeBarItemLink != null)
                {
                    // Each new link is inserted directly before the anchor link. Later items
                    // therefore land after earlier ones, and the anchor stays last.
                    menuLink = aMenuLinks.Insert(beforeBarItemLink, menuItem);
                }
                else
                {
                    menuLink = aMenuLinks.Add(menuItem);
                }
                // The group separator is set on the link, not on the BarItem, so it applies only
                // to this placement.
                if (beginGroup || popMenuItem.DividerBefore)
                {
                    menuLink.BeginGroup = true;
                    beginGroup = false;
                }
                if (popMenuItem.HasSubItems)
                {
                    if (menuItem is BarSubItem)
                    {
                        // A null anchor resolves to the append overload, so sub items are always
                        // appended to the sub menu's own links.
                        ConstructPopupMenu(popMenuItem.SubItems, ((BarSubItem)menuItem).ItemLinks, null);
                    }
                }
                // The separator is deferred: it goes onto the next visible created item, or is
                // handled after the loop if none follows.
                if (popMenuItem.DividerAfter)
                {
                    beginGroup = true;
                }
            }
            // create group if last item is divider.
            if (beginGroup && aBeforeBarItem != null)
            {
                // A trailing divider moves its separator onto the anchor link. Example: with [A,
                // divider] inserted before X, X starts a group, separating it from A.
                beforeBarItemLink.BeginGroup = true;
            }
            // When inserting at the start, the first pre-existing link now sits at toBeginning and
            // receives the trailing separator. The Count check skips this when no other links
            // exist. When appending, a trailing divider is dropped.
            if (beginGroup && aInsertAtBeginning && aMenuLinks.Count > toBeginning)
            {
                aMenuLinks[toBeginning].BeginGroup = true;
            }
        }

        /// <summary>
        /// Constructs menu items into DevExpress BarManager
        /// </summary>
        public static void ConstructMenuIntoDevExpress(IPopupMenuItems aItems, BarItemLinkCollection aMenuLinks)
        {
            ConstructPopupMenu(aItems, aMenuLinks);
        }

        /// <summary>
        /// Shows menu for specified items using BarManager.
        /// </summary>
        public static void ShowPopupMenu(IPopupMenuItems aItems, BarManager aBarManager = null, EventHandler closeUpEventHandler = null)
        {
            // Without a BarManager, the parameterless PopupMenu constructor is used.
            PopupMenu popMenu = aBarManager == null ? new PopupMenu() : new PopupMenu(aBarManager);
            // A new menu is built on every call, so handlers and items never pile up on a shared
            // menu.
            ConstructMenuIntoDevExpress(aItems, popMenu.ItemLinks);
            if (closeUpEventHandler != null)
            {
                popMenu.CloseUp += closeUpEventHandler;
            }
            // Cursor.Position is in screen coordinates, so the menu opens where the mouse is.
            popMenu.ShowPopup(Cursor.Position);
        }

        /// <summary>
        /// Constructs dev express bar sub item from popup menu item.
        /// </summary>
        internal static BarItem ConstructItemDevExpress(IPopupMenuItem aItem)
        {
            BarItem result = null;
            // HasSubItems wins over ItemType: a parent item always becomes a BarSubItem, and its
            // Checked value is not applied.
            if (aItem.HasSubItems)
            {
                result = new BarSubItem();
            }
            else
            {
                switch (aItem.ItemType)
                {
                    // Any ItemType other than Action or CheckBox throws. Inside
                    // ConstructPopupMenu, items created before the throw remain inserted.
                    default:
                        throw new Exception("Unsupported type of MenuItem!");
                    case PopupMenuItemType.Action:
                        result = new BarButtonItem();
                        break;

                    case PopupMenuItemType.CheckBox:
                        result = new BarCheckItem();
                        ((BarCheckItem)result).Checked = aItem.Checked;
                        break;
                }
            }
            result.Caption = aItem.Text;
            // Tag is the marker that ClearAllGeneratedItems relies on to recognise generated
            // items.
            result.Tag = aItem;
            // The helper instance is not stored here. Its ItemClick subscription keeps it
            // reachable as long as the BarItem.
            new ClickItemBarItem(aItem, result);
            if (aItem.Glyph != null)
            {
                result.Glyph = aItem.Glyph;
            }
            // The source item gets a back reference to its BarItem. The DXMenu path does not
            // assign ItemControl.
            aItem.ItemControl = result;
            return result;
        }

        #region Construct with DxMenu

        /// <summary>
        /// Clears popup menu of all DevExpress items that were constructed from IPopupMenuItem items/
        /// </summary>
        public static void ClearAllGeneratedItems(DXMenuItemCollection aMenuItems)
        {
            // Removal is deferred until after enumeration, the same pattern as in the BarItemLink
            // overload.
            List<DXMenuItem> toRemove = new List<DXMenuItem>();
            foreach (DXMenuItem menuItem in aMenuItems)
            {
                if (menuItem.Tag is IPopupMenuItem)
                {
                    toRemove.Add(menuItem);
                }
            }
            foreach (DXMenuItem menuItem in toRemove)
            {
                aMenuItems.Remove(menuItem);
            }
        }


        /// <summary>
        /// Constructs PopupMenu as List&lt;DXMenuItem&gt; links from provided PopupMenu items with List&lt;DXMenuItem&gt;
        /// for specific DXMenuItem as insertion point.
        /// </summary>
        public static void ConstructPopupMenu(IPopupMenuItems aPopupMenuItems, 
            DXMenuItemCollection aMenuItems, DXMenuItem aBeforeMenuItem)
        {
            ConstructPopupMenu(aPopupMenuItems, aMenuItems, aBeforeMenuItem, false);
        }

        /// <summary>
        /// Constructs PopupMenu as List&lt;DXMenuItem&gt; links from provided PopupMenu items with provided insert position in DXMenuItemCollection.
        /// </summary>
        public static void ConstructPopupMenu(IPopupMenuItems aPopupMenuItems, 
            DXMenuItemCollection aMenuItems, bool aInsertAtBegining)
        {
            ConstructPopupMenu(aPopupMenuItems, aMenuItems, null, aInsertAtBegining);
        }

        /// <summary>
        /// Constructs menu items into DxMenuItemCollection
        /// </summary>
        public static void ConstructPopupMenu(IPopupMenuItems aPopupMenuItems, DXMenuItemCollection aMenuItems)
        {
            ConstructPopupMenu(aPopupMenuItems, aMenuItems, null, false);
        }

        /// <summary>
        /// Constructs PopupMenu as DXMenuItemCollection links from provided PopupMenu items.
        /// </summary>
        internal static void ConstructPopupMenu(IPopupMenuItems aPopupMenuItems, DXMenuItemCollection aMenuItems, 
            DXMenuItem aBeforeMenuItem, bool aInsertAtBeginning)
        {
            // DXMenuItemCollection is addressed by position, so the anchor is tracked as an index
            // rather than as an object.
            int? beforeMenuItemIndex = null;

            // Find item to insert before.
            if (aBeforeMenuItem != null)
            {
                int index = 0;
                foreach (DXMenuItem menuItem in aMenuItems)
                {
                    if (menuItem == aBeforeMenuItem)
                    {
                        beforeMenuItemIndex = index;
                        break;
                    }
                    // The index counts positions up to the anchor, so it equals the anchor's
                    // position once the anchor is found.
                    ++index;
                }
                if (!beforeMenuItemIndex.HasValue)
                {
                    throw new Exception("Can't find requested DXMenuItem in DXMenuItemCollection !");
                }
            }
            DXMenuItem newMenuItem = null;
            bool beginGroup = false;
            // insertAtBeginIndex is the next free slot at the start of aMenuItems.
            int insertAtBeginIndex = 0;

            foreach (IPopupMenuItem popMenuItem in aPopupMenuItems)
            {
                // if not visible skip before divider settings and continue
                if (!popMenuItem.Visible)
                {
                    continue;
                }
                if (popMenuItem.IsDivider)
                {
                    beginGroup = true;
                    continue;
                }
                newMenuItem = ConstructItemDevExpressDxMenu(popMenuItem);
                if (aInsertAtBeginning)
                {
                    aMenuItems.Insert(insertAtBeginIndex++, newMenuItem);
                }
                else if(beforeMenuItemIndex.HasValue)
                {
                    // The post-increment inserts at the anchor's current index and then moves the
                    // index past the new item. Example: anchor at 2, the first item goes to 2 and
                    // the anchor moves to 3, the second goes to 3 and the anchor moves to 4.
                    aMenuItems.Insert((beforeMenuItemIndex++).Value, newMenuItem);
                }
                else
                {
                    aMenuItems.Add(newMenuItem);
                }
                if (beginGroup || popMenuItem.DividerBefore)
                {
                    newMenuItem.BeginGroup = true;
                    beginGroup = false;
                }
                if (popMenuItem.HasSubItems)
                {
                    if (newMenuItem is DXSubMenuItem)
                    {
                        // The two-argument overload appends, so sub menu items keep their source
                        // order.
                        ConstructPopupMenu(popMenuItem.SubItems, ((DXSubMenuItem)newMenuItem).Items);
                    }
                }
                if (popMenuItem.DividerAfter)
                {
                    beginGroup = true;
                }
            }
            // create group if last item is divider.
            if (beginGroup && beforeMenuItemIndex.HasValue)
            {
                // beforeMenuItemIndex has shifted along with the insertions, so it still points at
                // the anchor, which now starts a group.
                aMenuItems[beforeMenuItemIndex.Value].BeginGroup = true;
            }
            if (beginGroup && aInsertAtBeginning && aMenuItems.Count > insertAtBeginIndex)
            {
                // After insertion at the start, insertAtBeginIndex points at the first
                // pre-existing item. The Count check guards against there being none.
                aMenuItems[insertAtBeginIndex].BeginGroup = true;
            }
        }

        /// <summary>
        /// Constructs menu items into DevExpress BarManager
        /// </summary>
        public static void ConstructMenuIntoDevExpress(IPopupMenuItems aItems, DXMenuItemCollection aMenuLinks)
        {
            ConstructPopupMenu(aItems, aMenuLinks);
        }

        /// <summary>
        /// Constructs dev express bar sub item from popup menu item.
        /// </summary>
        internal static DXMenuItem ConstructItemDevExpressDxMenu(IPopupMenuItem aItem)
        {
            DXMenuItem result = null;
            // As in ConstructItemDevExpress, any item with sub items becomes a submenu, whatever
            // its ItemType.
            if (aItem.HasSubItems)
            {
                result = new DXSubMenuItem();
            }
            else
            {
                switch (aItem.ItemType)
                {
                    default:
                        // Unsupported ItemType values throw before the item is added anywhere.
                        throw new Exception("Unsupported type of MenuItem!");
                    case PopupMenuItemType.Action:
                        result = new DXMenuItem();
                        break;

                    case PopupMenuItemType.CheckBox:
                        result = new DXMenuCheckItem();
                        ((DXMenuCheckItem)result).Checked = aItem.Checked;
                        break;
                }
            }
            result.Caption = aItem.Text;
            result.Tag = aItem;
            // The helper stays reachable through its Click subscription on the menu item.
            new ClickItemDxMenu(aItem, result);
            if (aItem.Glyph != null)
            {
                // DXMenuItem takes the picture through Image, where BarItem uses Glyph.
                result.Image = aItem.Glyph;
            }
            return result;
        }

        #endregion

        #endregion

        #region Inner Classes

        /// <summary>
        /// Helper class for handling "on click" events for menu items constructed from
        /// IPopupMenuItem items.
        /// </summary>
        internal class ClickItemBarItem
        {
            #region Constants and Fields

            /// <summary>
            /// The source item whose action runs when the bar item is clicked.
            /// </summary>
            private readonly IPopupMenuItem _Item;

            #endregion

            #region Constructors and Destructors

            /// <summary>
            /// .ctor
            /// </summary>
            internal ClickItemBarItem(IPopupMenuItem aItem, BarItem aBarItem)
            {
                _Item = aItem;
                // Each construction adds one handler, so a BarItem passed here twice would run the
                // action twice per click.
                aBarItem.ItemClick += BarItemItemClick;
            }

            #endregion

            #region Methods

            private void BarItemItemClick(object sender, ItemClickEventArgs e)
            {
                // Sender and event data are ignored; the source item alone decides what happens.
                _Item.DoItemAction();
            }

            #endregion
        }

        /// <summary>
        /// Helper class for handling "on click" events for menu items constructed from
        /// IPopupMenuItem items.
        /// </summary>
        internal class ClickItemDxMenu
        {
            #region Instance Fields

            /// <summary>
            /// The source item whose action runs on click.
            /// </summary>
            private IPopupMenuItem _Item;

            /// <summary>
            /// Holds the menu item that this helper subscribes to.
            /// </summary>
            private DXMenuItem _DxMenuItem;

            #endregion

            #region Constructors and Destructors

            /// <summary>
            /// .ctor
            /// </summary>
            internal ClickItemDxMenu(IPopupMenuItem aItem, DXMenuItem aDxMenuItem)
            {
                _Item = aItem;
                _DxMenuItem = aDxMenuItem;
                _DxMenuItem.Click += _DxMenuItem_Click;
            }

            #endregion

            #region Methods

            private void _DxMenuItem_Click(object sender, EventArgs e)
            {
                // Every Click on the menu item calls DoItemAction on its source item.
                _Item.DoItemAction();
            }

            #endregion
        }

        #endregion
    }
}
