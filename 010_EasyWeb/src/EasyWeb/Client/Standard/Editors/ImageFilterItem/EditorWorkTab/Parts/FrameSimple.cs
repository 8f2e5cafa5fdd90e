/*
 * Edits the settings of a simple frame image filter and moves them to and from an XElement. The
 * constructor fills the combos and applies defaults, SetControlValues loads the editors from XML,
 * and GetControlValues writes them back. Change handlers keep the visible editors and the stored
 * per-kind values in line with the selected frame kind, and each user edit calls OnContentChanged.
 * Three colour editors and their alpha sliders are shared between frame kinds, so the private
 * fields remember one value per role. The selected kind decides which remembered value is shown
 * and which field an edit updates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls;
using EasyWeb.Shared.Standard.ImageFilterItem;
using Zenrilin.Localization;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin.Xml;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    public partial class FrameSimple : ImageFilterPartBase
    {
        /// <summary>
        /// Used by SetFrameType when the FrameType attribute is missing or empty. No value is
        /// assigned here, so it holds the enum's default value.
        /// </summary>
        private readonly Types.FrameTypes rDefaultValue_FrameType;
        /// <summary>
        /// Fallback passed to SetComboEnumValueFromXElementXAttribute when the BrushType attribute
        /// cannot supply a kind.
        /// </summary>
        private readonly Types.FrameKinds rDefaultValue_FrameKind = Types.FrameKinds.Solid;
        private const bool cDefaultValue_UseShadow = false;
        /// <summary>
        /// The "BeginAndTopLeft" editor shows the gradient begin colour for the two linear kinds
        /// and the top-left corner colour for GradientFromCorners. These two fields keep each
        /// role's colour string so that switching kinds restores the right one. The other
        /// _Clr/_Alpha pairs below follow the same rule for the end/top-right and center/LGB-center
        /// editors.
        /// </summary>
        private string _ClrColor_BeginAndTopLeft_ColorBeginValue;
        private string _ClrColor_BeginAndTopLeft_ColorTopLeftValue;
        private byte _AlphaColor_BeginAndTopLeft_ColorBeginValue;
        private byte _AlphaColor_BeginAndTopLeft_ColorTopLeftValue;
        private string _ClrColor_EndAndTopRight_ColorEndValue;
        private string _ClrColor_EndAndTopRight_ColorTopRightValue;
        private byte _AlphaColor_EndAndTopRight_ColorEndValue;
        private byte _AlphaColor_EndAndTopRight_ColorTopRightValue;
        /// <summary>
        /// The center editor has two roles. The "Center" value is used by GradientFromCorners, and
        /// the "LGBCenter" value is the middle colour of a three-colour GradientGlobal.
        /// </summary>
        private string _ClrColor_CenterAndLGBCenter_ColorCenterValue;
        private byte _AlphaColor_CenterAndLGBCenter_ColorCenterValue;
        private string _ClrColor_CenterAndLGBCenter_ColorLGBCenterValue;
        private byte _AlphaColor_CenterAndLGBCenter_ColorLGBCenterValue;
        /// <summary>
        /// The last valid selections from the three combos. They are stored here by the change
        /// handlers, and GetFilterCaptionInfo and the kind-dependent branches read them instead of
        /// querying the combos again.
        /// </summary>
        private EnumLocalized<Types.FrameTypes> _SelectedFrameType;
        private EnumLocalized<Types.FrameKinds> _SelectedFrameKind;
        private EnumLocalized<LinearGradientMode> _SelectedLinearGradientType;

        /// <summary>
        /// Gets the Name of the parameter type used in `styl rámečku` category.
        /// </summary>
        protected override string ProcessorTypeName => !string.IsNullOrEmpty(this._ProcessorTypeName) ? this._ProcessorTypeName : (this._ProcessorTypeName = "FilterFrameSimple");

        /// <summary>
        /// Fixed priority value reported to the base class for this part.
        /// </summary>
        protected override int GetPriority() => 1;

        /// <summary>
        /// Recomputed on every read, so it always reflects the current selections.
        /// </summary>
        public override string FilterCaptionInfo => this.GetFilterCaptionInfo();

        /// <summary>
        /// Initializes a new instance of the <see cref="T:EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.FrameSimple"></see> class.
        /// </summary>
        public FrameSimple()
        {
            // The combos are filled before SetDefaultValues runs, because it selects index 0 in
            // each of them.
            this.InitializeComponent();
            this.InitializeCustom();
            this.SetDefaultValues();
            // The shared default style is applied only when TortadexApplication.RuntimeMode is
            // true. Otherwise the constructor stops after setting defaults.
            if (!Tortadex.Application.TortadexApplication.RuntimeMode)
                return;
            Tortadex.SharedItems.SharedResources.SetDefaultStyle((Control) this);
        }

        /// <summary>
        /// Rebuilds the item lists of the frame type, frame kind and gradient mode combos from
        /// their enums. The gradient mode items additionally get EnumResources.ResourceManager.
        /// Clearing first drops any items left by the designer.
        /// </summary>
        private void InitializeCustom()
        {
            this.cbxFrameType.Properties.Items.Clear();
            this.AddEnumToComboBoxEditItems<Types.FrameTypes>(this.cbxFrameType);
            this.cbxFrameKind.Properties.Items.Clear();
            this.AddEnumToComboBoxEditItems<Types.FrameKinds>(this.cbxFrameKind);
            this.cbxGradientType.Properties.Items.Clear();
            this.AddEnumToComboBoxEditItems<LinearGradientMode>(this.cbxGradientType, EnumResources.ResourceManager);
        }

        /// <summary>
        /// Nastaví výchozí hodnoty pro ovládací prvky.
        /// </summary>
        protected override void SetDefaultValues()
        {
            // Resets the visible editors and also the remembered per-kind colour strings and
            // alphas. After this, switching kinds shows the ImageFilterConstants defaults until
            // the user edits them.
            this.wfieDimensions.EditValue = ImageFilterConstants.cDefaultValue_FrameSize;
            this.clrColor_Main.Color = ImageFilterConstants.rDefaultValue_ColorMain;
            this.dxsColor_Main_AlphaChannel.Value = 255.0;
            this.clrColor_BottomRight.Color = ImageFilterConstants.rDefaultValue_ColorBottomRight;
            this.dxsColor_BottomRight_AlphaChannel.Value = 255.0;
            this.clrColor_BottomLeft.Color = ImageFilterConstants.rDefaultValue_ColorBottomLeft;
            this.dxsColor_BottomLeft_AlphaChannel.Value = 255.0;
            // The remembered colours are stored as the colour's Name string, which is the same
            // form clrCommons_ValueChanged stores from EditValue.ToString().
            this._ClrColor_BeginAndTopLeft_ColorBeginValue = ImageFilterConstants.rDefaultValue_ColorBegin.Name;
            this._ClrColor_BeginAndTopLeft_ColorTopLeftValue = ImageFilterConstants.rDefaultValue_ColorTopLeft.Name;
            this._ClrColor_EndAndTopRight_ColorEndValue = ImageFilterConstants.rDefaultValue_ColorEnd.Name;
            this._ClrColor_EndAndTopRight_ColorTopRightValue = ImageFilterConstants.rDefaultValue_ColorTopRight.Name;
            this._AlphaColor_BeginAndTopLeft_ColorBeginValue = byte.MaxValue;
            this._AlphaColor_BeginAndTopLeft_ColorTopLeftValue = byte.MaxValue;
            this._AlphaColor_EndAndTopRight_ColorEndValue = byte.MaxValue;
            this._AlphaColor_EndAndTopRight_ColorTopRightValue = byte.MaxValue;
            this._ClrColor_CenterAndLGBCenter_ColorCenterValue = ImageFilterConstants.rDefaultValue_ColorCenter.Name;
            this._ClrColor_CenterAndLGBCenter_ColorLGBCenterValue = ImageFilterConstants.rDefaultValue_ColorLGBCenter.Name;
            this._AlphaColor_CenterAndLGBCenter_ColorCenterValue = byte.MaxValue;
            this._AlphaColor_CenterAndLGBCenter_ColorLGBCenterValue = byte.MaxValue;
            // Selecting index 0 fires the combo change handlers. This sets the _Selected* fields
            // and the editor visibility for the first kind.
            this.cbxFrameType.SelectedIndex = 0;
            this.cbxFrameKind.SelectedIndex = 0;
            this.cbxGradientType.SelectedIndex = 0;
            this.chbGradientInFrameBounds.Checked = false;
            this.chbThreeColours.Checked = false;
            this.chbShadow.Checked = false;
            this.wceShadowColor.Color = ImageFilterConstants.rDefaultValue_ColorShadow;
            this.dxsShadowColor_Alpha.Value = 255.0;
            this.ntbShadowSize.Text = ImageFilterConstants.cDefaultValue_ShadowSize.ToString();
            this.chbAddShadowSizeToFrameSize.Checked = ImageFilterConstants.cDefaultValue_AddShadowSizeToFrameSize;
            this.wpieShadowOffset.EditValue = ImageFilterConstants.cDefaultValue_ShadowOffset;
        }

        /// <summary>
        /// Nastaví hodnoty popisků ovládacích prvků.
        /// </summary>
        /// <param name="xe">Prvek s vlastnostmi parametru.</param>
        /// <exception cref="T:System.ArgumentNullException"></exception>
        protected override void SetControlValues(XElement xe)
        {
            // Loads the editors in a fixed order: dimensions, frame type, frame kind (with its
            // colours), then shadow. Setting each editor fires its change handler, which raises
            // OnContentChanged.
            if (xe == null)
                throw new ArgumentNullException("XElement" + " " + nameof (xe));
            this.SetDimensions(xe);
            this.SetFrameType(xe);
            this.SetFrameKind(xe);
            this.SetShadow(xe);
        }

        /// <summary>
        /// Does nothing for a null element or one without attributes. If Shadow is false, only the
        /// checkbox is updated, and the other shadow editors keep whatever values they had.
        /// </summary>
        private void SetShadow(XElement xe)
        {
            if (xe == null || !xe.HasAttributes)
                return;
            this.chbShadow.Checked = xe.GetAttributeBoolean("Shadow", false);
            if (!this.chbShadow.Checked)
                return;
            // The pair editor takes "Y X" as one space-separated string. For example, ShadowY=3
            // and ShadowX=5 give "3 5". GetShadow reads the values back in the same order (index 0
            // is Y).
            this.wpieShadowOffset.EditValue = string.Format("{0} {1}", xe.GetAttribute("ShadowY"), xe.GetAttribute("ShadowX"));
            // The "Shadow" argument matches the one GetShadow passes to SetColorToAttribute, so
            // loading and saving use the same attribute naming. The alpha of the loaded colour is
            // then pushed to the slider separately.
            Color color = this.wceShadowColor.Color = this.GetColorFromAttribute(xe, ImageFilterConstants.rDefaultValue_ColorShadow, "Shadow");
            this.SetAlpha(this.dxsShadowColor_Alpha, color.A);
            this.ntbShadowSize.Text = xe.GetAttributeInt32("ShadowSize", ImageFilterConstants.cDefaultValue_ShadowSize).ToString();
            this.chbAddShadowSizeToFrameSize.Checked = xe.GetAttributeBoolean("AddShadowSizeToFrameSize", ImageFilterConstants.cDefaultValue_AddShadowSizeToFrameSize);
        }

        /// <summary>
        /// Nastaví stav pro WebQuadIntegerEdit umístění rámečku.
        /// </summary>
        /// <param name="xe"></param>
        private void SetDimensions(XElement xe)
        {
            // Builds the quad editor value in Top, Right, Bottom, Left order. For example,
            // attributes 5,10,5,10 give "5 10 5 10". GetControlValues reads Values[0..3] back in
            // that same order.
            if (xe == null || !xe.HasAttributes)
                return;
            this.wfieDimensions.EditValue = string.Format("{0} {1} {2} {3}", xe.GetAttribute("Top"), xe.GetAttribute("Right"), xe.GetAttribute("Bottom"), xe.GetAttribute("Left"));
        }

        private void SetFrameType(XElement xe)
        {
            // A missing or empty FrameType attribute falls back to rDefaultValue_FrameType.
            // Otherwise the string is parsed into the enum by EnumHelper.Parse.
            string str = xe.GetAttribute("FrameType", string.Empty);
            Types.FrameTypes frameTypes = !string.IsNullOrEmpty(str) ? EnumHelper.Parse<Types.FrameTypes>(str, true) : this.rDefaultValue_FrameType;
            this.cbxFrameType.SelectedItem = frameTypes;
        }

        /// <summary>
        /// Nastaví libovolný typ stetkovače.
        /// </summary>
        /// <param name="xe"></param>
        private void SetFrameKind(XElement xe)
        {
            xe.GetAttribute("BrushType", string.Empty);
            // Selects the combo from the BrushType attribute, with Solid as the fallback, and
            // returns the kind. The switch below then loads only the colours that kind uses.
            Types.FrameKinds cbxFrameKind = this.SetComboEnumValueFromXElementXAttribute<Types.FrameKinds>(this.cbxFrameKind, xe, "BrushType", this.rDefaultValue_FrameKind);
            switch (cbxFrameKind)
            {
                case Types.FrameKinds.GradientLateral:
                case Types.FrameKinds.GradientGlobal:
                    // Both linear kinds share SetLinearGradient. The flag is true only for
                    // GradientLateral, which stops loading after the begin and end colours.
                    this.SetLinearGradient(xe, cbxFrameKind == Types.FrameKinds.GradientLateral);
                    break;
                case Types.FrameKinds.GradientFromCorners:
                    // The corners kind loads the center colour first, because an empty Colors
                    // attribute derives all four corner colours from it.
                    this.chbGradientInFrameBounds.Checked = xe.GetAttributeBoolean("GradientInFrameBounds", false);
                    Color t;
                    this.clrColor_CenterAndLGBCenter.Color = t = this.GetColorFromAttribute(xe, ImageFilterConstants.rDefaultValue_ColorCenter, null, "Center");
                    byte alpha;
                    this.SetAlpha(this.dxsColor_CenterAndLGBCenter_AlphaChannel, alpha = t.A);
                    // Spaces are removed before splitting, so "A, B" and "A,B" parse the same way.
                    // Each comma-separated piece is converted by ColorConvert.ConvertFromString.
                    string str = xe.GetAttribute("Colors", string.Empty).Replace(" ", string.Empty);
                    if (str.Length > 0)
                    {
                        Color[] array = str.Split(new string[1]
                        {
                            ","
                        }, StringSplitOptions.None).Select(cos => (Color) ColorConvert.ConvertFromString(cos)).ToArray();
                        // Pads or truncates the list to exactly four entries, in top-left,
                        // top-right, bottom-right, bottom-left order. With two colours listed,
                        // entries 2 and 3 become default(Color), whose alpha is 0.
                        Array.Resize(ref array, 4);
                        if (array.Length == 0)
                            break;
                        this.clrColor_BeginAndTopLeft.EditValue = array[0];
                        this.SetAlpha(this.dxsColor_BeginAndTopLeft_AlphaChannel, array[0].A);
                        this.clrColor_EndAndTopRight.EditValue = array[1];
                        this.SetAlpha(this.dxsColor_EndAndTopRight_AlphaChannel, array[1].A);
                        this.clrColor_BottomRight.EditValue = array[2];
                        this.SetAlpha(this.dxsColor_BottomRight_AlphaChannel, array[2].A);
                        this.clrColor_BottomLeft.EditValue = array[3];
                        this.SetAlpha(this.dxsColor_BottomLeft_AlphaChannel, array[3].A);
                        break;
                    }
                    else
                    {
                        // When no Colors attribute is given, every corner gets the center colour's
                        // inverted colour. The corner sliders get the center alpha converted by
                        // GetPercentFromAlpha.
                        object obj = this.clrColor_EndAndTopRight.EditValue = this.clrColor_BottomRight.EditValue = this.clrColor_BottomLeft.EditValue = this.clrColor_CenterAndLGBCenter.Color.GetInvertedColor();
                        this.clrColor_BeginAndTopLeft.EditValue = obj;
                        this.dxsColor_BeginAndTopLeft_AlphaChannel.Value = this.dxsColor_EndAndTopRight_AlphaChannel.Value = this.dxsColor_BottomRight_AlphaChannel.Value = this.dxsColor_BottomLeft_AlphaChannel.Value = this.GetPercentFromAlpha(alpha);
                        break;
                    }
                case Types.FrameKinds.Solid:
                default:
                    // Solid, and any kind not listed above, reads the main colour with no extra
                    // name arguments and sets its slider from that colour's alpha.
                    this.clrColor_Main.Color = this.GetColorFromAttribute(xe, ImageFilterConstants.rDefaultValue_ColorMain);
                    this.SetAlpha(this.dxsColor_Main_AlphaChannel, this.clrColor_Main.Color.A);
                    break;
            }
        }

        /// <summary>
        /// Loads the begin and end colours for both linear kinds. The gradient mode, the
        /// three-colour flag and the middle colour are read only when aAxial is false. The middle
        /// colour is read only if LinearGradientThreeColours is true.
        /// </summary>
        private void SetLinearGradient(XElement xe, bool aAxial)
        {
            Color color;
            this.clrColor_BeginAndTopLeft.Color = color = this.GetColorFromAttribute(xe, ImageFilterConstants.rDefaultValue_ColorBegin, null, "Begin");
            this.SetAlpha(this.dxsColor_BeginAndTopLeft_AlphaChannel, color.A);
            this.clrColor_EndAndTopRight.Color = color = this.GetColorFromAttribute(xe, ImageFilterConstants.rDefaultValue_ColorEnd, null, "End");
            this.SetAlpha(this.dxsColor_EndAndTopRight_AlphaChannel, color.A);
            if (aAxial)
                return;
            // A missing GradientMode attribute falls back to BackwardDiagonal.
            this.SetComboEnumValueFromXElementXAttribute<LinearGradientMode>(this.cbxGradientType, xe, "GradientMode", LinearGradientMode.BackwardDiagonal);
            this.chbThreeColours.Checked = xe.GetAttributeBoolean("LinearGradientThreeColours", false);
            if (!this.chbThreeColours.Checked)
                return;
            this.clrColor_CenterAndLGBCenter.Color = color = this.GetColorFromAttribute(xe, ImageFilterConstants.rDefaultValue_ColorCenter, null, "Center");
            this.SetAlpha(this.dxsColor_CenterAndLGBCenter_AlphaChannel, color.A);
        }

        /// <summary>
        /// Vrátí nastavení z formulářových ovládacích prvků, které jsou uloženy v XElement.
        /// </summary>
        /// <param name="xe">Prvek s vlastnostmi parametru.</param>
        protected override XElement GetControlValues(XElement xe)
        {
            // Writes the attributes in the same shape SetControlValues reads. The frame type goes
            // first, then the four sides as Top, Right, Bottom, Left from the quad editor's Values
            // list.
            this.SetXElementXAttributeEnumValueFromCombo<Types.FrameTypes>(this.cbxFrameType, xe, "FrameType");
            List<int?> list = this.wfieDimensions.Values.ToList();
            xe.SetAttributeInt32("Top", list[0]);
            xe.SetAttributeInt32("Right", list[1]);
            xe.SetAttributeInt32("Bottom", list[2]);
            xe.SetAttributeInt32("Left", list[3]);
            // The returned selection decides which colour attributes are written. With no
            // selection in the kind combo, no brush colours are written, but the shadow attributes
            // still are.
            EnumLocalized<Types.FrameKinds>? comboBoxEnumValue = this.SetXElementXAttributeEnumValueFromCombo<Types.FrameKinds>(this.cbxFrameKind, xe, "BrushType");
            Types.FrameKinds? frameKind = comboBoxEnumValue.HasValue ? (Types.FrameKinds?) (Types.FrameKinds) comboBoxEnumValue.Value : null;
            if (frameKind.HasValue)
            {
                switch (frameKind.Value)
                {
                    case Types.FrameKinds.Solid:
                        // Solid writes a single colour with no name arguments, mirroring the read
                        // in SetFrameKind.
                        this.SetColorToAttribute(xe, this.clrColor_Main.Color, this.GetAlpha(this.dxsColor_Main_AlphaChannel));
                        break;
                    case Types.FrameKinds.GradientGlobal:
                    case Types.FrameKinds.GradientLateral:
                        this.SetColorToAttribute(xe, this.clrColor_BeginAndTopLeft.Color, this.GetAlpha(this.dxsColor_BeginAndTopLeft_AlphaChannel), null, "Begin");
                        this.SetColorToAttribute(xe, this.clrColor_EndAndTopRight.Color, this.GetAlpha(this.dxsColor_EndAndTopRight_AlphaChannel), null, "End");
                        // GradientLateral stops after begin and end. GradientGlobal also writes
                        // the mode, the three-colour flag and the center colour, and writes the
                        // center colour even when the three-colour box is unchecked.
                        if (frameKind.Value != Types.FrameKinds.GradientGlobal)
                            break;
                        this.SetXElementXAttributeEnumValueFromCombo<LinearGradientMode>(this.cbxGradientType, xe, "GradientMode");
                        xe.SetAttributeBoolean("LinearGradientThreeColours", this.chbThreeColours.Checked);
                        this.SetColorToAttribute(xe, this.clrColor_CenterAndLGBCenter.Color, this.GetAlpha(this.dxsColor_CenterAndLGBCenter_AlphaChannel), null, "Center");
                        break;
                    case Types.FrameKinds.GradientFromCorners:
                        this.SetColorToAttribute(xe, this.clrColor_CenterAndLGBCenter.Color, this.GetAlpha(this.dxsColor_CenterAndLGBCenter_AlphaChannel), null, "Center");
                        // The corner order here (top-left, top-right, bottom-right, bottom-left)
                        // must match the array indexes used when SetFrameKind parses the Colors
                        // attribute.
                        List<string> values = new List<string>()
                        {
                            this.GetColorString(this.clrColor_BeginAndTopLeft.Color, this.GetAlpha(this.dxsColor_BeginAndTopLeft_AlphaChannel)),
                            this.GetColorString(this.clrColor_EndAndTopRight.Color, this.GetAlpha(this.dxsColor_EndAndTopRight_AlphaChannel)),
                            this.GetColorString(this.clrColor_BottomRight.Color, this.GetAlpha(this.dxsColor_BottomRight_AlphaChannel)),
                            this.GetColorString(this.clrColor_BottomLeft.Color, this.GetAlpha(this.dxsColor_BottomLeft_AlphaChannel))
                        };
                        string str = string.Join(",", values.ToArray());
                        if (str.Length > 0)
                            xe.SetAttributeString("Colors", str, false);
                        xe.SetAttributeBoolean("GradientInFrameBounds", this.chbGradientInFrameBounds.Checked);
                        break;
                }
            }
            this.GetShadow(xe);
            return xe;
        }

        private void GetShadow(XElement xe)
        {
            // The Shadow flag is always written. The offset, colour, size and size flag are
            // written only when it is true, which matches SetShadow ignoring them otherwise.
            xe.SetAttributeBoolean("Shadow", this.chbShadow.Checked);
            if (!this.chbShadow.Checked)
                return;
            List<int?> list = this.wpieShadowOffset.Values.ToList();
            xe.SetAttributeInt32("ShadowY", list[0]);
            xe.SetAttributeInt32("ShadowX", list[1]);
            this.SetColorToAttribute(xe, this.wceShadowColor.Color, this.GetAlpha(this.dxsShadowColor_Alpha), "Shadow", null);
            // An empty size box has no value, so null is passed for ShadowSize. A value is
            // truncated to int, so 4.7 would be written as 4.
            xe.SetAttributeInt32("ShadowSize", this.ntbShadowSize.Value.HasValue ? (int?) (int) this.ntbShadowSize.Value.Value : null);
            xe.SetAttributeBoolean("AddShadowSizeToFrameSize", this.chbAddShadowSizeToFrameSize.Checked);
        }

        /// <summary>
        /// Shared handler for editors whose changes need no extra logic besides the content-changed
        /// notification.
        /// </summary>
        private void control_ValueChanged(object sender, EventArgs e) => this.OnContentChanged();

        /// <summary>
        /// Wired to both SelectedValueChanged and EditValueChanged, so one change can run it twice.
        /// A negative index, meaning nothing is selected, is ignored.
        /// </summary>
        private void cbxFrameKind_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cbxFrameKind.SelectedIndex < 0)
                return;
            this.SetColorControlsByFrameKind();
            this.SetGradientToPictureEdge();
            this.OnContentChanged();
        }

        /// <summary>
        /// Nastaví barevné ovládací prvky v závislosti na vybraném druhu rámečku.
        /// </summary>
        private void SetColorControlsByFrameKind()
        {
            // Records the new kind, then rearranges the panels inside pnlBrushTopProperties. It
            // also loads the shared editors with the values remembered for that kind, so each kind
            // keeps its own colours when the user switches back and forth.
            EnumLocalized<Types.FrameKinds>? selectedEnumValue = this.GetSelectedEnumValueFromComboBoxEdit<Types.FrameKinds>(this.cbxFrameKind);
            if (!selectedEnumValue.HasValue)
                return;
            this._SelectedFrameKind = selectedEnumValue.Value;
            switch (this._SelectedFrameKind.Value)
            {
                case Types.FrameKinds.GradientLateral:
                case Types.FrameKinds.GradientGlobal:
                    // The main-colour editors are used only by Solid, so they are hidden for every
                    // gradient kind.
                    this.lblColor_Main.Visible = this.clrColor_Main.Visible = this.dxsColor_Main_AlphaChannel.Visible = false;
                    this.pnlLinearGradientDirection.Visible = this._SelectedFrameKind == Types.FrameKinds.GradientGlobal;
                    this.pnlBrushTopProperties.Visible = true;
                    if (this._SelectedFrameKind == Types.FrameKinds.GradientGlobal)
                    {
                        // For GradientGlobal, the center panel's visibility and the end panel's
                        // position depend on the three-colour checkbox. The center panel is moved
                        // to the top row.
                        this.SetControlsByThreeColoursControl();
                        this.pnlBrushCenterProperties.Location = new Point(this.pnlBrushCenterProperties.Location.X, 0);
                    }
                    else
                    {
                        // GradientLateral has no middle colour. The end panel moves into the
                        // center panel's column so there is no gap.
                        this.pnlBrushCenterProperties.Visible = false;
                        this.pnlBrushEndAndTopRightProperties.Location = new Point(this.pnlBrushCenterProperties.Location.X, this.pnlBrushEndAndTopRightProperties.Location.Y);
                    }
                    this.lblColor_BeginAndTopLeft.Text = EnumResources.SwitchBoxPage_lblColorValuesBegin;
                    this.lblColor_EndAndTopRight.Text = EnumResources.SwitchBoxPage_lblColorValuesEnd;
                    this.pnlBrushBottomProperties.Visible = false;
                    // Putting the remembered strings into the shared editors fires
                    // Colors_EditValueChanged. This writes them back into the same per-kind
                    // fields, because _SelectedFrameKind is already updated.
                    this.clrColor_BeginAndTopLeft.EditValue = this._ClrColor_BeginAndTopLeft_ColorBeginValue;
                    this.clrColor_EndAndTopRight.EditValue = this._ClrColor_EndAndTopRight_ColorEndValue;
                    this.SetAlpha(this.dxsColor_BeginAndTopLeft_AlphaChannel, this._AlphaColor_BeginAndTopLeft_ColorBeginValue);
                    this.SetAlpha(this.dxsColor_EndAndTopRight_AlphaChannel, this._AlphaColor_EndAndTopRight_ColorEndValue);
                    break;
                case Types.FrameKinds.GradientFromCorners:
                    this.lblColor_Main.Visible = this.clrColor_Main.Visible = this.dxsColor_Main_AlphaChannel.Visible = false;
                    this.pnlLinearGradientDirection.Visible = false;
                    this.pnlBrushTopProperties.Visible = true;
                    this.lblColor_BeginAndTopLeft.Text = EnumResources.SwitchBoxPage_lblColorTopLeft;
                    this.lblColor_EndAndTopRight.Text = EnumResources.SwitchBoxPage_lblColorTopRight;
                    this.pnlBrushCenterProperties.Visible = true;
                    // For corners, the center panel lines up with the top-left slider row, and the
                    // end panel moves to the bottom-right editor's column. This gives a 2x2 corner
                    // layout with the center colour between.
                    this.pnlBrushCenterProperties.Location = new Point(this.pnlBrushCenterProperties.Location.X, this.dxsColor_BeginAndTopLeft_AlphaChannel.Location.Y);
                    this.pnlBrushEndAndTopRightProperties.Location = new Point(this.clrColor_BottomRight.Location.X, this.pnlBrushEndAndTopRightProperties.Location.Y);
                    this.clrColor_CenterAndLGBCenter.EditValue = this._ClrColor_CenterAndLGBCenter_ColorCenterValue;
                    this.SetAlpha(this.dxsColor_CenterAndLGBCenter_AlphaChannel, this._AlphaColor_CenterAndLGBCenter_ColorCenterValue);
                    this.pnlBrushBottomProperties.Visible = true;
                    this.clrColor_BeginAndTopLeft.EditValue = this._ClrColor_BeginAndTopLeft_ColorTopLeftValue;
                    this.clrColor_EndAndTopRight.EditValue = this._ClrColor_EndAndTopRight_ColorTopRightValue;
                    this.SetAlpha(this.dxsColor_BeginAndTopLeft_AlphaChannel, this._AlphaColor_BeginAndTopLeft_ColorTopLeftValue);
                    this.SetAlpha(this.dxsColor_EndAndTopRight_AlphaChannel, this._AlphaColor_EndAndTopRight_ColorTopRightValue);
                    break;
                case Types.FrameKinds.Solid:
                    // Solid shows only the main colour. The begin, end, center and bottom panels
                    // all sit inside pnlBrushTopProperties, so hiding it hides them too.
                    this.lblColor_Main.Visible = this.clrColor_Main.Visible = this.dxsColor_Main_AlphaChannel.Visible = true;
                    this.pnlLinearGradientDirection.Visible = false;
                    this.pnlBrushTopProperties.Visible = false;
                    this.pnlBrushCenterProperties.Visible = false;
                    this.pnlBrushBottomProperties.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Událost typu okraje.
        /// </summary>
        private void cbxFrameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection leaves the previous frame type in place. A valid selection updates the
            // caption source and notifies listeners.
            EnumLocalized<Types.FrameTypes>? selectedEnumValue = this.GetSelectedEnumValueFromComboBoxEdit<Types.FrameTypes>(this.cbxFrameType);
            if (!selectedEnumValue.HasValue)
                return;
            this._SelectedFrameType = selectedEnumValue.Value;
            this.OnContentChanged();
        }

        /// <summary>Událost typu okraje.</summary>
        private void cbxGradientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the gradient mode used in the GradientGlobal caption. No selection leaves the
            // previous value and sends no notification.
            EnumLocalized<LinearGradientMode>? selectedEnumValue = this.GetSelectedEnumValueFromComboBoxEdit<LinearGradientMode>(this.cbxGradientType);
            if (!selectedEnumValue.HasValue)
                return;
            this._SelectedLinearGradientType = selectedEnumValue.Value;
            this.OnContentChanged();
        }

        private void chbGradientInFrameBounds_CheckedChanged(object sender, EventArgs e) => this.OnContentChanged();

        /// <summary>
        /// The layout is changed only for GradientGlobal. For other kinds, the center panel's
        /// visibility is controlled by SetColorControlsByFrameKind alone.
        /// </summary>
        private void chbThreeColours_CheckedChanged(object sender, EventArgs e)
        {
            this.OnContentChanged();
            if (this._SelectedFrameKind != Types.FrameKinds.GradientGlobal)
                return;
            this.SetControlsByThreeColoursControl();
        }

        /// <summary>
        /// When checked, the center panel shows the remembered LGB-center colour and alpha, and the
        /// end panel moves to the bottom-right column. When unchecked, the end panel takes the
        /// center panel's column.
        /// </summary>
        private void SetControlsByThreeColoursControl()
        {
            this.pnlBrushCenterProperties.Visible = this.chbThreeColours.Checked;
            if (this.chbThreeColours.Checked)
            {
                this.clrColor_CenterAndLGBCenter.EditValue = this._ClrColor_CenterAndLGBCenter_ColorLGBCenterValue;
                this.SetAlpha(this.dxsColor_CenterAndLGBCenter_AlphaChannel, this._AlphaColor_CenterAndLGBCenter_ColorLGBCenterValue);
                this.pnlBrushEndAndTopRightProperties.Location = new Point(this.clrColor_BottomRight.Location.X, this.pnlBrushEndAndTopRightProperties.Location.Y);
            }
            else
                this.pnlBrushEndAndTopRightProperties.Location = new Point(this.pnlBrushCenterProperties.Location.X, this.pnlBrushEndAndTopRightProperties.Location.Y);
        }

        /// <summary>
        /// The gradient-in-frame-bounds option applies only to the corners kind, so it is hidden
        /// for every other kind.
        /// </summary>
        private void SetGradientToPictureEdge()
        {
            this.chbGradientInFrameBounds.Visible = this._SelectedFrameKind == Types.FrameKinds.GradientFromCorners;
        }

        /// <summary>
        /// For kinds other than GradientGlobal, the caption is "{frame type}, {kind in lower
        /// case}". GradientGlobal uses the localized Lang_ThreeColors or Lang_TwoColors format
        /// instead. That format gets the frame type, the lower-case kind and the lower-case
        /// gradient mode as arguments 0, 1 and 2.
        /// </summary>
        private string GetFilterCaptionInfo()
        {
            if (this._SelectedFrameKind != Types.FrameKinds.GradientGlobal)
                return string.Format("{0}, {1}", this._SelectedFrameType, this._SelectedFrameKind.ToString().ToLower());
            return this.chbThreeColours.Checked ? string.Format((string) this.Lang_ThreeColors, this._SelectedFrameType, this._SelectedFrameKind.ToString().ToLower(), this._SelectedLinearGradientType.ToString().ToLower()) : string.Format((string) this.Lang_TwoColors, this._SelectedFrameType, this._SelectedFrameKind.ToString().ToLower(), this._SelectedLinearGradientType.ToString().ToLower());
        }

        /// <summary>
        /// Wired only to the begin/top-left, end/top-right and center sliders. It stores the
        /// slider's alpha into the field for the current kind's role, so
        /// SetColorControlsByFrameKind can restore it later.
        /// </summary>
        private void dxsCommons_AlphaChanged(Control obj)
        {
            this.OnContentChanged();
            // Only the three shared sliders have per-kind memory. The other sliders just raise the
            // change notification.
            if (!(obj.Equals(this.dxsColor_BeginAndTopLeft_AlphaChannel) || obj.Equals(this.dxsColor_EndAndTopRight_AlphaChannel) || obj.Equals(this.dxsColor_CenterAndLGBCenter_AlphaChannel)))
                return;
            // The center slider's value is stored as the LGB-center alpha under GradientGlobal and
            // as the corner-center alpha under GradientFromCorners. It is not stored under any
            // other kind.
            if (obj.Equals(this.dxsColor_CenterAndLGBCenter_AlphaChannel))
            {
                if (this._SelectedFrameKind == Types.FrameKinds.GradientGlobal)
                    this._AlphaColor_CenterAndLGBCenter_ColorLGBCenterValue = this.GetAlpha(this.dxsColor_CenterAndLGBCenter_AlphaChannel);
                else if (this._SelectedFrameKind == Types.FrameKinds.GradientFromCorners)
                    this._AlphaColor_CenterAndLGBCenter_ColorCenterValue = this.GetAlpha(this.dxsColor_CenterAndLGBCenter_AlphaChannel);
                return;
            }
            // Both alphas are read, but only the one for the slider that changed is stored. Begin
            // and end go to the linear-kind fields, and top-left and top-right go to the corner
            // fields.
            byte alpha1 = this.GetAlpha(this.dxsColor_BeginAndTopLeft_AlphaChannel);
            byte alpha2 = this.GetAlpha(this.dxsColor_EndAndTopRight_AlphaChannel);
            if (this._SelectedFrameKind == Types.FrameKinds.GradientGlobal || this._SelectedFrameKind == Types.FrameKinds.GradientLateral)
            {
                if (obj.Equals(this.dxsColor_BeginAndTopLeft_AlphaChannel))
                    this._AlphaColor_BeginAndTopLeft_ColorBeginValue = alpha1;
                else
                    this._AlphaColor_EndAndTopRight_ColorEndValue = alpha2;
            }
            else if (this._SelectedFrameKind == Types.FrameKinds.GradientFromCorners)
            {
                if (obj.Equals(this.dxsColor_BeginAndTopLeft_AlphaChannel))
                    this._AlphaColor_BeginAndTopLeft_ColorTopLeftValue = alpha1;
                else
                    this._AlphaColor_EndAndTopRight_ColorTopRightValue = alpha2;
            }
        }

        /// <summary>
        /// Reached from Colors_EditValueChanged for the three shared editors. It records the
        /// changed editor's EditValue text into the per-kind field for the current kind.
        /// </summary>
        private void clrCommons_ValueChanged(object sender, EventArgs e)
        {
            this.OnContentChanged();
            bool isBeginEditor = sender.Equals(this.clrColor_BeginAndTopLeft);
            bool isEndEditor = sender.Equals(this.clrColor_EndAndTopRight);
            bool isCenterEditor = sender.Equals(this.clrColor_CenterAndLGBCenter);
            if (!(isBeginEditor | isEndEditor | isCenterEditor))
                return;
            string colorBeginAndTopLeft = this.clrColor_BeginAndTopLeft.EditValue.ToString();
            string endAndTopRight = this.clrColor_EndAndTopRight.EditValue.ToString();
            string andLgbCenter = this.clrColor_CenterAndLGBCenter.EditValue.ToString();
            // Under GradientLateral a center edit is not recorded, because that kind hides the
            // center panel. Under Solid nothing is recorded.
            if (this._SelectedFrameKind == Types.FrameKinds.GradientGlobal || this._SelectedFrameKind == Types.FrameKinds.GradientLateral)
            {
                if (isBeginEditor)
                    this._ClrColor_BeginAndTopLeft_ColorBeginValue = colorBeginAndTopLeft;
                else if (isEndEditor)
                    this._ClrColor_EndAndTopRight_ColorEndValue = endAndTopRight;
                else
                {
                    if (!(isCenterEditor && this._SelectedFrameKind == Types.FrameKinds.GradientGlobal))
                        return;
                    this._ClrColor_CenterAndLGBCenter_ColorLGBCenterValue = andLgbCenter;
                }
            }
            else
            {
                if (this._SelectedFrameKind != Types.FrameKinds.GradientFromCorners)
                    return;
                if (isBeginEditor)
                    this._ClrColor_BeginAndTopLeft_ColorTopLeftValue = colorBeginAndTopLeft;
                else if (isEndEditor)
                    this._ClrColor_EndAndTopRight_ColorTopRightValue = endAndTopRight;
                else
                {
                    if (!isCenterEditor)
                        return;
                    this._ClrColor_CenterAndLGBCenter_ColorCenterValue = andLgbCenter;
                }
            }
        }

        /// <summary>
        /// Exchanges the two editors' values, but only when both are visible.
        /// </summary>
        private void ChangeColors(WebColorEdit aaa, WebColorEdit bbb)
        {
            if (!aaa.Visible || !bbb.Visible)
                return;
            object obj = aaa.EditValue;
            aaa.EditValue = bbb.EditValue;
            bbb.EditValue = obj;
        }

        /// <summary>
        /// A drag starts only on a left-button press inside the colour box of the editor. The
        /// editor itself is the drag data, and copy, move and link are all allowed.
        /// </summary>
        private void clrColor_MouseDown(object sender, MouseEventArgs e)
        {
            WebColorEdit ctl = (WebColorEdit) sender;
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left || !ctl.ColorBoxRect.Contains(e.Location))
                return;
            ctl.DoDragDrop(ctl, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
        }

        /// <summary>
        /// Shift chooses Move and Ctrl chooses Copy. With neither key, Link is used, and Shift wins
        /// when both are held. Data that is not a WebColorEdit, or a drop onto the source editor,
        /// leaves the effect as it was.
        /// </summary>
        private void SetDragDropEffect(object sender, DragEventArgs e)
        {
            WebColorEdit data = (WebColorEdit) e.Data.GetData(typeof (WebColorEdit));
            WebColorEdit ctl = (WebColorEdit) sender;
            if (data == null || data.Equals(ctl))
                return;
            e.Effect = (Control.ModifierKeys & Keys.Shift) == Keys.Shift ? DragDropEffects.Move : (Control.ModifierKeys & Keys.Control) == Keys.Control ? DragDropEffects.Copy : DragDropEffects.Link;
        }

        private void clrColor_DragEnter(object sender, DragEventArgs e) => this.SetDragDropEffect(sender, e);

        private void clrColor_DragOver(object sender, DragEventArgs e) => this.SetDragDropEffect(sender, e);

        /// <summary>
        /// The target always takes the source's value. Move then clears the source, and Link gives
        /// the source the target's old value, which swaps them. For example, dragging blue onto red
        /// with Link leaves the target blue and the source red. Copy leaves the source unchanged.
        /// </summary>
        private void clrColor_DragDrop(object sender, DragEventArgs e)
        {
            WebColorEdit data = (WebColorEdit) e.Data.GetData(typeof (WebColorEdit));
            WebColorEdit webColorEdit = (WebColorEdit) sender;
            if (data == null || data.Equals(webColorEdit))
                return;
            string editValue = webColorEdit.EditValue.ToString();
            webColorEdit.EditValue = data.EditValue.ToString();
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
                data.EditValue = string.Empty;
            if ((e.Effect & DragDropEffects.Link) != DragDropEffects.Link)
                return;
            data.EditValue = editValue;
        }

        /// <summary>
        /// Handler for sliders without per-kind memory (main, bottom corners, shadow). It only
        /// notifies.
        /// </summary>
        private void XtraSlider_ValueChanged(Control aControl) => this.OnContentChanged();

        /// <summary>
        /// Every colour editor enables or disables its own alpha slider. The begin and end branches
        /// skip a direct OnContentChanged call because clrCommons_ValueChanged raises it.
        /// </summary>
        private void Colors_EditValueChanged(object sender, EventArgs e)
        {
            if (sender == this.clrColor_Main)
            {
                this.OnContentChanged();
                this.SetAlphaControlEnabled(this.clrColor_Main, this.dxsColor_Main_AlphaChannel);
            }
            else if (sender == this.clrColor_BeginAndTopLeft)
            {
                this.SetAlphaControlEnabled(this.clrColor_BeginAndTopLeft, this.dxsColor_BeginAndTopLeft_AlphaChannel);
                this.clrCommons_ValueChanged(sender, e);
            }
            else if (sender == this.clrColor_EndAndTopRight)
            {
                this.SetAlphaControlEnabled(this.clrColor_EndAndTopRight, this.dxsColor_EndAndTopRight_AlphaChannel);
                this.clrCommons_ValueChanged(sender, e);
            }
            else if (sender == this.clrColor_BottomLeft)
            {
                this.OnContentChanged();
                this.SetAlphaControlEnabled(this.clrColor_BottomLeft, this.dxsColor_BottomLeft_AlphaChannel);
            }
            else if (sender == this.clrColor_BottomRight)
            {
                this.OnContentChanged();
                this.SetAlphaControlEnabled(this.clrColor_BottomRight, this.dxsColor_BottomRight_AlphaChannel);
            }
            else
            {
                if (sender != this.clrColor_CenterAndLGBCenter)
                    return;
                this.OnContentChanged();
                this.SetAlphaControlEnabled(this.clrColor_CenterAndLGBCenter, this.dxsColor_CenterAndLGBCenter_AlphaChannel);
                this.clrCommons_ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// A transparent or empty colour disables the slider. Any other colour enables it.
        /// </summary>
        private void SetAlphaControlEnabled(
          WebColorEdit aWebColorEdit,
          XtraSlider aAlphaControl)
        {
            if (aWebColorEdit.Color == Color.Transparent || aWebColorEdit.Color.IsEmpty)
                aAlphaControl.Enabled = false;
            else
                aAlphaControl.Enabled = true;
        }

        private void rbu_CheckedChanged(object sender, EventArgs e) => this.OnContentChanged();

        /// <summary>
        /// Shows the shadow detail panel only while shadows are on. The panel's own values are kept
        /// when it is hidden.
        /// </summary>
        private void chbShadow_CheckedChanged(object sender, EventArgs e)
        {
            this.OnContentChanged();
            this.pnlShadow.Visible = this.chbShadow.Checked;
        }

        /// <summary>
        /// Places the shadow block 6 pixels below whichever ends lower, the brush flow panel or the
        /// frame type combo. For example, a flow panel at Y=40 with height 120 ends at 160, and a
        /// combo at Y=10 with height 20 ends at 30. The larger is 160, so the block moves to Y=166.
        /// </summary>
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            this.pnlShadowLayout.Location = new Point(this.pnlShadowLayout.Location.X, 6 + Math.Max(this.flowLayoutPanel1.Location.Y + this.flowLayoutPanel1.Height, this.cbxFrameType.Location.Y + this.cbxFrameType.Height));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only when disposing explicitly, then lets the base
            // class release its own resources.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
