/*
 * Provides a color-picker popup for a color edit, with three tab pages: custom color cells, a web
 * color list and a theme color list. WebPopupColorEditForm hosts the tab control that
 * WebPopupColorBuilder builds, and hands painting, sizing, key handling and focus checks to it;
 * through IPopupColorEdit it exposes the owning ColorEdit to the builder. The builder stores the
 * picked color when a list selection changes or a color is entered, and entering a color also
 * closes the popup. When the popup is shown, the builder selects the page and item that match the
 * editor's current color. WebColorConverter names colors for the lists, and WebColorEditViewInfo
 * recomputes the color and display text when the edit value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;

namespace Zenrilin.Windows.Forms.DevExpress {
    [ToolboxItem(false)]
    public class WebPopupColorEditForm : PopupBaseForm, IPopupColorEdit {
        WebPopupColorBuilder popupColorEditBuilder;
        public WebPopupColorBuilder PopupColorEditBuilder { get { return popupColorEditBuilder; } }
        /// <summary>
        /// The builder is created before Initialize because Initialize adds the builder's tab
        /// control to the form. The builder's constructor calls back into CreateTabControl and
        /// CreateColorListBox through IPopupColorEdit, while this constructor is still running.
        /// </summary>
        public WebPopupColorEditForm(ColorEdit ownerEdit)
            : base(ownerEdit) {
            this.popupColorEditBuilder = CreatePopupColorEditBuilder();
            Initialize();
        }

        [Browsable(false)]
        public XtraTabControl TabControl { get { return PopupColorBuilder.TabControl; } }
        [Category("Properties")]
        public RepositoryItemColorEdit Properties { get { return base.Properties as RepositoryItemColorEdit; } }
        [Category("Appearance")]
        public override object ResultValue { get { return PopupColorBuilder.ResultValue; } }
        [Browsable(false)]
        public ColorEdit OwnerEdit { get { return base.OwnerEdit as ColorEdit; } }

        /// <summary>
        /// No minimum size is imposed here; the form size is computed in CalcFormSizeCore from the
        /// builder's content size.
        /// </summary>
        protected override Size MinFormSize { get { return Size.Empty; } }
        protected virtual void Initialize() {
            Controls.Add(PopupColorBuilder.EmbeddedControl);
        }
        protected virtual EwColorEditTabControl CreateTabControl() {
            return new EwColorEditTabControl();
        }
        protected virtual WebColorListBox CreateColorListBox() {
            return new WebColorListBox();
        }
        protected virtual WebPopupColorBuilder CreatePopupColorEditBuilder() {
            return new WebPopupColorBuilder(this);
        }

        WebColorCellsControl CellsControl { get { return PopupColorBuilder.CellsControl; } }
        protected WebPopupColorBuilder PopupColorBuilder { get { return popupColorEditBuilder; } }
        /// <summary>
        /// View info is computed lazily on the first paint that finds it not ready. The
        /// GraphicsCache wraps the paint arguments for the painter and is disposed after drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            if(!ViewInfo.IsReady)
                UpdateViewInfo(e.Graphics);
            global::DevExpress.Utils.Drawing.GraphicsCache cache = new global::DevExpress.Utils.Drawing.GraphicsCache(new global::DevExpress.Utils.Drawing.DXPaintEventArgs(e));
            PopupFormGraphicsInfoArgs args = new PopupFormGraphicsInfoArgs(ViewInfo, cache, ClientRectangle);
            Painter.Draw(args);
            cache.Dispose();
        }

        bool IPopupColorEdit.IsPopupOpen { get { return OwnerEdit.IsPopupOpen; } }
        void IPopupColorEdit.ClosePopup() {
            OwnerEdit.ClosePopup();
        }
        Color IPopupColorEdit.Color { get { return OwnerEdit.Color; } }
        object IPopupColorEdit.EditValue { get { return OwnerEdit.EditValue; } }
        /// <summary>
        /// The picked color is not pushed to the owner here; it remains in the builder's
        /// ResultValue, which this form exposes as its own ResultValue.
        /// </summary>
        void IPopupColorEdit.OnColorChanged() {
        }
        ColorEditTabControlBase IPopupColorEdit.CreateTabControl() {
            return CreateTabControl();
        }
        ColorListBox IPopupColorEdit.CreateColorListBox() {
            return CreateColorListBox();
        }

        /// <summary>
        /// The builder runs first, so the matching page and item are selected and ResultValue is
        /// reset to the current EditValue before the form is shown.
        /// </summary>
        public override void ShowPopupForm() {
            PopupColorBuilder.OnShowPopup();
            base.ShowPopupForm();
        }
        protected override Size CalcFormSizeCore() {
            return CalcFormSize(PopupColorBuilder.CalcContentSize());
        }
        /// <summary>
        /// Clicks are also accepted while the custom color cells hold LockFocus, and
        /// FormContainsFocus treats that same state as focus.
        /// </summary>
        public override bool AllowMouseClick(Control control, Point mousePosition) {
            if(base.AllowMouseClick(control, mousePosition)) return true;
            return CellsControl.LockFocus;
        }
        /// <summary>
        /// The base handles the key first. The builder then ignores keys already marked handled,
        /// switches pages on Tab, or passes the key to the selected page's control.
        /// </summary>
        public override void ProcessKeyDown(KeyEventArgs e) {
            base.ProcessKeyDown(e);
            PopupColorBuilder.ProcessKeyDown(e);
        }
        /// <summary>
        /// Returns the first control on the selected page, or null when there is no tab control or
        /// no selected page.
        /// </summary>
        internal Control SelectedPageControl {
            get {
                if(TabControl != null && TabControl.SelectedTabPage != null)
                    return TabControl.SelectedTabPage.Controls[0];
                return null;
            }
        }
        [Category("Focus")]
        public override bool FormContainsFocus { get { return base.FormContainsFocus || CellsControl.LockFocus; } }
        protected override Control EmbeddedControl { get { return PopupColorBuilder.EmbeddedControl; } }
        protected class EwColorEditTabControl : WebColorEditTabControlBase {
            public EwColorEditTabControl() { }
        }
    }
    [ToolboxItem(false)]
    public class WebColorCellsControl : ColorCellsControl {
        public WebColorCellsControl(PopupBaseForm shadowForm) : base(shadowForm) { }
        /// <summary>
        /// Re-exposes the cells control's view info publicly so that the builder can read its
        /// CustomColors when searching for a color.
        /// </summary>
        public new BaseControlViewInfo ViewInfo { get { return base.ViewInfo; } }
    }

    /// <summary>
    /// Pages are built in a fixed order: 0 holds the custom cells, 1 the web list and 2 the theme
    /// list, which cThemePageIndex refers to. The control field keeps the last control created, so
    /// after construction it is the theme list.
    /// </summary>
    public sealed class WebPopupColorBuilder {
        const int cThemePageIndex = 2;
        WebColorEditTabControlBase tabControl;
        object resultColor;
        IPopupColorEdit owner;
        BaseControl control;
        readonly string cTheme = "Theme";
        /// <summary>
        /// The result starts as Color.Empty. Each page of the new tab control is configured in
        /// ascending order, with the owner cast to PopupBaseForm as the cells' shadow form, or null
        /// if it is not one.
        /// </summary>
        public WebPopupColorBuilder(IPopupColorEdit owner) {
            this.owner = owner;
            this.resultColor = Color.Empty;
            this.tabControl = (WebColorEditTabControlBase)CreateTabControl();
            for(int i = 0; i < TabControl.TabPages.Count; i++) {
                SetTabPageProperties(i, owner as PopupBaseForm);
            }
            tabControl.InitShowTabHeader();

        }
        IPopupColorEdit Owner { get { return owner; } }
        public WebColorEditTabControlBase TabControl { get { return tabControl; } }
        public Control EmbeddedControl { get { return TabControl; } }
        /// <summary>
        /// This relies on page 0's first control being the WebColorCellsControl that
        /// SetTabPageProperties adds.
        /// </summary>
        public WebColorCellsControl CellsControl { get { return (WebColorCellsControl)TabControl.TabPages[0].Controls[0]; } }
        public ColorCellsControlViewInfo CellsViewInfo { get { return ((WebColorCellsControl)TabControl.TabPages[0].Controls[0]).ViewInfo as ColorCellsControlViewInfo; } }
        public object ResultValue { get { return resultColor; } }
        public RepositoryItemWebColorEdit Properties { get { return (RepositoryItemWebColorEdit)(object)Owner.Properties; } }
        /// <summary>
        /// Sets the caption, creates the page control, wires its events, sizes it and sets page
        /// visibility from the Properties flags. The list pages size themselves from CellsControl,
        /// so page 0 must be built before pages 1 and 2, which the constructor's ascending loop
        /// ensures. Every control then fills its page without a border and takes the owner's
        /// LookAndFeel.
        /// </summary>
        void SetTabPageProperties(int pageIndex, PopupBaseForm shadowForm) {
            XtraTabPage page = TabControl.TabPages[pageIndex];
            WebColorListBox colorBox = null;
            switch(pageIndex) {
                case 0:
                    // FindEditColor and ProcessKeyDown look pages up by these localized captions,
                    // so the captions must stay the same text.
                    page.Text = Localizer.Active.GetLocalizedString(StringId.ColorTabCustom);
                    control = new WebColorCellsControl(shadowForm);
                    (control as ColorCellsControl).Properties = Owner.Properties;
                    (control as ColorCellsControl).EnterColor += new EnterColorEventHandler(OnEnterColor);
                    control.Size = (control as ColorCellsControl).GetBestSize();
                    page.PageVisible = Properties.ShowCustomColors;
                    break;
                case 1:
                    page.Text = Localizer.Active.GetLocalizedString(StringId.ColorTabWeb);
                    colorBox = CreateColorListBox();
                    colorBox.HighlightedItemStyle = Properties.HighlightedItemStyle;
                    colorBox.Items.AddRange(ColorListBoxViewInfo.WebColors);
                    colorBox.EnterColor += new EnterColorEventHandler(OnEnterColor);
                    colorBox.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
                    colorBox.Size = GetBestListBoxSize(colorBox);
                    control = colorBox;
                    page.PageVisible = Properties.ShowWebColors;
                    break;
                case 2:
                    // The theme page caption is a fixed string and is not localized.
                    page.Text = cTheme;
                    colorBox = CreateColorListBox();
                    colorBox.HighlightedItemStyle = Properties.HighlightedItemStyle;
                    colorBox.Items.AddRange(GetThemeColors());
                    colorBox.EnterColor += new EnterColorEventHandler(OnEnterColor);
                    colorBox.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
                    colorBox.Size = GetBestListBoxSize(colorBox);
                    control = colorBox;
                    // The theme page also stays hidden when it has no colors, even if theme colors
                    // are enabled.
                    page.PageVisible = colorBox.Items.Count > 0 && Properties.ShowThemeColors;
                    break;
            }
            control.Dock = DockStyle.Fill;
            control.BorderStyle = BorderStyles.NoBorder;
            if(Owner.LookAndFeel != null)
                control.LookAndFeel.Assign(Owner.LookAndFeel);
            page.Controls.Add(control);
        }
        /// <summary>
        /// The repository's own theme colors are used when it has any. Otherwise the static
        /// fallback is returned, and it is only ever an empty array, so the theme page ends up
        /// hidden.
        /// </summary>
        Object[] GetThemeColors() {
            var repository = owner.Properties as RepositoryItemWebColorEdit;
            if (repository.ThemeColors.Length > 0)
                return repository.ThemeColors.Cast<object>().ToArray();
            return WebColorListBoxViewInfo.ThemeColors;
        }
        ColorEditTabControlBase CreateTabControl() {
            return Owner.CreateTabControl();
        }
        WebColorListBox CreateColorListBox() {
            return (WebColorListBox)Owner.CreateColorListBox();
        }
        /// <summary>
        /// Only a non-null selection updates the result; the popup stays open. The cast assumes
        /// that list items are Color values.
        /// </summary>
        void OnSelectedIndexChanged(object sender, EventArgs e) {
            ColorListBox list = sender as ColorListBox;
            object item = list == null ? null : list.SelectedItem;
            if (item != null) {
                this.resultColor = (Color)item;
                OnColorChanged();
            }
        }
        /// <summary>
        /// Ignored when the popup is not open. The color is stored before ClosePopup is called, so
        /// ResultValue already holds it while the popup closes.
        /// </summary>
        void OnEnterColor(object sender, EnterColorEventArgs e) {
            if(!Owner.IsPopupOpen) return;
            resultColor = e.Color;
            Owner.ClosePopup();
            OnColorChanged();
        }
        /// <summary>
        /// Searches the web list, then the theme list, then the custom cells (fixed cells first,
        /// then custom colors), each only when that group is shown. The first match selects its
        /// page and index and returns true. Without a match, page 0 is selected and false is
        /// returned.
        /// </summary>
        bool FindEditColor(Color clr) {
            if (Properties.ShowWebColors)
                for (int i = 0; i < ColorListBoxViewInfo.WebColors.Length; i++) {
                    if (ColorListBoxViewInfo.WebColors[i].Equals(clr)) {
                        this.tabControl.SelectPageByCaption(Localizer.Active.GetLocalizedString(StringId.ColorTabWeb));
                        (TabControl.SelectedTabPage.Controls[0] as ColorListBox).SetSelectedIndex(i);
                        return true;
                    }
                }
            if (Properties.ShowThemeColors) {
                Object[] themeColors = GetThemeColors();
                for (int i = 0; i < themeColors.Length; i++) {
                    // Only RGB is compared because alpha is masked off: a half-transparent red
                    // (128,255,0,0) matches an opaque red theme entry.
                    int first = ((Color)themeColors[i]).ToArgb() & 0xffffff;
                    int second = clr.ToArgb() & 0xffffff;
                    if (first == second) {
                        this.tabControl.SelectPageByCaption(cTheme);
                        (TabControl.SelectedTabPage.Controls[0] as ColorListBox).SetSelectedIndex(i);
                        return true;
                    }
                }
            }

            if (Properties.ShowCustomColors) {
                this.tabControl.SelectPageByCaption(Localizer.Active.GetLocalizedString(StringId.ColorTabCustom));
                ColorCellsControl cells = (TabControl.SelectedTabPage.Controls[0] as ColorCellsControl);
                for(int i = 0; i < ColorCellsControlViewInfo.CellColors.Length; i++) {
                    if(ColorCellsControlViewInfo.CellColors[i] == clr) {
                        cells.SelectedCellIndex = i;
                        return true;
                    }
                }
                ColorCellsControlViewInfo info = ((cells as WebColorCellsControl).ViewInfo as ColorCellsControlViewInfo);
                for(int i = 0; i < info.CustomColors.Length; i++) {
                    if(info.CustomColors[i] == clr) {
                        // Custom colors are numbered after the fixed cells: if CellColors has N
                        // entries, custom color i is cell N + i.
                        cells.SelectedCellIndex = i + ColorCellsControlViewInfo.CellColors.Length;
                        return true;
                    }
                }
                // With no match, the selection goes to the first custom slot, index N.
                cells.SelectedCellIndex = ColorCellsControlViewInfo.CellColors.Length;
            }
            TabControl.SelectedTabPageIndex = 0;
            return false;
        }
        /// <summary>
        /// Width comes from the custom cells' best size, and height is snapped to the list's
        /// nearest best client height, so list pages match the cells page.
        /// </summary>
        Size GetBestListBoxSize(WebColorListBox colorBox) {
            Size size = CellsControl.GetBestSize();
            return new Size(size.Width, colorBox.ViewInfo.GetNearestBestClientHeight(size.Height)); ;
        }
        /// <summary>
        /// Tab switches pages and is consumed. Other keys go to the selected page's control, which
        /// is treated as cells when the page caption equals the localized custom caption and as a
        /// list otherwise.
        /// </summary>
        public void ProcessKeyDown(KeyEventArgs e) {
            if(e.Handled) return;
            if(e.KeyCode == Keys.Tab) {
                tabControl.ProcessTabKey(e);
                e.Handled = true;
                return;
            }
            if (TabControl.SelectedTabPage.Text == Localizer.Active.GetLocalizedString(StringId.ColorTabCustom))
                (TabControl.SelectedTabPage.Controls[0] as ColorCellsControl).ProcessKeyDown(e);
            else
                (TabControl.SelectedTabPage.Controls[0] as ColorListBox).ProcessKeyDown(e);

        }
        /// <summary>
        /// Reloads the theme colors, then re-applies the owner's LookAndFeel to the control field,
        /// which after construction is the theme list.
        /// </summary>
        public void RefreshLookAndFeel() {
            UpdateThemeColors();
            if (Owner.LookAndFeel != null)
                control.LookAndFeel.Assign(Owner.LookAndFeel);
        }

        /// <summary>
        /// Selection happens first; the result is then reset to the current EditValue, so
        /// ResultValue equals the existing value until a new color is picked.
        /// </summary>
        public void OnShowPopup() {
            this.FindEditColor(Owner.Color);
            this.resultColor = Owner.EditValue;
        }
        /// <summary>
        /// Uses the cells' best size, snaps the height to the web list on page 1, then converts
        /// that page client size into the tab control size.
        /// </summary>
        public Size CalcContentSize() {
            Size size = CellsControl.GetBestSize();
            size.Height = ((WebColorListBox)TabControl.TabPages[1].Controls[0]).ViewInfo.GetNearestBestClientHeight(size.Height);
            return TabControl.CalcSizeByPageClient(size);
        }

        void OnColorChanged() {
            Owner.OnColorChanged();
        }

        /// <summary>
        /// Runs only when theme colors are shown: it rebuilds the items, resizes the list and hides
        /// the page if no colors remain.
        /// </summary>
        void UpdateThemeColors() {
            if (Properties.ShowThemeColors) {
                XtraTabPage page = TabControl.TabPages[cThemePageIndex];
                WebColorListBox list = page.Controls[0] as WebColorListBox;
                list.Items.Clear();
                list.Items.AddRange(GetThemeColors());
                list.Size = GetBestListBoxSize(list);
                page.PageVisible = list.Items.Count > 0;
            }
        }
    }
    public class WebColorListBoxViewInfo : ColorListBoxViewInfo {
        public WebColorListBoxViewInfo(ColorListBox listBox)
            : base(listBox) { }

        /// <summary>
        /// The text area is the bounds shifted right by FullColorPlaceWidth, and the swatch sits 2
        /// pixels in from the left, centered vertically. The item text is the list's name for the
        /// color, and the swatch color is parsed back from that text.
        /// </summary>
        protected override BaseListBoxViewInfo.ItemInfo CreateItemInfo(Rectangle bounds, object item, string text, int index) {
            ColorListBoxViewInfo.ColorItemInfo info = new ColorListBoxViewInfo.ColorItemInfo(new Rectangle(bounds.Left + FullColorPlaceWidth, bounds.Top, bounds.Width - FullColorPlaceWidth, bounds.Height), item, string.Empty, index);
            info.Bounds = bounds;
            info.ColorRect = new Rectangle(new Point(bounds.Left + 2, bounds.Top + (bounds.Height - GetColorRectSize(bounds).Height) / 2), GetColorRectSize(bounds));
            Color color = (Color)OwnerControl.Items[index];
            info.Text = ((WebColorListBox)OwnerControl).GetColorName(color);
            info.Color = (Color)WebColorConverter.Instance.ConvertFromString(info.Text);
            return info;
        }

        /// <summary>
        /// Private and assigned only in the getter, so the array is always empty.
        /// </summary>
        static object[] _ThemeColors;
        public static Object[] ThemeColors {
            get {
                if (_ThemeColors == null)
                    _ThemeColors = new Object[0];
                return _ThemeColors;
            }
        }
    }
    public class WebColorConverter : ColorConverter {
        static WebColorConverter _Instance;
        public static WebColorConverter Instance {
            get {
                if (_Instance == null)
                    _Instance = new WebColorConverter();
                return _Instance;
            }
        }
        /// <summary>
        /// Lowercases the converter's output: Color.Red gives "red", and an unnamed color with RGB
        /// 18, 52, 86 gives "#123456".
        /// </summary>
        public static string GetColorName(Color color) {
            return Instance.ConvertToString(color).ToLower();
        }
        /// <summary>
        /// A null destination type throws. For Color to string, Empty becomes an empty string,
        /// known colors use their name, other named colors are wrapped in single quotes, and the
        /// rest become #RRGGBB with alpha dropped. All other conversions go to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
            if (destinationType == null)
                throw new ArgumentNullException("destinationType");
            if(value is Color && destinationType == typeof(string)) {
                Color color = (Color)value;
                if(color == Color.Empty) return string.Empty;
                if (color.IsKnownColor) return color.Name;
                if (color.IsNamedColor) return "'" + color.Name + "'";
                return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    public class WebColorEditViewInfo : ColorEditViewInfo {
        public new RepositoryItemWebColorEdit Item { get { return (RepositoryItemWebColorEdit)(object)base.Item; } }
        public WebColorEditViewInfo(RepositoryItem item)
            : base(item) { }

        /// <summary>
        /// Turns off display-text refresh and sets the color and display text directly from the
        /// repository item's ConvertToColor and GetDisplayText.
        /// </summary>
        protected override void OnEditValueChanged() {
            this.RefreshDisplayText = false;
            this.fColor = Item.ConvertToColor(EditValue);
            this.fDisplayText = Item.GetDisplayText(Format, EditValue);
        }
    }
}
