namespace Zenrilin.Windows.Forms

{
    #region Using Directives

    using global::DevExpress.XtraBars;
    using Zenrilin;
    using global::DevExpress.Utils.Menu;

    #endregion

    #region Extensions For Popup Menu Building

    /// <summary>
    /// Extension wrappers over PopupMenuDevExpress. The item list is not used by the
    /// ClearAllGeneratedItems wrappers.
    /// </summary>
    public static class PopupMenuExtensions
    {
        #region Extensions for Bar Manager

        /// <summary>
        /// Clears popup menu of all DevExpress items that were constructed from IPopupMenuItem items.
        /// </summary>
        public static void ClearAllGeneratedItems(this IPopupMenuItems aPopupMenuItems, BarItemLinkCollection aMenuLinks)
        {
            // visibility support
            PopupMenuDevExpress.ClearAllGeneratedItems(aMenuLinks);
        }

        /// <summary>
        /// Constructs PopupMenu as List of BarManager's links from provided PopupMenu items.
        /// </summary>
        public static void ConstructPopupMenu(this IPopupMenuItems aPopupMenuItems, BarItemLinkCollection aMenuLinks)
        {
            // visibility support
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aMenuLinks);
        }

        /// <summary>
        /// Constructs PopupMenu as List of BarManager's links from provided PopupMenu items with List&lt;BarItemLink&gt;
        /// for specific BarItem as insertion point.
        /// </summary>
        public static void ConstructPopupMenu(this IPopupMenuItems aPopupMenuItems, 
            BarItemLinkCollection aMenuLinks, BarItem aBeforeBarItem)
        {
            // visibility support
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aMenuLinks, aBeforeBarItem);
        }
        /// <summary>
        /// Constructs PopupMenu as List of BarManager's links from provided PopupMenu items with provided
        /// insert position in List&lt;BarItemLink&gt;.
        /// </summary>
        public static void ConstructPopupMenu(this IPopupMenuItems aPopupMenuItems, BarItemLinkCollection aMenuLinks, bool aInsertAtBegining)
        {
            // visibility support
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aMenuLinks, aInsertAtBegining);
        }

        /// <summary>
        /// Constructs PopupMenu as List of BarManager's links from provided PopupMenu items.
        /// </summary>
        public static void ReconstructPopupMenu(this IPopupMenuItems aPopupMenuItems, BarItemLinkCollection aMenuLinks)
        {
            // visibility support
            PopupMenuDevExpress.ClearAllGeneratedItems(aMenuLinks);
            // Clearing first stops a rebuild from leaving duplicates. Only Tag-marked links are
            // removed, so any hand-added links stay in place.
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aMenuLinks);
        }

        /// <summary>
        /// Constructs PopupMenu as List of BarManager's links from provided PopupMenu items with List&lt;BarItemLink&gt;
        /// for specific BarItem as insertion point.
        /// </summary>
        public static void ReconstructPopupMenu(this IPopupMenuItems aPopupMenuItems, 
            BarItemLinkCollection aMenuLinks, BarItem aBeforeBarItem)
        {
            // visibility support
            PopupMenuDevExpress.ClearAllGeneratedItems(aMenuLinks);
            // The anchor must be a link that was not generated, because a generated anchor is
            // removed by the clear and the construct call then throws.
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aMenuLinks, aBeforeBarItem);
        }
        /// <summary>
        /// Constructs PopupMenu as List of BarManager's links from provided PopupMenu items with provided
        /// insert position in List&lt;BarItemLink&gt;.
        /// </summary>
        /// <param name="aInsertAtBegining">Set to true => insert bar item at beginning. Set to false to insert at end.</param>
        public static void ReconstructPopupMenu(this IPopupMenuItems aPopupMenuItems, 
            BarItemLinkCollection aMenuLinks, bool aInsertAtBegining)
        {
            // visibility support
            PopupMenuDevExpress.ClearAllGeneratedItems(aMenuLinks);
            // With aInsertAtBegining false this appends at the end of whatever links remain after
            // the clear.
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aMenuLinks, aInsertAtBegining);
        }

        #endregion

        #region Extensions for DxMenu

        /// <summary>
        /// Clears popup menu of all DevExpress items that were constructed from DxMenu items.
        /// </summary>
        public static void ClearAllGeneratedItems(this IPopupMenuItems aPopupMenuItems, DXMenuItemCollection aDxMenuItems)
        {
            // visibility support
            PopupMenuDevExpress.ClearAllGeneratedItems(aDxMenuItems);
        }

        /// <summary>
        /// Constructs PopupMenu as List&lt;DXMenuItem&gt; links from provided PopupMenu items.
        /// </summary>
        public static void ConstructPopupMenu(this IPopupMenuItems aPopupMenuItems, DXMenuItemCollection aDxMenuItems)
        {
            // visibility support
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aDxMenuItems);
        }

        /// <summary>
        /// Constructs PopupMenu as List&lt;DXMenuItem&gt; links from provided PopupMenu items with provided
        /// insert position in DXMenuItemCollection.
        /// </summary>
        public static void ConstructPopupMenu(this IPopupMenuItems aPopupMenuItems, DXMenuItemCollection aDxMenuItems, bool aInsertAtBegining)
        {
            // visibility support
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aDxMenuItems, aInsertAtBegining);
        }


        /// <summary>
        /// Constructs PopupMenu as List&lt;DXMenuItem&gt; links from provided PopupMenu items with List&lt;DXMenuItem&gt;
        /// for specific DXMenuItem as insertion point.
        /// </summary>
        public static void ConstructPopupMenu(this IPopupMenuItems aPopupMenuItems, 
            DXMenuItemCollection aDxMenuItems, DXMenuItem aBeforeMenuItem)
        {
            // visibility support
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aDxMenuItems, aBeforeMenuItem);
        }

        /// <summary>
        /// Constructs PopupMenu as List of BarManager's links from provided PopupMenu items.
        /// </summary>
        public static void ReconstructPopupMenu(this IPopupMenuItems aPopupMenuItems, DXMenuItemCollection aDxMenuItems)
        {
            // visibility support
            PopupMenuDevExpress.ClearAllGeneratedItems(aDxMenuItems);
            // Clear then construct so that repeated rebuilds replace the generated items rather
            // than adding to them.
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aDxMenuItems);
        }

        /// <summary>
        /// Constructs PopupMenu as List&lt;DXMenuItem&gt; links from provided PopupMenu items with provided
        /// insert position in DXMenuItemCollection.
        /// </summary>
        public static void ReconstructPopupMenu(this IPopupMenuItems aPopupMenuItems, DXMenuItemCollection aDxMenuItems, bool aInsertAtBegining)
        {
            // visibility support
            PopupMenuDevExpress.ClearAllGeneratedItems(aDxMenuItems);
            // Generated items go back to the start, ahead of any items that were not generated.
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aDxMenuItems, aInsertAtBegining);
        }

        /// <summary>
        /// Constructs PopupMenu as List of DXMenuItem links from provided PopupMenu items with List of DXMenuItem
        /// for specific DXMenuItem as insertion point.
        /// </summary>
        public static void ReconstructPopupMenu(this IPopupMenuItems aPopupMenuItems, 
            DXMenuItemCollection aDxMenuItems, DXMenuItem aBeforeMenuItem)
        {
            // visibility support
            PopupMenuDevExpress.ClearAllGeneratedItems(aDxMenuItems);
            // The anchor must be an item that was not generated, or the construct call throws
            // after the clear.
            PopupMenuDevExpress.ConstructPopupMenu(aPopupMenuItems, aDxMenuItems, aBeforeMenuItem);
        }
        #endregion
    }
    #endregion
}
