/*
 * Provides an editor part where the user picks a color filter type and sets its parameters, then
 * stores them as attributes of an XElement. SetControlValues reads FilterType plus Value or Color
 * into the fields and controls, and GetControlValues writes them back from the controls. The
 * slider tbcRedAndGeneralValue is shared: it holds the red component in Colorize mode and the
 * single value in Brightness, Contrast and Saturation modes. Because of that, _Red, _Brightness,
 * _Contrast and _Saturation keep each quantity separately, so switching types restores the last
 * value. Handlers for the combo, checkbox, color edit and sliders call OnContentChanged and
 * rearrange which controls are visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Tortadex.Application;
using Tortadex.SharedItems;
using Zenrilin.Localization;
using EasyWeb.Shared.Standard.ImageFilterItem;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin.Xml;
using EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    /// <summary>
    /// Parta implementujici barevny filtr
    /// </summary>
    public class ColorFilter : ImageFilterPartBase
    {
        /// <summary>
        /// Red component of the Colorize color, kept apart from the shared slider, which may hold a
        /// scalar value instead; GetColorStringFromTrackBars builds the color from it.
        /// </summary>
        private int _Red;
        /// <summary>
        /// Per-type scalar values that survive while the shared slider shows another type; they are
        /// set from XML, from defaults and from tbc_ValueChanged.
        /// </summary>
        private float _Brightness;
        private float _Contrast;
        private float _Saturation;
        private System.ComponentModel.IContainer components;
        private WebColorEdit clrColor;
        /// <summary>
        /// Shared slider: red component (0 to 255) for Colorize with components, otherwise the
        /// single value of the selected brightness, contrast or saturation filter.
        /// </summary>
        private XtraSlider tbcRedAndGeneralValue;
        private ComboBoxEdit cbxFilterType;
        private XtraSlider tbcGreen;
        private XtraSlider tbcBlue;
        private LabelControl lblFilterType;
        private Panel pnlColorComponents;
        private CheckEdit chbColorComponents;
        private FlowLayoutPanel pnlFilterControls;
        private LabelControl lblBlue;
        private LabelControl lblGreen;
        private LabelControl lblRed;
        private Panel pnlColor;
        private LabelControl labelControl1;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_Value;
        private LocalizableString Lang_Red;


        /// <summary>
        /// Jmeno procesoru formulare
        /// </summary>
        protected override string ProcessorTypeName
        {
            // Returns the cached name when one is set, otherwise stores "FilterColor" in
            // _ProcessorTypeName and returns it.
            get
            {
                if (!string.IsNullOrEmpty(_ProcessorTypeName))
                {
                    return _ProcessorTypeName;
                }

                return _ProcessorTypeName = "FilterColor";
            }
        }

        /// <summary>
        /// Metoda vraci poradi controlu pri vkladani do interniho kontejneru
        /// </summary>
        /// <returns></returns>
        protected override int GetPriority()
        {
            return 3;
        }

        /// <summary>
        /// Sepia is the selection after SetDefaultValues and the fallback passed when the
        /// FilterType attribute is read.
        /// </summary>
        private readonly ColorFilterTypes rDefaultValue_FilterType = ColorFilterTypes.Sepia;
        /// <summary>
        /// Last valid combo selection; tbc_ValueChanged compares it to decide which field the
        /// shared slider writes to.
        /// </summary>
        private EnumLocalized<ColorFilterTypes> _SelectedColorFilterType;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ColorFilter()
        {
            // InitializeComponent must run first because InitializeCustom fills and configures the
            // controls it creates; the default style is applied only when
            // TortadexApplication.RuntimeMode is true.
            InitializeComponent();
            InitializeCustom();
            if (TortadexApplication.RuntimeMode) { SharedResources.SetDefaultStyle(this); }
        }

        /// <summary>
        /// Nastaveni custom hodnot
        /// </summary>
        private void InitializeCustom()
        {
            // Clearing before filling from the enum keeps the combo from holding each filter type
            // twice.
            cbxFilterType.Properties.Items.Clear();
            this.AddEnumToComboBoxEditItems<ColorFilterTypes>(cbxFilterType);

            // Hidden until cbxFilterType_SelectedIndexChanged shows it for a type that has
            // parameters.
            pnlFilterControls.Visible = false;
            SetDefaultValues();
        }

        /// <summary>
        /// Metoda nastavi vychozi hodnoty
        /// </summary>
        protected override void SetDefaultValues()
        {
            cbxFilterType.SelectedItem = rDefaultValue_FilterType;
            // Green and blue get the 0 to 255 range before their values are assigned; with the
            // designer range of -1 to 1, component values such as 128 would not fit.
            SetColorTrackBarProperties(tbcGreen, "0");
            SetColorTrackBarProperties(tbcBlue, "0");
            clrColor.Color = ImageFilterConstants.rDefaultValue_Color;
            tbcGreen.Value = clrColor.Color.G;
            tbcBlue.Value = clrColor.Color.B;
            // Brightness and saturation share one default constant, while contrast uses the
            // contrast/gamma constant.
            _Brightness = ImageFilterConstants.cDefaultValue_BrightnessAndSaturation;
            _Contrast = ImageFilterConstants.cDefaultValue_ContrastAndGamma;
            _Saturation = ImageFilterConstants.cDefaultValue_BrightnessAndSaturation;
            // Unchecked means a Colorize color is taken from clrColor rather than from the three
            // sliders.
            chbColorComponents.Checked = false;
        }

        /// <summary>
        /// Metoda nastaví hodnoty pro partu na formuláři podle parametrù specifikovaných pro partu
        /// </summary>
        /// <param name="xe">Elementy dat specifických pro partu úlohy</param>
        protected override void SetControlValues(XElement xe)
        {
            if (xe == null) { throw new ArgumentNullException("XElement xe"); }

            var sColor = xe.GetAttribute("FilterType");
            // Selects the combo item from the FilterType attribute, with Sepia as fallback, and
            // returns that type so the parameters below can be read for it.
            var c = SetComboEnumValueFromXElementXAttribute<ColorFilterTypes>(cbxFilterType, xe, "FilterType", rDefaultValue_FilterType);

            // Grayscale, Sepia and Negative have no case here, so only FilterType is read for
            // them.
            switch (c)
            {
                case ColorFilterTypes.Brightness:
                    // Value is read as a float with the default when absent; SetBrightnessControls
                    // then sets the slider range and shows this value.
                    _Brightness = xe.GetAttributeSingle("Value", ImageFilterConstants.cDefaultValue_BrightnessAndSaturation);
                    SetBrightnessControls(true);
                    break;
                case ColorFilterTypes.Contrast:
                    _Contrast = xe.GetAttributeSingle("Value", ImageFilterConstants.cDefaultValue_ContrastAndGamma);
                    SetContrastControls(true);
                    break;
                case ColorFilterTypes.Saturation:
                    _Saturation = xe.GetAttributeSingle("Value", ImageFilterConstants.cDefaultValue_BrightnessAndSaturation);
                    SetSaturationControls(true);
                    break;
                case ColorFilterTypes.Colorize:
                    sColor = xe.GetAttribute("Color");

                    // The Color string is parsed into a Color so its components can be spread over
                    // the sliders; the string itself is then given to clrColor.
                    var actClr = (Color)WebColorConverter.Instance.ConvertFromString(sColor);

                    // _Red is set explicitly because the shared slider may later be reused for a
                    // scalar value.
                    _Red = actClr.R;
                    SetColorToTrackBars(actClr);

                    clrColor.EditValue = sColor;
                    break;
            }
        }

        /// <summary>
        /// Metoda získa data z partia 
        /// </summary>
        /// <returns>Data pro ulohu specifikovanou v kodu</returns>
        protected override XElement GetControlValues(XElement xe)
        {
            // Writes FilterType from the combo and returns the selected value, or null when
            // nothing is selected, in which case no other attribute is written.
            var cmb = SetXElementXAttributeEnumValueFromCombo<ColorFilterTypes>(cbxFilterType, xe, "FilterType");
            if (cmb.HasValue)
            {
                var ser = (ColorFilterTypes)cmb.Value;

                switch (ser)
                {
                    case ColorFilterTypes.Brightness:
                    case ColorFilterTypes.Contrast:
                    case ColorFilterTypes.Saturation:
                        // Invariant culture keeps a dot as decimal separator, e.g. 0.5 is stored
                        // as "0.5" and not "0,5" under a Czech UI culture.
                        xe.SetAttributeString("Value", Convert.ToString((float)tbcRedAndGeneralValue.Value, CultureInfo.InvariantCulture));
                        break;
                    case ColorFilterTypes.Colorize:
                        string s;
                        // The checkbox decides the source of the Colorize color: component sliders
                        // when checked, the color edit otherwise.
                        if (chbColorComponents.Checked)
                        {
                            s = GetColorStringFromTrackBars();
                        }
                        else
                        {
                            s = clrColor.EditValue.ToString();
                        }

                        xe.SetAttributeString("Color", s);
                        break;
                }
            }

            return xe;
        }

        private string GetColorStringFromTrackBars()
        {
            // Red comes from _Red, not from the shared slider, since that slider may hold a
            // scalar; e.g. _Red 200, green 100, blue 50 gives Color(255 alpha, 200, 100, 50),
            // whose name WebColorConverter returns.
            return WebColorConverter.GetColorName(Color.FromArgb(_Red, (int)tbcGreen.Value, (int)tbcBlue.Value));
        }

        private void SetColorToTrackBars(Color color)
        {
            // Updates _Red together with the shared slider so both describe the same color.
            tbcRedAndGeneralValue.Value = _Red = color.R;
            tbcGreen.Value = color.G;
            tbcBlue.Value = color.B;
        }

        #region Eventy

        /// <summary>
        /// Zmena vybraneho typu filtru
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Content change is reported before the selection is checked, so it is raised even
            // when no valid item is selected.
            OnContentChanged();

            var ec = GetSelectedEnumValueFromComboBoxEdit<ColorFilterTypes>(cbxFilterType);
            if (!ec.HasValue) { return; }

            _SelectedColorFilterType = ec.Value;

            // The panel is hidden first and each parameterized case shows it again, so switching
            // to a parameterless type leaves it hidden.
            pnlFilterControls.Visible = false;

            // The caption takes the localized text of the chosen filter type.
            FilterCaptionInfo = _SelectedColorFilterType.ToString();

            switch (_SelectedColorFilterType.Value)
            {
                // Parameterless types hide the slider, the color panel and the checkbox.
                case ColorFilterTypes.Grayscale:
                case ColorFilterTypes.Sepia:
                case ColorFilterTypes.Negative:
                    pnlColor.Visible = false;
                    tbcRedAndGeneralValue.Visible = false;

                    chbColorComponents.Visible = false;
                    break;
                case ColorFilterTypes.Colorize:
                    pnlFilterControls.Visible = true;
                    chbColorComponents.Visible = true;
                    // Colorize restores either the slider view or the color edit view according to
                    // the current checkbox state.
                    SetColorComponentsVisibilityAndParams(chbColorComponents.Checked);
                    break;
                case ColorFilterTypes.Brightness:
                    pnlFilterControls.Visible = true;
                    SetBrightnessControls(true);
                    break;
                case ColorFilterTypes.Contrast:
                    pnlFilterControls.Visible = true;
                    SetContrastControls(true);
                    break;
                case ColorFilterTypes.Saturation:
                    pnlFilterControls.Visible = true;
                    SetSaturationControls(true);
                    break;
            }
        }

        private void SetBrightnessControls(bool visible)
        {
            // visible is true from every caller: only the shared slider and its label stay, while
            // green, blue, checkbox and color panel are hidden.
            pnlColorComponents.Visible = tbcRedAndGeneralValue.Visible = visible;
            pnlColorComponents.AutoSize = visible;
            lblBlue.Visible =
                lblGreen.Visible =
                tbcBlue.Visible =
                tbcGreen.Visible =
                chbColorComponents.Visible =
                pnlColor.Visible =
                    !visible;

            // Brightness range is -1 to 1; the range is set before the stored value so the
            // assignment fits it, e.g. the default _Brightness after a switch from Colorize where
            // the slider held 200.
            tbcRedAndGeneralValue.TrackBarSettings.Minimum = -1;
            tbcRedAndGeneralValue.TrackBarSettings.Maximum = 1;
            tbcRedAndGeneralValue.TrackBarSettings.SmallChange = 0.1;
            tbcRedAndGeneralValue.TrackBarSettings.LargeChange = 0.5;
            tbcRedAndGeneralValue.TrackBarSettings.TickFrequency = 0.2;

            tbcRedAndGeneralValue.Value = _Brightness;
            tbcRedAndGeneralValue.ValueFormat = "0.0";
            lblRed.Text = Lang_Value;

        }

        private void SetContrastControls(bool visible)
        {
            pnlColorComponents.Visible = tbcRedAndGeneralValue.Visible = visible;
            pnlColorComponents.AutoSize = visible;
            lblBlue.Visible =
                lblGreen.Visible =
                tbcBlue.Visible =
                tbcGreen.Visible =
                chbColorComponents.Visible =
                pnlColor.Visible =
                    !visible;

            // Contrast range is 0 to 3 with ticks every 0.5, unlike the -1 to 1 range of
            // brightness and saturation.
            tbcRedAndGeneralValue.TrackBarSettings.Minimum = 0;
            tbcRedAndGeneralValue.TrackBarSettings.Maximum = 3;
            tbcRedAndGeneralValue.TrackBarSettings.SmallChange = 0.1;
            tbcRedAndGeneralValue.TrackBarSettings.LargeChange = 0.5;
            tbcRedAndGeneralValue.TrackBarSettings.TickFrequency = 0.5;

            tbcRedAndGeneralValue.Value = _Contrast;
            tbcRedAndGeneralValue.ValueFormat = "0.0";
            lblRed.Text = Lang_Value;
        }

        private void SetSaturationControls(bool visible)
        {
            pnlColorComponents.Visible = tbcRedAndGeneralValue.Visible = visible;
            pnlColorComponents.AutoSize = visible;
            lblBlue.Visible =
                lblGreen.Visible =
                tbcBlue.Visible =
                tbcGreen.Visible =
                chbColorComponents.Visible =
                pnlColor.Visible =
                    !visible;

            tbcRedAndGeneralValue.TrackBarSettings.Minimum = -1;
            tbcRedAndGeneralValue.TrackBarSettings.Maximum = 1;
            tbcRedAndGeneralValue.TrackBarSettings.SmallChange = 0.1;
            tbcRedAndGeneralValue.TrackBarSettings.LargeChange = 0.5;
            // Same range as brightness, but with ticks every 1 instead of 0.2.
            tbcRedAndGeneralValue.TrackBarSettings.TickFrequency = 1;

            tbcRedAndGeneralValue.Value = _Saturation;
            tbcRedAndGeneralValue.ValueFormat = "0.0";
            lblRed.Text = Lang_Value;
        }

        private void cbxColorComponents_CheckedChanged(object sender, EventArgs e)
        {
            SetColorComponentsVisibilityAndParams(chbColorComponents.Checked);
        }

        /// <summary>
        /// Switches Colorize between the component sliders and the color edit, copying the current
        /// color into whichever view becomes active.
        /// </summary>
        private void SetColorComponentsVisibilityAndParams(bool visible)
        {
            lblBlue.Visible =
                tbcBlue.Visible =
                tbcGreen.Visible =
                lblGreen.Visible =
                tbcRedAndGeneralValue.Visible =
                    visible;

            pnlColorComponents.Visible = visible;
            pnlColor.Visible = !visible;
            pnlColorComponents.AutoSize = !visible;

            // Showing sliders puts the shared slider back to 0 to 255 and copies clrColor into all
            // three; hiding them writes the slider color back into clrColor.
            if (visible)
            {
                //ovlada komponenty pro barevne slozky
                //pole pro zadání složek

                SetColorTrackBarProperties(tbcRedAndGeneralValue);

                SetColorToTrackBars(clrColor.Color);

                tbcRedAndGeneralValue.ValueFormat = "0";

                lblRed.Text = Lang_Red;

            }
            else
            {
                //ovlada pole pro zadani barvy kodu RRGGBB

                clrColor.EditValue = GetColorStringFromTrackBars();
            }

        }

        /// <summary>
        /// Metoda vlozi do hodnotového posuvníku (TrackBarControl) složky TrackBarControlProperties a TrackBarSettings
        /// </summary>
        /// <param name="aTrackBarControl">Hodnotový posuvník</param>
        /// <param name="aMinimum">Minimální hodnota posuvníku</param>
        /// <param name="aMaximum">Maximální hodnota posuvníku</param>
        /// <param name="aSmallChange">Menší krok změn posuvníkem</param>
        /// <param name="aLargeChange">Velký krok změn posuvníkem</param>
        /// <param name="aTickFrequency">Frekvence s jakou se budu zobrazovat ticky</param>
        /// <param name="aValueFormat">Formát popisku hodnoty na posuvníku</param>
        private void SetTrackBarControlProperties(XtraSlider aTrackBarControl, int aMinimum, int aMaximum, int aSmallChange, int aLargeChange, int aTickFrequency, string aValueFormat)
        {
            // The int arguments widen to the slider's double settings.
            aTrackBarControl.TrackBarSettings.Minimum = aMinimum;
            aTrackBarControl.TrackBarSettings.Maximum = aMaximum;
            aTrackBarControl.TrackBarSettings.SmallChange = aSmallChange;
            aTrackBarControl.TrackBarSettings.LargeChange = aLargeChange;
            aTrackBarControl.TrackBarSettings.TickFrequency = aTickFrequency;

            // A null format leaves the slider's current format unchanged.
            if (aValueFormat != null)
            {
                aTrackBarControl.ValueFormat = aValueFormat;
            }
        }

        /// <summary>
        /// Metoda vlozi do hodnotového posuvníku (TrackBarControl) složky TrackBarControlProperties a TrackBarSettings, které jsou vhodné pro RGB složky
        /// </summary>
        /// <param name="tbc">Hodnotový posuvník</param>
        /// <param name="aValueFormat">Formát popisku hodnoty na posuvníku</param>
        private void SetColorTrackBarProperties(XtraSlider tbc, string aValueFormat = null)
        {
            // RGB sliders run 0 to 255 in steps of 1, with large steps and ticks of 10.
            SetTrackBarControlProperties(tbc, 0, 255, 1, 10, 10, aValueFormat);
        }

        private void clrColor_EditValueChanged(object sender, EventArgs e)
        {
            OnContentChanged();
            // Keeps _Red following the picked color so a later slider-built color uses it.
            _Red = clrColor.Color.R;
        }

        /// <summary>
        /// Metoda reagujici na zmenu hodnot v posuvnicich u nastaveni barevnych filtru
        /// </summary>
        /// <param name="sender"></param>
        private void tbc_ValueChanged(Control sender)
        {
            OnContentChanged();

            // Only the shared slider needs routing; green and blue are read directly from their
            // sliders when the color is built.
            if (sender.Equals(tbcRedAndGeneralValue))
            {
                // The selected type decides which field takes the shared slider's value.
                if (_SelectedColorFilterType == ColorFilterTypes.Brightness)
                {
                    _Brightness = (float)tbcRedAndGeneralValue.Value;
                }
                else if (_SelectedColorFilterType == ColorFilterTypes.Contrast)
                {
                    _Contrast = (float)tbcRedAndGeneralValue.Value;
                }
                else if (_SelectedColorFilterType == ColorFilterTypes.Saturation)
                {
                    _Saturation = (float)tbcRedAndGeneralValue.Value;

                }
                else
                {
                    // Remaining types rebuild the color, e.g. sliders 200, 100, 50 give
                    // Color.FromArgb(200, 100, 50), which is pushed to clrColor.
                    _Red = (int)tbcRedAndGeneralValue.Value;
                    var color = Color.FromArgb(_Red, (int)tbcGreen.Value, (int)tbcBlue.Value);
                    clrColor.Color = color;
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring; all three sliders start at -1 to 1 and are
        /// reconfigured by SetDefaultValues and the Set*Controls methods.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorFilter));
            this.pnlFilterControls = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlColorComponents = new System.Windows.Forms.Panel();
            this.tbcBlue = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraSlider();
            this.tbcGreen = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraSlider();
            this.lblBlue = new DevExpress.XtraEditors.LabelControl();
            this.lblGreen = new DevExpress.XtraEditors.LabelControl();
            this.lblRed = new DevExpress.XtraEditors.LabelControl();
            this.tbcRedAndGeneralValue = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraSlider();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.clrColor = new Zenrilin.Windows.Forms.DevExpress.WebColorEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbxFilterType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFilterType = new DevExpress.XtraEditors.LabelControl();
            this.chbColorComponents = new DevExpress.XtraEditors.CheckEdit();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Value = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Red = new Zenrilin.Windows.Forms.LocalizableString();
            this.pnlFilterControls.SuspendLayout();
            this.pnlColorComponents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBlue.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBlue.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcGreen.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcGreen.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcRedAndGeneralValue.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcRedAndGeneralValue.TrackBarProperties)).BeginInit();
            this.pnlColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFilterType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbColorComponents.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFilterControls
            // 
            resources.ApplyResources(this.pnlFilterControls, "pnlFilterControls");
            this.pnlFilterControls.Controls.Add(this.pnlColorComponents);
            this.pnlFilterControls.Controls.Add(this.pnlColor);
            this.pnlFilterControls.Name = "pnlFilterControls";
            // 
            // pnlColorComponents
            // 
            resources.ApplyResources(this.pnlColorComponents, "pnlColorComponents");
            this.pnlColorComponents.BackColor = System.Drawing.SystemColors.Control;
            this.pnlColorComponents.Controls.Add(this.tbcBlue);
            this.pnlColorComponents.Controls.Add(this.tbcGreen);
            this.pnlColorComponents.Controls.Add(this.lblBlue);
            this.pnlColorComponents.Controls.Add(this.lblGreen);
            this.pnlColorComponents.Controls.Add(this.lblRed);
            this.pnlColorComponents.Controls.Add(this.tbcRedAndGeneralValue);
            this.pnlColorComponents.Name = "pnlColorComponents";
            // 
            // tbcBlue
            // 
            this.tbcBlue.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbcBlue.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.tbcBlue, "tbcBlue");
            this.tbcBlue.Name = "tbcBlue";
            this.tbcBlue.TextAsLabel = false;
            this.tbcBlue.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.tbcBlue.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbcBlue.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.tbcBlue.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbcBlue.TextBoxProperties.EditFormat.FormatString = "0";
            this.tbcBlue.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbcBlue.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbcBlue.TrackBarProperties.Appearance.BackColor")));
            this.tbcBlue.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.tbcBlue.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbcBlue.TrackBarSettings.LargeChange = 0.5D;
            this.tbcBlue.TrackBarSettings.Maximum = 1D;
            this.tbcBlue.TrackBarSettings.Minimum = -1D;
            this.tbcBlue.TrackBarSettings.SmallChange = 0.1D;
            this.tbcBlue.TrackBarSettings.TickFrequency = 0.5D;
            this.tbcBlue.Value = 0D;
            this.tbcBlue.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.tbcBlue.ValueFormat = "0";
            this.tbcBlue.ValueChanged += new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.ValueChangedDelegate(this.tbc_ValueChanged);
            // 
            // tbcGreen
            // 
            this.tbcGreen.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbcGreen.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.tbcGreen, "tbcGreen");
            this.tbcGreen.Name = "tbcGreen";
            this.tbcGreen.TextAsLabel = false;
            this.tbcGreen.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.tbcGreen.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbcGreen.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.tbcGreen.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbcGreen.TextBoxProperties.EditFormat.FormatString = "0";
            this.tbcGreen.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbcGreen.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbcGreen.TrackBarProperties.Appearance.BackColor")));
            this.tbcGreen.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.tbcGreen.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbcGreen.TrackBarSettings.LargeChange = 0.5D;
            this.tbcGreen.TrackBarSettings.Maximum = 1D;
            this.tbcGreen.TrackBarSettings.Minimum = -1D;
            this.tbcGreen.TrackBarSettings.SmallChange = 0.1D;
            this.tbcGreen.TrackBarSettings.TickFrequency = 0.5D;
            this.tbcGreen.Value = 0D;
            this.tbcGreen.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.tbcGreen.ValueFormat = "0";
            this.tbcGreen.ValueChanged += new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.ValueChangedDelegate(this.tbc_ValueChanged);
            // 
            // lblBlue
            // 
            resources.ApplyResources(this.lblBlue, "lblBlue");
            this.lblBlue.Name = "lblBlue";
            // 
            // lblGreen
            // 
            resources.ApplyResources(this.lblGreen, "lblGreen");
            this.lblGreen.Name = "lblGreen";
            // 
            // lblRed
            // 
            resources.ApplyResources(this.lblRed, "lblRed");
            this.lblRed.Name = "lblRed";
            // 
            // tbcRedAndGeneralValue
            // 
            this.tbcRedAndGeneralValue.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbcRedAndGeneralValue.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.tbcRedAndGeneralValue, "tbcRedAndGeneralValue");
            this.tbcRedAndGeneralValue.Name = "tbcRedAndGeneralValue";
            this.tbcRedAndGeneralValue.TextAsLabel = false;
            this.tbcRedAndGeneralValue.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.tbcRedAndGeneralValue.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbcRedAndGeneralValue.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.tbcRedAndGeneralValue.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbcRedAndGeneralValue.TextBoxProperties.EditFormat.FormatString = "0";
            this.tbcRedAndGeneralValue.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbcRedAndGeneralValue.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbcRedAndGeneralValue.TrackBarProperties.Appearance.BackColor")));
            this.tbcRedAndGeneralValue.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.tbcRedAndGeneralValue.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbcRedAndGeneralValue.TrackBarSettings.LargeChange = 0.5D;
            this.tbcRedAndGeneralValue.TrackBarSettings.Maximum = 1D;
            this.tbcRedAndGeneralValue.TrackBarSettings.Minimum = -1D;
            this.tbcRedAndGeneralValue.TrackBarSettings.SmallChange = 0.1D;
            this.tbcRedAndGeneralValue.TrackBarSettings.TickFrequency = 0.5D;
            this.tbcRedAndGeneralValue.Value = 0D;
            this.tbcRedAndGeneralValue.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.tbcRedAndGeneralValue.ValueFormat = "0";
            this.tbcRedAndGeneralValue.ValueChanged += new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.ValueChangedDelegate(this.tbc_ValueChanged);
            // 
            // pnlColor
            // 
            resources.ApplyResources(this.pnlColor, "pnlColor");
            this.pnlColor.Controls.Add(this.clrColor);
            this.pnlColor.Controls.Add(this.labelControl1);
            this.pnlColor.Name = "pnlColor";
            // 
            // clrColor
            // 
            resources.ApplyResources(this.clrColor, "clrColor");
            this.clrColor.Name = "clrColor";
            this.clrColor.Properties.AllowTransparentColor = true;
            this.clrColor.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrColor.Properties.Buttons"))))});
            this.clrColor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrColor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrColor.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrColor.Properties.ShowPopupShadow = false;
            this.clrColor.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrColor.EditValueChanged += new System.EventHandler(this.clrColor_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cbxFilterType
            // 
            resources.ApplyResources(this.cbxFilterType, "cbxFilterType");
            this.cbxFilterType.Name = "cbxFilterType";
            this.cbxFilterType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxFilterType.Properties.Buttons"))))});
            this.cbxFilterType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxFilterType.SelectedIndexChanged += new System.EventHandler(this.cbxFilterType_SelectedIndexChanged);
            // 
            // lblFilterType
            // 
            resources.ApplyResources(this.lblFilterType, "lblFilterType");
            this.lblFilterType.Name = "lblFilterType";
            // 
            // chbColorComponents
            // 
            resources.ApplyResources(this.chbColorComponents, "chbColorComponents");
            this.chbColorComponents.Name = "chbColorComponents";
            this.chbColorComponents.Properties.Caption = resources.GetString("chbColorComponents.Properties.Caption");
            this.chbColorComponents.CheckedChanged += new System.EventHandler(this.cbxColorComponents_CheckedChanged);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Value);
            this.localizable.Strings.Add(this.Lang_Red);
            // 
            // Lang_Value
            // 
            resources.ApplyResources(this.Lang_Value, "Lang_Value");
            // 
            // Lang_Red
            // 
            resources.ApplyResources(this.Lang_Red, "Lang_Red");
            // 
            // ColorFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Caption = "Barevný filtr";
            this.Controls.Add(this.pnlFilterControls);
            this.Controls.Add(this.cbxFilterType);
            this.Controls.Add(this.lblFilterType);
            this.Controls.Add(this.chbColorComponents);
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Name = "ColorFilter";
            this.pnlFilterControls.ResumeLayout(false);
            this.pnlFilterControls.PerformLayout();
            this.pnlColorComponents.ResumeLayout(false);
            this.pnlColorComponents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBlue.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBlue.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcGreen.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcGreen.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcRedAndGeneralValue.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcRedAndGeneralValue.TrackBarProperties)).EndInit();
            this.pnlColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clrColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFilterType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbColorComponents.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
