/*
 * Edits the settings of a watermark image filter in a WinForms panel of DevExpress editors: the
 * watermark image, how it is adjusted, its alignment and an X/Y shift. SetControlValues loads
 * these settings from attributes of an XElement into the controls, and GetControlValues writes
 * them back. Every editor change ends in control_ValueChanged, which raises OnContentChanged. The
 * selection handlers also cache the image name, adjust type and alignment, and
 * GetFilterCaptionInfo builds the caption from them. Alignment and shift are shown only for the
 * Original adjust type, and are written out only while they are shown.
 */
using System.Linq;
using Zenrilin.Xml;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    public class WatermarkFilter : ImageFilterPartBase {
        /// <summary>
        /// Adjust type passed as the default value both by SetDefaultValues and by
        /// SetWatermarkAdjustType.
        /// </summary>
        private readonly ImageAdjustTypes rDefaultValue_WatermarkAdjustType;

        /// <summary>
        /// Last adjust type read from its combo; it drives the caption and decides whether the
        /// alignment and shift controls are shown.
        /// </summary>
        private Zenrilin.Localization.EnumLocalized<ImageAdjustTypes> _SelectedWatermarkAdjustType;

        /// <summary>
        /// Last alignment read from its combo; only the caption uses it.
        /// </summary>
        private Zenrilin.Localization.EnumLocalized<System.Drawing.ContentAlignment> _SelectedWatermarkAlignment;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlContent;
        private DevExpress.XtraEditors.LabelControl lblWatermarkAlignment;
        private EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.WebPairIntegerEdit wpieWatermarkShift;
        private DevExpress.XtraEditors.ComboBoxEdit cbxWatermarkAlignment;
        private DevExpress.XtraEditors.LabelControl lblWatermarkShift;
        private DevExpress.XtraEditors.LabelControl lblWatermarkAdjustType;
        private DevExpress.XtraEditors.ComboBoxEdit cbxWatermarkAdjustType;
        private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree esiotWatermarkSelect;
        private DevExpress.XtraEditors.LabelControl lblWatermarkSelect;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_NoMove;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Move;

        protected override string ProcessorTypeName {
            get {
                // The name is computed once and cached in _ProcessorTypeName, so later reads
                // return the cached string.
                if (!string.IsNullOrEmpty(_ProcessorTypeName)) {
                    return _ProcessorTypeName;
                }
                else {
                    return _ProcessorTypeName = "FilterWatermark";
                }
            }
        }

        /// <summary>
        /// Fixed priority for this filter part, returned to the base class.
        /// </summary>
        protected override int GetPriority() {
            return 2;
        }

        /// <summary>
        /// Rebuilt on every read from the cached selections, so it reflects the most recent handler
        /// run.
        /// </summary>
        public override string FilterCaptionInfo {
            get {
                return GetFilterCaptionInfo();
            }
        }

        /// <summary>
        /// Nazev vybraneho obrazku.
        /// </summary>
        private string _SelectedImageName = System.String.Empty;
        
        //-----------------------------------------------------------------

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public WatermarkFilter() {
            // InitializeComponent must run first, because InitializeCustom fills and subscribes to
            // the controls it creates.
            InitializeComponent();
            InitializeCustom();
        }

        //-----------------------------------------------------------------

        /// <summary>
        /// Provede seznameni pro lokalizacni utilitu a dalsi operace.
        /// </summary>
        private void InitializeCustom() {
            // Both combos are filled before any value is selected; the alignment names take their
            // texts from the shared enum resource manager.
            this.AddEnumToComboBoxEditItems<ImageAdjustTypes>(cbxWatermarkAdjustType);

            this.AddEnumToComboBoxEditItems<System.Drawing.ContentAlignment>(cbxWatermarkAlignment, Tortadex.SharedItems.Enums.EnumResources.ResourceManager);
            //---

            cbxWatermarkAdjustType.SelectedValueChanged += new System.EventHandler(cbxWatermarkAdjustType_SelectedValueChanged);
            // The combo handlers are attached before SetDefaultValues, so when setting
            // SelectedItem raises SelectedValueChanged, the defaults run through them and set the
            // cached values and control visibility. The shift handler is attached only afterwards,
            // so the default shift cannot reach it.
            cbxWatermarkAlignment.SelectedValueChanged += new System.EventHandler(cbxWatermarkAlignment_SelectedValueChanged);

            //---
            SetDefaultValues();

            //---
            wpieWatermarkShift.ValueChanged += new CommonControls.ValueChangedDelegate(wmie_ValueChanged);
        }

        //-----------------------------------------------------------------

        /// <summary>
        /// Vraci popisek filtru.
        /// </summary>
        private string GetFilterCaptionInfo() {
            // Only the Original adjust type adds alignment and shift to the caption; any other
            // type gives just the quoted name and the lower-cased type.
            if (_SelectedWatermarkAdjustType == ImageAdjustTypes.Original) {
                var shiftValues = wpieWatermarkShift.Values.ToArray();
                // Starts from the no-move text; Lang_Move replaces it only when both X and Y have
                // values, receiving them as {0} and {1}.
                string shift = (string)Lang_NoMove;
                // Both slots are tested for null; a half-filled shift pair shows as no move in the
                // caption.
                if (shiftValues[0] != null && shiftValues[1] != null) {
                    shift = string.Format((string)Lang_Move, shiftValues[0].Value, shiftValues[1].Value);
                }

                // The shift text follows the alignment with no separator, so any spacing has to
                // come from the localized strings. An empty image name is shown as ???, so the
                // caption then starts with "???" in quotes.
                return string.Format("\"{0}\", {1}, {2}{3}",
                    (_SelectedImageName.Length > 0) ? _SelectedImageName : "???", _SelectedWatermarkAdjustType.ToString().ToLower(), _SelectedWatermarkAlignment.ToString().ToLower(), shift);
            }
            else {
                return string.Format("\"{0}\", {1}",
                    (_SelectedImageName.Length > 0) ? _SelectedImageName : "???", _SelectedWatermarkAdjustType.ToString().ToLower());
            }
        }

        #region Event Handling

        //-----------------------------------------------------------------

        private void esiotWatermarkSelect_SelectedValueChanged(object sender, System.EventArgs e) {
            // Caches the selector's display text for the caption before signalling the change.
            _SelectedImageName = esiotWatermarkSelect.SelectedDisplay;
            control_ValueChanged(sender, e);
        }

        /// <summary>
        /// An empty selection leaves the previous alignment cached but still raises the content
        /// change.
        /// </summary>
        private void cbxWatermarkAlignment_SelectedValueChanged(object sender, System.EventArgs e) {
            //---
            var tEnum = this.GetSelectedEnumValueFromComboBoxEdit<System.Drawing.ContentAlignment>(cbxWatermarkAlignment);

            //---
            if (tEnum.HasValue) {
                _SelectedWatermarkAlignment = tEnum.Value;
            }

            //---
            control_ValueChanged(sender, e);
        }

        //-----------------------------------------------------------------

        private void cbxWatermarkAdjustType_SelectedValueChanged(object sender, System.EventArgs e) {
            //---
            var tEnum = this.GetSelectedEnumValueFromComboBoxEdit<ImageAdjustTypes>(cbxWatermarkAdjustType);

            //---
            if (tEnum.HasValue) {
                // Stores the new type, then shows alignment and shift only for Original, which
                // also makes GetControlValues skip them for other types.
                _SelectedWatermarkAdjustType = tEnum.Value;

                //---

                if ((ImageAdjustTypes)_SelectedWatermarkAdjustType.Value == ImageAdjustTypes.Original) {
                    SetDependentControlsVisibility(true);
                }
                else {
                    SetDependentControlsVisibility(false);
                }
            }

            //---
            control_ValueChanged(sender, e);
        }

        #endregion Event Handling

        //-----------------------------------------------------------------

        /// <summary>
        /// Nastavuje zobrazeni zavislych komponent (komponenty ovlivnujici vsechny obrazky).
        /// </summary>
        private void SetDependentControlsVisibility(bool aVisible) {
            // Each label is toggled together with its editor so that no label is left without its
            // field.
            lblWatermarkAlignment.Visible = aVisible;
            cbxWatermarkAlignment.Visible = aVisible;

            lblWatermarkShift.Visible = aVisible;
            wpieWatermarkShift.Visible = aVisible;
        }

        //-----------------------------------------------------------------

        /// <summary>
        /// Nastavuje defaultni hodnoty.
        /// </summary>
        protected override void SetDefaultValues() {
            //---
            cbxWatermarkAdjustType.SelectedItem = rDefaultValue_WatermarkAdjustType;
            // Alignment defaults to MiddleCenter, the same fallback that SetWatermarkAligmentType
            // uses.
            cbxWatermarkAlignment.SelectedItem = System.Drawing.ContentAlignment.MiddleCenter;
            wpieWatermarkShift.EditValue = EasyWeb.Shared.Standard.ImageFilterItem.ImageFilterConstants.rWatermarkShiftOffsetDefaultValue;
            // If the selector raises SelectedValueChanged for this assignment,
            // esiotWatermarkSelect_SelectedValueChanged also sets _SelectedImageName.
            esiotWatermarkSelect.SelectedValue = EasyWeb.Shared.Standard.ImageFilterItem.ImageFilterConstants.rWatermarkId;
        }

        #region Values Setting From/To Controls - Works with XMLs

        /// <summary>
        /// Nastavuje hodnoty filtru do controlu.
        /// </summary>
        protected override void SetControlValues(System.Xml.Linq.XElement xe) {

            //---
            if (xe == null) {
                // A null element is rejected before any control is changed.
                throw new System.ArgumentNullException("XElement xe");
            }

            #region Id

            // Id obrazku.
            string tId = xe.GetAttribute("WatermarkId", null);

            // A missing attribute gives a null id, which the Guid constructor rejects just like a
            // malformed one; either failure is swallowed and the selector keeps its current value.
            try {
                esiotWatermarkSelect.SelectedValue = new System.Guid(tId);
            }
            catch { // Nepodarilo se ziskat hodnotu, nechame controlu defaultni hodnotu.
            }

            #endregion

            #region Posun

            // Posun
            wpieWatermarkShift.EditValue = string.Format("{0} {1}", xe.GetAttribute("WatermarkShiftX", null), xe.GetAttribute("WatermarkShiftY", null));

            #endregion

            // The shift is passed above as one space-separated string; for example,
            // WatermarkShiftX="10" and WatermarkShiftY="-5" give "10 -5". The adjust type is
            // applied next, and its combo handler then sets the visibility of the alignment and
            // shift controls.
            SetWatermarkAdjustType(xe);
            SetWatermarkAligmentType(xe);
        }

        //-----------------------------------------------------------------

        private void SetWatermarkAdjustType(System.Xml.Linq.XElement xe) {
            // rDefaultValue_WatermarkAdjustType is passed as the default for an unusable
            // WatermarkAdjustType attribute.
            this.SetComboEnumValueFromXElementXAttribute<ImageAdjustTypes>(cbxWatermarkAdjustType, xe, "WatermarkAdjustType", rDefaultValue_WatermarkAdjustType);
        }

        //-----------------------------------------------------------------

        private void SetWatermarkAligmentType(System.Xml.Linq.XElement xe) {
            // MiddleCenter is passed as the default for an unusable WatermarkAlignmentType
            // attribute.
            this.SetComboEnumValueFromXElementXAttribute<System.Drawing.ContentAlignment>(cbxWatermarkAlignment, xe, "WatermarkAlignmentType", System.Drawing.ContentAlignment.MiddleCenter);
        }

        //-----------------------------------------------------------------

        /// <summary>
        /// Vraci hodnotu filtru z controlu.
        /// </summary>
        protected override System.Xml.Linq.XElement GetControlValues(System.Xml.Linq.XElement xe) {

            //---
            xe.SetAttributeString("WatermarkId", esiotWatermarkSelect.SelectedValue.ToString(), false);
            // The id and the adjust type are always written; xe is changed in place and the same
            // element is returned.
            this.SetXElementXAttributeEnumValueFromCombo<ImageAdjustTypes>(cbxWatermarkAdjustType, xe, "WatermarkAdjustType");             

            // Alignment and shift are written only while their editors are visible, which
            // SetDependentControlsVisibility ties to the Original type; for other types, any such
            // attributes already in xe are left as they are.
            if (cbxWatermarkAlignment.Visible) {
                this.SetXElementXAttributeEnumValueFromCombo<System.Drawing.ContentAlignment>(cbxWatermarkAlignment, xe, "WatermarkAlignmentType");
            }

            //---
            if (wpieWatermarkShift.Visible) {
                // Index 0 is written as X and index 1 as Y, the same order the caption uses for
                // {0} and {1}.
                var shift = wpieWatermarkShift.Values.ToList();
                xe.SetAttributeInt32("WatermarkShiftX", shift[0]);
                xe.SetAttributeInt32("WatermarkShiftY", shift[1]);
            }

            return xe;
        }

        #endregion Values Setting From/To Controls - Works with XMLs

        //-----------------------------------------------------------------

        private void wmie_ValueChanged(System.Windows.Forms.Control sender) {
            // Adapts the shift editor's one-argument event to the shared handler, passing null
            // EventArgs.
            control_ValueChanged(sender, null);
        }

        //-----------------------------------------------------------------

        private void control_ValueChanged(object sender, System.EventArgs e) {
            // Common sink for every editor change; it tells the base class that the content
            // changed.
            OnContentChanged();
        }

        //-----------------------------------------------------------------

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Designer components are disposed only on explicit disposal; base disposal runs in
            // both cases.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            //---
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts.WatermarkFilter));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.esiotWatermarkSelect = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.lblWatermarkAlignment = new DevExpress.XtraEditors.LabelControl();
            this.wpieWatermarkShift = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.WebPairIntegerEdit();
            this.cbxWatermarkAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblWatermarkSelect = new DevExpress.XtraEditors.LabelControl();
            this.lblWatermarkAdjustType = new DevExpress.XtraEditors.LabelControl();
            this.lblWatermarkShift = new DevExpress.XtraEditors.LabelControl();
            this.cbxWatermarkAdjustType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_NoMove = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Move = new Zenrilin.Windows.Forms.LocalizableString();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.esiotWatermarkSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wpieWatermarkShift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWatermarkAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWatermarkAdjustType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.esiotWatermarkSelect);
            this.pnlContent.Controls.Add(this.lblWatermarkAlignment);
            this.pnlContent.Controls.Add(this.wpieWatermarkShift);
            this.pnlContent.Controls.Add(this.cbxWatermarkAlignment);
            this.pnlContent.Controls.Add(this.lblWatermarkSelect);
            this.pnlContent.Controls.Add(this.lblWatermarkAdjustType);
            this.pnlContent.Controls.Add(this.lblWatermarkShift);
            this.pnlContent.Controls.Add(this.cbxWatermarkAdjustType);
            this.pnlContent.Name = "pnlContent";
            // 
            // esiotWatermarkSelect
            // 
            this.esiotWatermarkSelect.ItemTypes = "std.imagefile";
            resources.ApplyResources(this.esiotWatermarkSelect, "esiotWatermarkSelect");
            this.esiotWatermarkSelect.Name = "esiotWatermarkSelect";
            this.esiotWatermarkSelect.Nullable = false;
            this.esiotWatermarkSelect.PropertyPath = "";
            this.esiotWatermarkSelect.ToolTipText = null;
            this.esiotWatermarkSelect.SelectedValueChanged += new System.EventHandler(this.esiotWatermarkSelect_SelectedValueChanged);
            // 
            // lblWatermarkAlignment
            // 
            resources.ApplyResources(this.lblWatermarkAlignment, "lblWatermarkAlignment");
            this.lblWatermarkAlignment.Name = "lblWatermarkAlignment";
            // 
            // wpieWatermarkShift
            // 
            resources.ApplyResources(this.wpieWatermarkShift, "wpieWatermarkShift");
            this.wpieWatermarkShift.Name = "wpieWatermarkShift";
            this.wpieWatermarkShift.Properties.AllowNegativeValues = true;
            this.wpieWatermarkShift.Properties.Appearance.Options.UseTextOptions = true;
            this.wpieWatermarkShift.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.wpieWatermarkShift.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("wpieWatermarkShift.Properties.Buttons"))))});
            this.wpieWatermarkShift.Properties.CompressDisplayText = true;
            this.wpieWatermarkShift.Properties.ExpandEditValueToPopupValues = true;
            this.wpieWatermarkShift.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.wpieWatermarkShift.Properties.PopupSizeable = false;
            this.wpieWatermarkShift.Properties.ShowPopupCloseButton = false;
            this.wpieWatermarkShift.Properties.ValueNames = new string[] {
        "Vodorovně",
        "Svisle"};
            // 
            // cbxWatermarkAlignment
            // 
            resources.ApplyResources(this.cbxWatermarkAlignment, "cbxWatermarkAlignment");
            this.cbxWatermarkAlignment.Name = "cbxWatermarkAlignment";
            this.cbxWatermarkAlignment.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxWatermarkAlignment.Properties.Appearance.BackColor")));
            this.cbxWatermarkAlignment.Properties.Appearance.Options.UseBackColor = true;
            this.cbxWatermarkAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxWatermarkAlignment.Properties.Buttons"))))});
            this.cbxWatermarkAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblWatermarkSelect
            // 
            resources.ApplyResources(this.lblWatermarkSelect, "lblWatermarkSelect");
            this.lblWatermarkSelect.Name = "lblWatermarkSelect";
            // 
            // lblWatermarkAdjustType
            // 
            resources.ApplyResources(this.lblWatermarkAdjustType, "lblWatermarkAdjustType");
            this.lblWatermarkAdjustType.Name = "lblWatermarkAdjustType";
            // 
            // lblWatermarkShift
            // 
            resources.ApplyResources(this.lblWatermarkShift, "lblWatermarkShift");
            this.lblWatermarkShift.Name = "lblWatermarkShift";
            // 
            // cbxWatermarkAdjustType
            // 
            resources.ApplyResources(this.cbxWatermarkAdjustType, "cbxWatermarkAdjustType");
            this.cbxWatermarkAdjustType.Name = "cbxWatermarkAdjustType";
            this.cbxWatermarkAdjustType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxWatermarkAdjustType.Properties.Appearance.BackColor")));
            this.cbxWatermarkAdjustType.Properties.Appearance.Options.UseBackColor = true;
            this.cbxWatermarkAdjustType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxWatermarkAdjustType.Properties.Buttons"))))});
            this.cbxWatermarkAdjustType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_NoMove);
            this.localizable.Strings.Add(this.Lang_Move);
            resources.ApplyResources(this.Lang_NoMove, "Lang_NoMove");
            resources.ApplyResources(this.Lang_Move, "Lang_Move");
            // 
            // WatermarkFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Caption = "Vodoznak";
            this.Controls.Add(this.pnlContent);
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Name = "WatermarkFilter";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.esiotWatermarkSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wpieWatermarkShift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWatermarkAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWatermarkAdjustType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code
    }
}
