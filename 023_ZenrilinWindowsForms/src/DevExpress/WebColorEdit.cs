/*
 * Supplies the editor control, its painter, and tab and list-box helpers for the web-color
 * settings defined by RepositoryItemWebColorEdit. WebColorEdit exposes those settings through a
 * typed Properties and passes typed text through unparsed. It also refreshes any open popup when
 * the editor changes. WebColorEditPainter draws the color box: a frame when NearestColorSelected
 * is set, a crossed box for no color, a checkerboard for Transparent and a gray fill when the
 * editor is disabled.
 */
namespace Zenrilin.Windows.Forms.DevExpress {
    using global::DevExpress.Utils;
    using global::DevExpress.XtraEditors;
    using global::DevExpress.XtraEditors.Drawing;
    using global::DevExpress.XtraEditors.Popup;
    using global::DevExpress.XtraEditors.ViewInfo;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.ComponentModel;
    using global::DevExpress.XtraEditors.Controls;
    using global::DevExpress.XtraEditors.Registrator;

    [ToolboxTabName("Zenrilin Controls")]
    public class WebColorEdit : ColorEdit {
        public WebColorEdit() : base() { InitializeCustom(); }

        /// <summary>
        /// Runs the same registration as RepositoryItemWebColorEdit, so it happens even when this
        /// type is used first.
        /// </summary>
        static WebColorEdit() { RepositoryItemWebColorEdit.RegisterEwColorPicker(); }

        [Browsable(false)]
        public Rectangle ColorBoxRect {
            get {
                // Gives an empty rectangle until a view info exists. The cast expects the
                // WebColorEditViewInfo registered for this editor.
                return ViewInfo != null ? ((WebColorEditViewInfo)ViewInfo).ColorBoxRect : new Rectangle();
            }
        }

        [Browsable(false)]
        public Color Color {
            get {
                return Properties.GetColor();
            }
            set {
                EditValue = value;
            }
        }

        /// <summary>
        /// Shows no popup when the custom, web and theme color pages are all switched off;
        /// otherwise the base decides.
        /// </summary>
        protected override bool CanShowPopup {
            get {
                if(!Properties.ShowCustomColors && !Properties.ShowWebColors && !Properties.ShowThemeColors)
                    return false;
                return base.CanShowPopup;
            }
        }

        protected override PopupBaseForm CreatePopupForm() {
            return new WebPopupColorEditForm(this);
        }
        /// <summary>
        /// Refreshes the popup's look and feel before the base raises its change notification. The
        /// cast expects a popup made by CreatePopupForm.
        /// </summary>
        protected override void FireChanged() {
            if(PopupForm != null)
            {
                (PopupForm as WebPopupColorEditForm).PopupColorEditBuilder.RefreshLookAndFeel();
            }
            base.FireChanged();
        }

        [Browsable(false)]
        public override string EditorTypeName {
            get { return RepositoryItemWebColorEdit.EditorName; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemWebColorEdit Properties {
            // Null if the base holds settings of another type.
            get { return base.Properties as RepositoryItemWebColorEdit; }
        }

        /// <summary>
        /// Returns the value exactly as passed in, matching the pass-through DoParseEditValue of
        /// the settings class.
        /// </summary>
        protected override object ExtractParsedValue(ConvertEditValueEventArgs e) { return e.Value; }

        void InitializeCustom() {
        }
    }

    [ToolboxItem(false)]
    public class WebColorEditPainter : ColorEditPainter {
        /// <summary>
        /// Does nothing when there is no color box. The nearest-color frame is two pixels wide and
        /// sits two pixels outside the box, so the box content painted afterwards does not cover
        /// it.
        /// </summary>
        protected override void DrawColorBox(ControlGraphicsInfoArgs info) {
            var viewInfo = info.ViewInfo as ColorEditViewInfo;
            if(viewInfo.ColorBoxRect.IsEmpty) return;
            var colorEdit = viewInfo.OwnerEdit.Properties as RepositoryItemWebColorEdit;
            if(colorEdit.NearestColorSelected) {
                using (Brush bBackground = new SolidBrush(colorEdit.BackColorWhenNearestColorSelected)) {
                    Rectangle r = viewInfo.ColorBoxRect;
                    int width = 2;
                    r.Inflate(width, width);
                    DrawRectangle(info, bBackground, r, width);
                }
            }
            if(viewInfo.Color.IsEmpty) {
                // No color: a filled box crossed by both diagonals, corner to corner. Enabled
                // editors use silver on white; disabled ones use the appearance colors.
                Color foreColor = viewInfo.OwnerEdit.Enabled ? Color.Silver : viewInfo.PaintAppearance.ForeColor,
                      backColor = viewInfo.OwnerEdit.Enabled ? Color.White : viewInfo.PaintAppearance.BackColor;

                info.Paint.FillRectangle(info.Graphics, info.Cache.GetSolidBrush(backColor), viewInfo.ColorBoxRect);
                info.Paint.DrawLine(info.Graphics, info.Cache.GetPen(foreColor), viewInfo.ColorBoxRect.Location, new Point(viewInfo.ColorBoxRect.Location.X + viewInfo.ColorBoxRect.Width - 1, viewInfo.ColorBoxRect.Location.Y + viewInfo.ColorBoxRect.Height - 1));
                info.Paint.DrawLine(info.Graphics, info.Cache.GetPen(foreColor), new Point(viewInfo.ColorBoxRect.Location.X, viewInfo.ColorBoxRect.Location.Y + viewInfo.ColorBoxRect.Height - 1), new Point(viewInfo.ColorBoxRect.Location.X + viewInfo.ColorBoxRect.Width - 1, viewInfo.ColorBoxRect.Location.Y));
            }
            else if (viewInfo.Color == Color.Transparent) {
                // Transparent is shown as a large checkerboard, light gray on white when enabled.
                Color foreColor = viewInfo.OwnerEdit.Enabled ? Color.LightGray : viewInfo.PaintAppearance.ForeColor,
                      backColor = viewInfo.OwnerEdit.Enabled ? Color.White : viewInfo.PaintAppearance.BackColor;
                HatchBrush hb = new HatchBrush(HatchStyle.LargeCheckerBoard, foreColor, backColor);
                info.Paint.FillRectangle(info.Graphics, hb, viewInfo.ColorBoxRect);
            }
            else {
                // Disabled editors show the gray equivalent of the color; an outline in the
                // appearance fore color is drawn over the fill.
                info.Paint.FillRectangle(info.Graphics, info.Cache.GetSolidBrush(viewInfo.OwnerEdit.Enabled ? viewInfo.Color : ToDisabledGray(viewInfo.Color)), viewInfo.ColorBoxRect);
                info.Paint.DrawRectangle(info.Graphics, info.Cache.GetPen(viewInfo.PaintAppearance.ForeColor), viewInfo.ColorBoxRect);
            }
        }

        /// <summary>
        /// The weights 0.29, 0.58 and 0.10 sum to 0.97, so the gray level stays within 0..255. Red
        /// (255, 0, 0) gives 73.95, truncated to 73, and the original alpha is kept.
        /// </summary>
        private Color ToDisabledGray(Color color) {
            var y = (.29 * color.R + .58 * color.G + .10 * color.B);
            var b = (int)y;
            var result = System.Drawing.Color.FromArgb(color.A, b, b, b);
            return result;
        }
    }

    [ToolboxItem(false)]
    public class WebColorEditTabControlBase : ColorEditTabControlBase {
        /// <summary>
        /// Re-raises the key with Control added, so the base key handling processes Tab as
        /// Ctrl+Tab.
        /// </summary>
        public void ProcessTabKey(KeyEventArgs tabArgs) {
            OnKeyDown(new KeyEventArgs(tabArgs.KeyData | Keys.Control));
        }

        /// <summary>
        /// Selects the first page whose caption matches exactly; with no match the current page
        /// stays selected.
        /// </summary>
        protected internal void SelectPageByCaption(string caption) {
            for(int i = 0; i < TabPages.Count; i++) {
                if(TabPages[i].Text == caption) {
                    SelectedTabPage = TabPages[i];
                    break;
                }
            }
        }
        /// <summary>
        /// Shows tab headers only when more than one page is visible.
        /// </summary>
        protected internal void InitShowTabHeader() {
            if(ViewInfo.VisiblePagesCount > 1)
                ShowTabHeader = global::DevExpress.Utils.DefaultBoolean.True;
            else
                ShowTabHeader = global::DevExpress.Utils.DefaultBoolean.False;
        }
    }

    [ToolboxItem(false)]
    public class WebColorListBox : ColorListBox {
        public WebColorListBox()
            : base() {
            // Clears ControlStyles.UserMouse after the base constructor has run, so this setting
            // overrides whatever the base set.
            SetStyle(ControlStyles.UserMouse, false);
        }

        protected override global::DevExpress.XtraEditors.Drawing.BaseControlPainter CreatePainter() {
            return new PainterColorListBox();
        }
        protected override BaseStyleControlViewInfo CreateViewInfo() {
            return new WebColorListBoxViewInfo(this);
        }

        /// <summary>
        /// Narrows the base view info to ColorListBoxViewInfo for code in this assembly.
        /// </summary>
        protected new internal ColorListBoxViewInfo ViewInfo {
            get {
                return base.ViewInfo;
            }
        }
        /// <summary>
        /// Delegates naming to the static WebColorConverter.GetColorName.
        /// </summary>
        protected internal string GetColorName(Color color) {
            return WebColorConverter.GetColorName(color);
        }
    }
}
