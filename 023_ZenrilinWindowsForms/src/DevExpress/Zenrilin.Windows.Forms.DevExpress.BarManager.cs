namespace Zenrilin.Windows.Forms.DevExpress
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using Zenrilin.Windows.Forms;

    using global::DevExpress.Utils;
    using global::DevExpress.Utils.Win;
    using global::DevExpress.Data;
    using global::DevExpress.XtraBars;
    using global::DevExpress.XtraEditors;
    using global::DevExpress.XtraGrid.Columns;
    using global::DevExpress.XtraTreeList.Columns;
    #endregion

    #region Bar Manager

    /// <summary>
    /// Shadows the XtraBars BarManager under the same name in this namespace, so callers pick it by
    /// namespace.
    /// </summary>
    [ToolboxItem(true)]
    [DesignerCategory("code")]
    public class BarManager : global::DevExpress.XtraBars.BarManager
    {
        #region Constructors and Destructors

        /// <summary>
        /// c'tor
        /// </summary>
        public BarManager()
        {
            // Both constructors share the same setup, so designer-created and code-created
            // managers behave alike.
            CodeInit();
        }


        /// <summary>
        /// DevExpress.XtraBars.Manager  - based component constructor
        /// </summary>
        /// <param name="container">interface for forms containers</param>
        public BarManager(System.ComponentModel.IContainer container)
            : base(container)
        {
            CodeInit();
        }

        #endregion

        #region Methods

        private void CodeInit()
        {
            // To preserve more analogy to the WXMenu.IntoDevExpress logic.
            base.HideBarsWhenMerging = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Images for the component
        /// </summary>
        [DefaultValue(null)]
        [Category("Images")]
        public new System.Windows.Forms.ImageList Images
        {
            // If the base holds an image collection that is not an ImageList, this getter returns
            // null.
            get{return base.Images as System.Windows.Forms.ImageList; }
            set{base.Images = value; }
        }

        /// <summary>
        /// Large Images for the component
        /// </summary>
        [DefaultValue(null)]
        [Category("Images")]
        public new System.Windows.Forms.ImageList LargeImages
        {
            get{return base.LargeImages as System.Windows.Forms.ImageList; }
            set{base.LargeImages = value; }
        }

        #endregion
    }

    public static class DevExpressHelper
    {
        #region Static Methods

        /// <summary>
        /// Returns Size.Empty for a null editor and defaultSize when no popup form or view info can
        /// be obtained.
        /// </summary>
        public static System.Drawing.Size GetPopupSize(this PopupBaseEdit edit, System.Drawing.Size defaultSize)
        {
            if (edit == null) return System.Drawing.Size.Empty;
            var popupForm = ((IPopupControl)edit).PopupWindow as global::DevExpress.XtraEditors.Popup.PopupBaseForm;
            if (popupForm == null)
            {
                // The popup window is only created on first show, so it is opened and closed once
                // to force its creation. This has visible side effects.
                edit.ShowPopup();
                edit.ClosePopup();
                popupForm = ((IPopupControl)edit).PopupWindow as global::DevExpress.XtraEditors.Popup.PopupBaseForm;
            }
            if (popupForm != null)
            {
                // Reads the non-public ViewInfo by reflection. If the property is not found,
                // GetProperty returns null and GetValue throws.
                var viewInfo = popupForm.GetType().GetProperty("ViewInfo",
                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                   null, typeof(global::DevExpress.XtraEditors.Popup.PopupBaseSizeableFormViewInfo), new Type[0], null)
                   .GetValue(popupForm, null) as global::DevExpress.XtraEditors.Popup.PopupBaseSizeableFormViewInfo;
                if (viewInfo != null)
                    if (!(edit is PopupContainerEdit))
                    {
                        // Regular popups report their content area. PopupContainerEdit reports its
                        // full bounds instead.
                        return viewInfo.ContentRect.Size;
                    }
                    else
                    {
                        return viewInfo.Bounds.Size;
                    }
            }
            return defaultSize;
        }

        public static int CalculatePopupWidth(this GridColumnCollection columns)
        {
            // A null collection yields a width of 0.
            return CalculatePopupWidth(columns?.Select(c => c.Width));
        }

        public static int CalculatePopupWidth(this TreeListColumnCollection columns)
        {
            return CalculatePopupWidth(columns?.Cast<TreeListColumn>().Select(c => c.Width));
        }

        private static int CalculatePopupWidth(IEnumerable<int> widths)
        {
            var width = 0;
            if (widths == null) return width;

            // One 3-pixel indent is added per column plus one extra, then 30 more. For example,
            // widths 100 and 50 give 150 + 3*3 + 30 = 189.
            var indentWidth = 3;
            var columnCount = 0;
            foreach (var c in widths)
            {
                width += c;
                columnCount++;
            }
            width += (columnCount + 1) * indentWidth + 30;
            return width;
        }

        /// <summary>
        /// Sets BeginGroup (divider) true or false for BarItemLink with item as BarItem.
        ///
        /// Recommended for use if the item is also visible in the menu at the time of the call.
        /// </summary>
        /// <param name="item">BarItem inside the searched BarItemLink</param>
        /// <param name="beginGroupDivider">Set BeginGroup (divider) to specific value</param>
        public static void SetDevExpressMenuBeginGroupDividerBeforeItem(BarItemLinkCollection itemLinks, BarItem item, bool beginGroupDivider = true)
        {
            // Every link of the item is updated, not just the first.
            for (int i = 0; i < itemLinks.Count; i++)
            {
                BarItemLink itemLink = itemLinks[i];
                if (itemLink.Item == item)
                {
                    itemLink.BeginGroup = beginGroupDivider;
                }
            }
        }

        /// <summary>
        /// Sets BeginGroup (divider) true or false for next BarItemLink item
        /// of the BarItem (item searched) in the requested in BarItemLinkCollection.
        ///
        /// Recommended for use if the item is also visible in the menu at the time of the call.
        /// </summary>
        /// <param name="item">BarItem inside the searched BarItemLink</param>
        /// <param name="beginGroupDivider">Set BeginGroup (divider) to specific value</param>
        public static void SetDevExpressMenuBeginGroupDividerAfterItem(BarItemLinkCollection itemLinks, BarItem item, bool beginGroupDivider = true)
        {
            for (int i = 0; i < itemLinks.Count; i++)
            {
                // Sets the divider on the link that follows each match. Nothing happens when the
                // item is the last link.
                if (itemLinks[i].Item == item)
                {
                    if (itemLinks.Count > i + 1)
                    {
                        itemLinks[i + 1].BeginGroup = beginGroupDivider;
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
