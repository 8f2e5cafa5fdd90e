/*
 * Edits the basic canvas settings of an image filter: output size, resize mode, crop alignment and
 * shift, margins, canvas and margin colors with their alpha, and output image format. The
 * constructor builds the designer controls, records the resize combo's original colors, fills the
 * four combos from enums and applies defaults. SetControlValues reads a "Size" child, a "Margins"
 * child and a format attribute from the given element, and GetControlValues writes the same shape
 * back, so the two must stay in step. Every control change ends in OnContentChanged, and combo
 * changes first refresh crop visibility, the warning highlight and the info text.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls;
using EasyWeb.Imaging;
using EasyWeb.Shared.Standard.ImageFilterItem;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Zenrilin.Localization;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin.Xml;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    public partial class BasicProperties: ImageFilterPartBase
    {
        /// <summary>
        /// Jpeg is used both by SetDefaultValues and whenever the loaded element has no or an empty
        /// "ImageOutputFormatType" attribute.
        /// </summary>
        private readonly ImageOutputFormatTypes rDefaultValue_ImageOutputFormat = ImageOutputFormatTypes.Jpeg;

        /// <summary>
        /// Highlight for resize types that get a warning; SetResizeImageTypeWarningState also
        /// compares against it to tell whether the highlight is already on.
        /// </summary>
        private readonly Color rResizeImageTypeNameWarningBackColor = Color.FromArgb(255, 160, 96);

        /// <summary>
        /// Colors to restore when the warning highlight is removed; first taken from the designer
        /// values in InitializeCustom, then re-taken just before each highlight is applied.
        /// </summary>
        private Color _ResizeImageTypeNameBackColor;
        private Color _ResizeImageTypeNameBackColorFocused;
        private Color _ResizeImageTypeNameForeColor;

        protected override string ProcessorTypeName
        {
            // Fills _ProcessorTypeName with "CanvasDefinitionBasic" on first read, so a non-empty
            // value already stored there takes precedence.
            get { return !string.IsNullOrEmpty(_ProcessorTypeName) ? _ProcessorTypeName : (_ProcessorTypeName = "CanvasDefinitionBasic"); }
        }

        protected override int GetPriority()
        {
            return int.MaxValue;
        }

        #region Default values

        /// <summary>Nastaveni vsech hodnot na zakladni nastaveni</summary>
        protected override void SetDefaultValues()
        {
            wpieSize.EditValue = new Size(320, 240);
            wfieMargin.EditValue = 0;
            clrMarginColor.Color = ImageFilterConstants.rDefaultValue_MarginColor;
            dxsMarginColor_AlphaChannel.Value = 255;
            cbxResizeImageTypeName.SelectedItem = ResizeImageType.PreserveRatioResize_DefaultFill;
            cbxCropAlignment.SelectedItem = ContentAlignment.TopLeft;
            cbxCropShiftMetrics.SelectedItem = ResizeCropShiftMetrics.Percents;
            cbxImageOutputFormat.SelectedItem = rDefaultValue_ImageOutputFormat;
            wpieCropShift.EditValue = new Point(0, 0);
        }

        #endregion Default values

        #region Init

        public BasicProperties()
        {
            // InitializeComponent has to come first because InitializeCustom reads appearance
            // colors and fills combos that the designer code creates.
            InitializeComponent();

            InitializeCustom();
        }

        private void InitializeCustom()
        {
            // Captured before any warning can be applied, so a later restore returns the resize
            // combo to its designer colors.
            _ResizeImageTypeNameBackColor = cbxResizeImageTypeName.Properties.Appearance.BackColor;
            _ResizeImageTypeNameBackColorFocused = cbxResizeImageTypeName.Properties.AppearanceFocused.BackColor;
            _ResizeImageTypeNameForeColor = cbxResizeImageTypeName.ForeColor;

            // The image formats are added without a resource manager, unlike the other three
            // enums.
            AddEnumToComboBoxEditItems<ResizeImageType>(cbxResizeImageTypeName, EnumResources.ResourceManager);
            AddEnumToComboBoxEditItems<ContentAlignment>(cbxCropAlignment, EnumResources.ResourceManager);
            AddEnumToComboBoxEditItems<ResizeCropShiftMetrics>(cbxCropShiftMetrics, EnumResources.ResourceManager);
            AddEnumToComboBoxEditItems<ImageOutputFormatTypes>(cbxImageOutputFormat, null);

            // Defaults are applied only after the combos hold their enum items, so each
            // SelectedItem assignment in SetDefaultValues has a matching item to select.
            SetDefaultValues();
        }

        #endregion Init

        #region Control events

        private void clrColor_EditValueChanged(object sender, EventArgs e)
        {
            // Pairs each color editor with its own alpha slider; a sender that is neither color
            // editor is ignored and raises no content change.
            var aSlider = sender == clrCanvasColor ? dxsCanvasColor_AlphaChannel : sender == clrMarginColor ? dxsMarginColor_AlphaChannel : null;
            if (aSlider != null)
            {
                // Picking Color.Transparent disables the matching alpha slider, and any other
                // color enables it again.
                aSlider.Enabled = ((WebColorEdit)sender).Color != Color.Transparent;

                OnContentChanged();
            }
        }

        private void XtraSlider_ValueChanged(Control obj)
        {
            OnContentChanged();
        }

        /// <summary>
        /// Kazda hodnota interniho popisku je ulozena v .resx nebo je generovana.
        /// Je ale problem oznamit rodici, ze doslo ke zmene. Je to udelane pres EventHandler, ktery je ale vazan na typ param WebQuadInteger.
        /// Jedna moznost je zmenit tuto (budu vice Editoru) vlastnost, ale asi je jednodussi, pridat tuto obsluhu udalosti k
        /// tomuto KOntejeru a nechat to delat jeho.
        /// </summary>
        private void wmie_ValueChanged(Control sender)
        {
            // The custom ValueChangedDelegate passes only the control, so this adapter forwards it
            // with null EventArgs into the shared handler.
            control_ValueChanged(sender, null);
        }

        private void control_ValueChanged(object sender, EventArgs e)
        {
            // Any combo, not just the resize type, re-runs the refresh, because crop alignment and
            // shift metrics also feed the info text.
            if (sender is ComboBoxEdit)
            {
                HandleSetResizeImageType();
            }

            OnContentChanged();
        }

        private void HandleSetResizeImageType()
        {
            // With nothing selected the result is null and crop visibility, highlight and info
            // text all stay as they were.
            var aSelectedResizeImageType = GetSelectedEnumValueFromComboBoxEdit<ResizeImageType>(cbxResizeImageTypeName);
            if (aSelectedResizeImageType != null)
            {
                SetCropByResizeImageType((ResizeImageType)aSelectedResizeImageType);
                SetResizeImageTypeWarningState((ResizeImageType)aSelectedResizeImageType);

                SetResizeImageTypeInfo((ResizeImageType)aSelectedResizeImageType,
                    GetSelectedEnumValueFromComboBoxEdit<ContentAlignment>(cbxCropAlignment),
                    GetSelectedEnumValueFromComboBoxEdit<ResizeCropShiftMetrics>(cbxCropShiftMetrics));
            }
        }

        private void SetResizeImageTypeInfo(ResizeImageType type, ContentAlignment? aContentAlignment, ResizeCropShiftMetrics? aResizeCropShiftMetrics)
        {
            // Splitting on Environment.NewLine with StringSplitOptions.None keeps empty lines, so
            // blank lines in the resource text stay in the memo.
            txtResizeImageTypeInfo.Lines = CommonUtils.GetResourceTextInfo(type, aContentAlignment, aResizeCropShiftMetrics).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        }


        private void SetCropByResizeImageType(ResizeImageType type)
        {
            // Only the six crop and shift-and-crop types show the crop controls; every other
            // resize type hides them.
            switch (type)
            {
                case ResizeImageType.CropResize_0:
                case ResizeImageType.CropResize_1:
                case ResizeImageType.CropResize_2:
                case ResizeImageType.ShiftAndCropResize_0:
                case ResizeImageType.ShiftAndCropResize_1:
                case ResizeImageType.ShiftAndCropResize_2:
                    SetCropPropertiesVisible(true);
                    break;

                default:
                    SetCropPropertiesVisible(false);
                    break;
             }
        }

        private void SetCropPropertiesVisible(bool visible)
        {
            // The chained assignment gives all six crop labels and editors the same visibility.
            lblCropShiftMetric.Visible = lblCropAlignment.Visible = lblCropShift.Visible = cbxCropShiftMetrics.Visible = cbxCropAlignment.Visible = wpieCropShift.Visible = visible;
        }

        private void SetResizeImageTypeWarningState(ResizeImageType type)
        {
            // These three resize types get the warning highlight; all others restore the saved
            // colors.
            if (type == ResizeImageType.Resize_DefaultFill
                || type == ResizeImageType.PreserveRatioResize_0
                || type == ResizeImageType.PreserveRatioResize_1
            )
            {
                // zmena barvy podle "hodnoty" rucne, protoze RepositoryItem nemusi fungovat podle Typu Enum. Ten nemusi ani existovat, protoze se pouziva "string"
                if (rResizeImageTypeNameWarningBackColor != cbxResizeImageTypeName.Properties.Appearance.BackColor)
                {
                    _ResizeImageTypeNameBackColor = cbxResizeImageTypeName.Properties.Appearance.BackColor;
                    cbxResizeImageTypeName.Properties.Appearance.BackColor = rResizeImageTypeNameWarningBackColor;

                    _ResizeImageTypeNameBackColorFocused = cbxResizeImageTypeName.Properties.AppearanceFocused.BackColor;
                    cbxResizeImageTypeName.Properties.AppearanceFocused.BackColor = rResizeImageTypeNameWarningBackColor;

                    _ResizeImageTypeNameForeColor = cbxResizeImageTypeName.ForeColor;
                    // Inverting the saved fore color keeps the text distinct from the warning
                    // background.
                    cbxResizeImageTypeName.ForeColor = CommonUtils.GetInvertedColor(_ResizeImageTypeNameForeColor);
                }
            }
            else
            {
                // Restores the colors saved before the highlight and clears the tooltip.
                cbxResizeImageTypeName.Properties.Appearance.BackColor = cbxResizeImageTypeName.Properties.Appearance.BackColor = _ResizeImageTypeNameBackColor;
                cbxResizeImageTypeName.Properties.AppearanceFocused.BackColor = _ResizeImageTypeNameBackColorFocused;

                cbxResizeImageTypeName.ForeColor = _ResizeImageTypeNameForeColor;
                cbxResizeImageTypeName.ToolTip = string.Empty;
            }
        }

        #endregion Control events

        #region SetControlValues

        protected override void SetControlValues(XElement val)
        {
            // XPathSelectElement yields null when a child is missing, and SetSize and SetMargins
            // then leave their controls unchanged.
            SetSize(val.XPathSelectElement("Size"));
            SetMargins(val.XPathSelectElement("Margins"));
            SetImageOutputFormat(val);
        }

        private void SetImageOutputFormat(XElement xe)
        {
            var aImageOutputFormatType = xe.GetAttribute("ImageOutputFormatType", string.Empty);
            if (!string.IsNullOrEmpty(aImageOutputFormatType))
            {
                var aImageOutputFormatTypeValue = EnumHelper.Parse<ImageOutputFormatTypes>(aImageOutputFormatType, true);

                cbxImageOutputFormat.SelectedItem = aImageOutputFormatTypeValue;
            }
            else
            {
                cbxImageOutputFormat.SelectedItem = rDefaultValue_ImageOutputFormat;
            }
        }

        private void SetSize(XElement xe)
        {
            // A Size element without attributes is skipped entirely. Otherwise pairs are handed
            // over as space-separated text, e.g. Width="800" Height="600" becomes "800 600".
            if (xe != null && xe.HasAttributes)
            {
                wpieSize.EditValue = string.Format(@"{0} {1}", xe.GetAttribute("Width"), xe.GetAttribute("Height"));
                wpieCropShift.EditValue = string.Format(@"{0} {1}", xe.GetAttribute("CropShiftX"), xe.GetAttribute("CropShiftY"));

                // Each combo falls back to its given default, the same one SetDefaultValues uses.
                SetResizeImageType(xe);
                SetCropImageType(xe);
                SetShiftImageType(xe);

                // The loaded color's alpha goes into the slider separately, and GetSize later
                // recombines the slider value with the editor color.
                var aCanvasColor = GetColorFromAttribute(xe, ImageFilterConstants.rDefaultValue_CanvasColor);
                clrCanvasColor.EditValue = aCanvasColor;
                SetAlpha(dxsCanvasColor_AlphaChannel, aCanvasColor.A);
            }
        }

        private void SetResizeImageType(XElement xe)
        {
            SetComboEnumValueFromXElementXAttribute(cbxResizeImageTypeName, xe, "ResizeImageType", ResizeImageType.PreserveRatioResize_DefaultFill);
        }

        private void SetCropImageType(XElement xe)
        {
            SetComboEnumValueFromXElementXAttribute(cbxCropAlignment, xe, "CropAlignmentType", ContentAlignment.TopLeft);
        }

        private void SetShiftImageType(XElement xe)
        {
            SetComboEnumValueFromXElementXAttribute(cbxCropShiftMetrics, xe, "CropShiftMetricsType", ResizeCropShiftMetrics.Percents);
        }

        private void SetMargins(XElement xe)
        {
            if (xe != null)
            {
                // Margins with no attributes leave margin values and color untouched.
                if (xe.HasAttributes)
                {
                    // Order is top, right, bottom, left, matching the editor's four value names
                    // and the indexes GetMargins reads back.
                    wfieMargin.EditValue = string.Format("{0} {1} {2} {3}", xe.GetAttribute("Top"), xe.GetAttribute("Right"), xe.GetAttribute("Bottom"), xe.GetAttribute("Left"));

                    var aMarginColor = GetColorFromAttribute(xe, ImageFilterConstants.rDefaultValue_MarginColor);
                    clrMarginColor.EditValue = aMarginColor;
                    SetAlpha(dxsMarginColor_AlphaChannel, aMarginColor.A);
                }
            }
        }

        #endregion SetControlValues

        #region GetControlValues

        protected override XElement GetControlValues(XElement xe)
        {
            // Each child is attached before it is filled; Size comes first, then the format
            // attribute on the parent itself, then Margins, which is the shape SetControlValues
            // reads.
            var aSize = new XElement("Size");
            xe.Add(aSize);
            GetSize(aSize);

            GetImageOutputFormat(xe);

            var aMargins = new XElement("Margins");
            xe.Add(aMargins);
            GetMargins(aMargins);

            return xe;
        }

        private void GetImageOutputFormat(XElement xe)
        {
            SetXElementXAttributeEnumValueFromCombo<ImageOutputFormatTypes>(cbxImageOutputFormat, xe, "ImageOutputFormatType");
        }

        private void GetSize(XElement xe)
        {
            // Index 0 is width and 1 is height, the order SetSize writes them in.
            var aSize = wpieSize.Values.ToList();
            XmlLinqExtensions.SetAttributeInt32(xe, "Width", aSize[0]);
            XmlLinqExtensions.SetAttributeInt32(xe, "Height", aSize[1]);

            SetXElementXAttributeEnumValueFromCombo<ResizeImageType>(cbxResizeImageTypeName, xe, "ResizeImageType");
            SetXElementXAttributeEnumValueFromCombo<ContentAlignment>(cbxCropAlignment, xe, "CropAlignmentType");
            SetXElementXAttributeEnumValueFromCombo<ResizeCropShiftMetrics>(cbxCropShiftMetrics, xe, "CropShiftMetricsType");

            // Shift X and Y come from indexes 0 and 1, mirroring "CropShiftX CropShiftY" in
            // SetSize.
            var aCropShift = wpieCropShift.Values.ToList();
            XmlLinqExtensions.SetAttributeInt32(xe, "CropShiftX", aCropShift[0]);
            XmlLinqExtensions.SetAttributeInt32(xe, "CropShiftY", aCropShift[1]);

            // The canvas color and its slider alpha are stored on the Size element, while the
            // margin color goes on Margins.
            SetColorToAttribute(xe, clrCanvasColor.Color, GetAlpha(dxsCanvasColor_AlphaChannel));
        }

        private void GetMargins(XElement xe)
        {
            // Indexes 0 to 3 map to Top, Right, Bottom, Left, so a saved element loads back into
            // the same editor positions.
            var aMargins = wfieMargin.Values.ToList();

            XmlLinqExtensions.SetAttributeInt32(xe, "Top", aMargins[0]);
            XmlLinqExtensions.SetAttributeInt32(xe, "Right", aMargins[1]);
            XmlLinqExtensions.SetAttributeInt32(xe, "Bottom", aMargins[2]);
            XmlLinqExtensions.SetAttributeInt32(xe, "Left", aMargins[3]);

            SetColorToAttribute(xe, clrMarginColor.Color, GetAlpha(dxsMarginColor_AlphaChannel));
        }

        #endregion GetControlValues
    }
}
