/*
 * Defines the settings behind a color editor whose value is lowercase text (a web color name,
 * "#rrggbb" or "transparent") rather than a Color. The static constructor registers the editor
 * under EditorName. Each instance builds its list of named web colors, a regex input mask and its
 * defaults in Init. ConvertToEditValue turns any incoming value into that text according to
 * ColorTextFormat. It raises NearestColorSelected when it has to substitute the closest named
 * color, and WebColorEditPainter reads that flag and BackColorWhenNearestColorSelected to frame
 * the color box.
 */
namespace Zenrilin.Windows.Forms.DevExpress {
    using System;
    using System.Collections.Generic;
    using global::DevExpress.XtraEditors.Repository;
    using global::DevExpress.XtraEditors.ViewInfo;
    using global::DevExpress.XtraEditors.Drawing;
    using System.Drawing;
    using global::DevExpress.XtraEditors.Controls;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using global::DevExpress.XtraEditors;
    using global::DevExpress.Utils.Design;
    using global::DevExpress.Utils.Drawing;
    using global::DevExpress.Utils.Paint;
    using global::DevExpress.Utils;
    using global::DevExpress.XtraEditors.Registrator;
    using global::DevExpress.XtraEditors.Popup;
    using global::DevExpress.Data;
    using System.Linq;

    /// <summary>
    /// Registered as a user repository item through the named static method.
    /// </summary>
    [ToolboxItem(false), UserRepositoryItem("RegisterEwColorPicker")]
    public class RepositoryItemWebColorEdit : RepositoryItemColorEdit {
        /// <summary>
        /// Upper bound on the ThemeColors length; the setter ignores longer arrays.
        /// </summary>
        private const int cMaxArrayLength = 255;
        private ColorTextFormat _ColorTextFormat;
        private bool _AllowTransparentColor;
        private bool _ShowThemeColors;
        private Color[] _ThemeColors;
        private bool _NearestColorSelected;
        private Color _BackColorWhenNearestColorSelected;
        /// <summary>
        /// Returned whenever _BackColorWhenNearestColorSelected is Color.Empty, which is its
        /// initial value.
        /// </summary>
        private readonly Color cDefaultBackColorWhenNearestColorSelected = Color.Orange;
        /// <summary>
        /// Both masks also accept letters only, so a color name can be typed; the transparent
        /// variant allows an optional two-digit hex group after "#", for up to eight hex digits in
        /// all.
        /// </summary>
        private string _MaskEditPattern;
        private string _MaskEditPatternTransparent;

        #region Latest changes
        /// <summary>
        /// These base members are hidden from the property grid and from serialization. Those with
        /// protected setters can only be changed by this class, as Init does; the rest become
        /// read-only through this type.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new global::DevExpress.XtraEditors.Controls.TextEditStyles TextEditStyle {
            get {
                return base.TextEditStyle;
            }
            protected set {
                base.TextEditStyle = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool StoreColorAsInteger {
            get {
                return base.StoreColorAsInteger;
            }
            protected set {
                base.StoreColorAsInteger = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool ShowSystemColors {
            get {
                return base.ShowSystemColors;
            }
            protected set {
                base.ShowSystemColors = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new global::DevExpress.XtraEditors.Controls.ColorText ColorText {
            get {
                return base.ColorText;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FormatInfo DisplayFormat {
            get {
                return base.DisplayFormat;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FormatInfo EditFormat {
            get {
                return base.EditFormat;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Forms.CharacterCasing CharacterCasing {
            get {
                return base.CharacterCasing;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int MaxLength {
            get {
                return base.MaxLength;
            }
        }
        #endregion

        public RepositoryItemWebColorEdit() : base() {
            Init();
        }

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used. The
        /// EditorName constant is inlined and does not trigger it.
        /// </summary>
        static RepositoryItemWebColorEdit() {
            RegisterEwColorPicker();
        }

        /// <summary>
        /// Key under which the editor is registered, and the name WebColorEdit reports as its
        /// EditorTypeName.
        /// </summary>
        public const string EditorName = "EwColorPicker";

        [Category("Appearance"), DefaultValue(ColorTextFormat.Original)]
        public ColorTextFormat ColorTextFormat {
            get { return _ColorTextFormat; }
            // Like the other setters here, returns early on an unchanged value, so
            // OnPropertiesChanged fires only on a real change.
            set {
                if(_ColorTextFormat == value) return;
                _ColorTextFormat = value;
                OnPropertiesChanged();
            }
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool AllowTransparentColor {
            get {
                return _AllowTransparentColor;
            }
            set {
                if(_AllowTransparentColor == value)
                    return;
                _AllowTransparentColor = value;
                OnPropertiesChanged();
            }
        }

        [Category("Appearance"), DefaultValue(false)]
        public bool ShowThemeColors {
            get {
                return _ShowThemeColors;
            }
            set {
                if(_ShowThemeColors == value) return;
                _ShowThemeColors = value;
                OnPropertiesChanged();
            }
        }
        internal string ThemeColorsName { get { return "ThemeColors"; } }

        /// <summary>
        /// Deferred LINQ query rather than a stored list; each enumeration re-runs Enum.GetValues
        /// and Color.FromKnownColor.
        /// </summary>
        private IEnumerable<Color> _WebColors;

        /// <summary>
        /// Keeps the KnownColor values from Transparent through YellowGreen in enum order, which
        /// leaves out system colors declared outside that range, such as Control.
        /// </summary>
        void GetWebColors() {
            _WebColors = ((KnownColor[])Enum.GetValues(typeof(KnownColor)))
                .Cast<KnownColor>()
                .Where(k => { return k>= KnownColor.Transparent && k <= KnownColor.YellowGreen;})
                .Select(k => { return Color.FromKnownColor(k);});
        }

        /// <summary>
        /// Shared by all instances for turning a Color into its string form in ConvertToEditValue.
        /// </summary>
        static readonly WebColorConverter _RepositoryColorConverter = new WebColorConverter();

        /// <summary>
        /// Called from the constructor after the base constructor has run. ShowThemeColors is
        /// already false, so its setter returns without notifying.
        /// </summary>
        private void Init() {
            GetWebColors();
            _ThemeColors = new Color[0];
            _MaskEditPattern = @"#[0-9a-fA-F]{0,6}|([a-zA-Z]*)";
            _MaskEditPatternTransparent = @"#([0-9a-fA-F]{2})?[0-9a-fA-F]{0,6}|([a-zA-Z]*)";
            _AllowTransparentColor = true;
            
            Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.RegEx;
            
            // _AllowTransparentColor was set to true just above, so the transparent-aware pattern
            // is the one installed here.
            Mask.EditMask = _AllowTransparentColor ? _MaskEditPatternTransparent : _MaskEditPattern;
            TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            StoreColorAsInteger = false;
            ShowThemeColors = false;
            ShowSystemColors = false;
            // Every edit value change repaints the owning editor, so the color box and the
            // nearest-color frame follow the new value.
            EditValueChanged += new EventHandler(RepositoryItemEwColorPicker_EditValueChanged);
        }

        /// <summary>
        /// Silently ignores null and arrays longer than cMaxArrayLength. Skips notification when
        /// the new array holds the same colors in the same order. Otherwise stores the given array
        /// itself and calls FireChanged.
        /// </summary>
        [Category("Behavior"), Description("Gets or sets an array of max 255 user-defined theme colors to display in the Theme panel of the dropdown window."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Color[] ThemeColors {
            get { return _ThemeColors; }
            set {
                if(value == null || value.Length > cMaxArrayLength) return;
                if(ArraysEqual(_ThemeColors, value)) return;
                _ThemeColors = value;
                FireChanged();
            }
        }

        /// <summary>
        /// Compares element by element in order; both arrays must be non-null. Color equality also
        /// compares names, so Color.Red and FromArgb(255, 255, 0, 0) count as different.
        /// </summary>
        private bool ArraysEqual(Color[] a, Color[] b) {
            if(a.Length != b.Length) return false;
            for(int i = 0; i < a.Length; i++) if(a[i] != b[i]) return false;
            return true;
        }

        /// <summary>
        /// Written only by ConvertToEditValue: cleared at the start of each conversion and set when
        /// NameStrict falls back to the nearest web color name.
        /// </summary>
        [Browsable(false)]
        public bool NearestColorSelected {
            get {
                return _NearestColorSelected;
            }
            private set {
                _NearestColorSelected = value;
            }
        }

        [Category("Appearance")]
        public Color BackColorWhenNearestColorSelected {
            // An Empty stored value means "use the default", so assigning Color.Empty brings back
            // Orange.
            get {
                if(!_BackColorWhenNearestColorSelected.IsEmpty) 
                    return _BackColorWhenNearestColorSelected; 
                else 
                    return cDefaultBackColorWhenNearestColorSelected; 
            }
            set {
                if(_BackColorWhenNearestColorSelected == value) {
                    return;
                }
                _BackColorWhenNearestColorSelected = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// base.Assign runs first, so the base settings are copied in every case. For a source of
        /// another type only those are taken, and the finally block still pairs BeginUpdate with
        /// EndUpdate. The fields below are written directly, bypassing their setters'
        /// notifications; NearestColorSelected is not copied.
        /// </summary>
        public override void Assign(RepositoryItem item) {
            var source = item as RepositoryItemWebColorEdit;
            BeginUpdate();
            try {
                base.Assign(item);
                if(source == null) return;
                // Copies the array reference, not its contents, so both items share one array.
                _ThemeColors = source.ThemeColors;
                _ColorTextFormat = source._ColorTextFormat;
                _AllowTransparentColor = source._AllowTransparentColor;
                _ShowThemeColors = source._ShowThemeColors;
                _BackColorWhenNearestColorSelected = source._BackColorWhenNearestColorSelected;
            }
            finally {
                EndUpdate();
            }
        }

        void RepositoryItemEwColorPicker_EditValueChanged(object sender, EventArgs e) {
            OwnerEdit.Invalidate();
        }

        public override BaseEditPainter CreatePainter() {
            return new WebColorEditPainter();
        }

        public override BaseEditViewInfo CreateViewInfo() {
            return new WebColorEditViewInfo(this);
        }

        /// <summary>
        /// Forwards to the base conversion and makes it callable from code in this assembly;
        /// GetColor and ConvertToEditValue use it.
        /// </summary>
        internal Color ConvertToColor(object editValue) {
            return base.ConvertToColor(editValue);
        }

        /// <summary>
        /// Gives Mask the WebMaskProperties type, whose designer-hidden members keep the mask set
        /// in Init out of the property grid.
        /// </summary>
        protected override global::DevExpress.XtraEditors.Mask.MaskProperties CreateMaskProperties() {
            return new WebMaskProperties();
        }
        
        /// <summary>
        /// Adds an entry to the default editor registry, pairing WebColorEdit as the control with
        /// this class as its settings and WebColorEditViewInfo as its view info.
        /// </summary>
        public static void RegisterEwColorPicker() {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(WebColorEdit), typeof(RepositoryItemWebColorEdit), typeof(WebColorEditViewInfo), new global::DevExpress.XtraEditors.Drawing.ColorEditPainter(), true,
                null, typeof(global::DevExpress.Accessibility.PopupEditAccessible)));
        }

        /// <summary>
        /// Ignores the format argument: the text shown is the edit value's ToString, already
        /// normalized by ConvertToEditValue; null shows as an empty string.
        /// </summary>
        public override string GetDisplayText(FormatInfo format, object editValue) {
            return editValue == null ? string.Empty : editValue.ToString();
        }

        /// <summary>
        /// No parsing: the typed value is wrapped unchanged, and WebColorEdit.ExtractParsedValue
        /// takes it back out as is.
        /// </summary>
        protected override ConvertEditValueEventArgs DoParseEditValue(object val) {
            return new ConvertEditValueEventArgs(val);
        }

        /// <summary>
        /// Normalizes any incoming value to lowercase text. Empty colors and colors with A, R, G
        /// and B all zero become an empty string, and so does Transparent when
        /// AllowTransparentColor is false. Any exception, including the NotSupportedException for
        /// an unknown format, is swallowed, and the method then returns the int 0 from
        /// Color.Empty.ToArgb() instead of a string.
        /// </summary>
        protected override object ConvertToEditValue(object val) {
            NearestColorSelected = false;
            try {
                var color = ConvertToColor(val);
                if(color.IsEmpty || (color.A == 0 && color.R == 0 && color.G == 0 && color.B == 0)) 
                    return string.Empty;
                if(!_AllowTransparentColor && 
                    (color == Color.Transparent)) return string.Empty;
                string result;
                var format = this.ColorTextFormat;
                switch(format) {
                    // Original keeps the value's own form where it can, and otherwise uses hex.
                    case ColorTextFormat.Original:
                        ColorConverter converter = new ColorConverter();
                        // For a known Color, the converter string is parsed back with
                        // ColorConverter and looked up by exact, case-sensitive name among the web
                        // colors. A known color that is not a web color falls back to hex.
                        if(val is Color) {
                            if(color.IsKnownColor) {
                                result = _RepositoryColorConverter.ConvertToString(color);
                                color = (Color)converter.ConvertFromString(result);
                                Color colorNativeName = _WebColors.SingleOrDefault(c => string.Compare(c.Name, color.Name)==0);
                                if(!colorNativeName.IsEmpty) 
                                    result = colorNativeName.Name;
                                else
                                    result = GetHexadecimalColorString(color);
                            }
                            else {
                                // A Color that is not a known color keeps the shared converter's
                                // string as is.
                                result = _RepositoryColorConverter.ConvertToString(color);
                            }
                        }
                        else {
                            // Any other value is compared through its lowercase ToString. A typed
                            // "Red" that matches a web name stays "red". SingleOrDefault returns
                            // the Empty default when nothing matches, which marks "not found" and
                            // selects hex.
                            result = val.ToString().ToLower();
                            Color colorName = _WebColors.SingleOrDefault(c => string.Compare(c.Name.ToLower(), result)==0);
                            if(colorName.IsEmpty)
                                result = GetHexadecimalColorString(color);
                        }
                        break;
                    // Hex drops the alpha byte: FromArgb(128, 255, 128, 0) becomes "#ff8000".
                    case ColorTextFormat.Hexadecimal:
                        result = GetHexadecimalColorString(color);
                        break;
                    // Name tries an exact web color name first, then the first web color with
                    // identical A, R, G and B, then hex. FirstOrDefault settles colors that share
                    // components, such as Aqua and Cyan, in favour of the one earlier in enum
                    // order.
                    case ColorTextFormat.Name:
                        var colorConverter = new ColorConverter();
                        result = _RepositoryColorConverter.ConvertToString(color);
                        color = (Color)colorConverter.ConvertFromString(result);
                        if(color.IsKnownColor) {
                            Color colorNativeName = _WebColors.SingleOrDefault(c => string.Compare(c.Name, color.Name)==0);
                            if(!colorNativeName.IsEmpty) 
                                result = colorNativeName.Name;
                            else {
                                Color colorComponent = _WebColors.FirstOrDefault(c => c.A == color.A && c.R == color.R && c.G == color.G && c.B == color.B);
                                if(!colorComponent.IsEmpty)
                                    result = colorComponent.Name;
                                else
                                    result = GetHexadecimalColorString(color);
                            }
                        }
                        else{
                            Color colorComponent = _WebColors.FirstOrDefault(c => c.A == color.A && c.R == color.R && c.G == color.G && c.B == color.B);
                            if(!colorComponent.IsEmpty)
                                result = _RepositoryColorConverter.ConvertToString(colorComponent);
                            else
                                result = GetHexadecimalColorString(color);
                        }
                        break;
                    // NameStrict always yields a web color name. It uses an exact known name when
                    // one exists, and otherwise the nearest one, which sets NearestColorSelected
                    // so the painter frames the color box.
                    case ColorTextFormat.NameStrict:
                        var colorConverter1 = new ColorConverter();
                        result = _RepositoryColorConverter.ConvertToString(color);
                        color = (Color)colorConverter1.ConvertFromString(result);
                        if(color.IsKnownColor) {
                            var colorNativeName = _WebColors.SingleOrDefault(c => string.Compare(c.Name, color.Name) == 0);
                            if (!colorNativeName.IsEmpty)
                            {
                                result = colorNativeName.Name; 
                                break;
                            }
                        }
                        result = GetNearestHtmlColorName(color); 
                        NearestColorSelected = true;
                        break;
                    default:
                        throw new NotSupportedException();
                }
                // Every switch path ends here, so names come out as, for example, "red" and hex
                // digits are lowercase.
                return result.ToLower();
            }
            catch { }
            Color black = Color.Empty;
            return black.ToArgb();
        }

        /// <summary>
        /// Picks the web color with the smallest Euclidean distance over R, G, B and A; for an
        /// opaque (250, 0, 0), Red scores sqrt(25) = 5. OrderBy is stable, so ties go to the color
        /// earlier in enum order. Transparent (A 0, R, G and B 255) is also a candidate.
        /// </summary>
        private string GetNearestHtmlColorName(Color color) {
            var nearestColor = _WebColors.Select(c => new { 
                c = c, 
                diff = Math.Sqrt(Math.Pow(c.R - color.R, 2) + Math.Pow(c.G - color.G, 2) + Math.Pow(c.B - color.B, 2) + Math.Pow(c.A - color.A, 2)) })
                .OrderBy(a => a.diff).Select(a => a.c).First();
            return nearestColor.Name;
        }

        /// <summary>
        /// Returns "transparent" only when transparency is allowed and the color equals
        /// Color.Transparent. Every other color becomes "#rrggbb" without its alpha.
        /// </summary>
        private string GetHexadecimalColorString(Color color) {
            if(_AllowTransparentColor && color == Color.Transparent)
                return string.Format("{0}", Color.Transparent.Name.ToLower());
            else
                return string.Format("#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B);
        }

        /// <summary>
        /// Backs WebColorEdit.Color: converts the owner's current edit value, and returns
        /// Color.Empty when there is no owner editor.
        /// </summary>
        internal Color GetColor() {
            if (OwnerEdit != null)
                return ConvertToColor(OwnerEdit.EditValue);
            return Color.Empty;
        }
    }

    /// <summary>
    /// Re-declares the mask members without setters and hides them from the designer and
    /// serialization, so they cannot be set through this type; reads still return the base values.
    /// </summary>
    [ToolboxItem(false)]
    public class WebMaskProperties : global::DevExpress.XtraEditors.Mask.MaskProperties {
        public WebMaskProperties() : base() { }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new global::DevExpress.XtraEditors.Mask.MaskType MaskType {
            get {
                return base.MaskType;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string EditMask {
            get {
                return base.EditMask;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool ShowPlaceHolders {
            get {
                return base.ShowPlaceHolders;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new char PlaceHolder {
            get {
                return base.PlaceHolder;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool UseMaskAsDisplayFormat {
            get {
                return base.UseMaskAsDisplayFormat;
            }
        }

    }
}
