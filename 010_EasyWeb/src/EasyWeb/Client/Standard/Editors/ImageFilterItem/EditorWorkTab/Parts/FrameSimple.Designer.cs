using EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    partial class FrameSimple
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameSimple));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlShadowLayout = new System.Windows.Forms.Panel();
            this.chbShadow = new DevExpress.XtraEditors.CheckEdit();
            this.pnlShadow = new System.Windows.Forms.Panel();
            this.chbAddShadowSizeToFrameSize = new DevExpress.XtraEditors.CheckEdit();
            this.dxsShadowColor_Alpha = new XtraSlider();
            this.ntbShadowSize = new XtraNumberTextBox();
            this.lblShadowOffset = new DevExpress.XtraEditors.LabelControl();
            this.wpieShadowOffset = new WebPairIntegerEdit();
            this.wceShadowColor = new WebColorEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBrushMainPropeties = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBrushType = new DevExpress.XtraEditors.LabelControl();
            this.chbGradientInFrameBounds = new DevExpress.XtraEditors.CheckEdit();
            this.cbxFrameKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlLinearGradientDirection = new System.Windows.Forms.Panel();
            this.chbThreeColours = new DevExpress.XtraEditors.CheckEdit();
            this.lblGradientType = new DevExpress.XtraEditors.LabelControl();
            this.cbxGradientType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.lblColor_Main = new DevExpress.XtraEditors.LabelControl();
            this.clrColor_Main = new WebColorEdit();
            this.dxsColor_Main_AlphaChannel = new XtraSlider();
            this.pnlBrushTopProperties = new System.Windows.Forms.Panel();
            this.pnlBrushCenterProperties = new System.Windows.Forms.Panel();
            this.lblColor_Center = new DevExpress.XtraEditors.LabelControl();
            this.dxsColor_CenterAndLGBCenter_AlphaChannel = new XtraSlider();
            this.clrColor_CenterAndLGBCenter = new WebColorEdit();
            this.pnlBrushEndAndTopRightProperties = new System.Windows.Forms.Panel();
            this.lblColor_EndAndTopRight = new DevExpress.XtraEditors.LabelControl();
            this.clrColor_EndAndTopRight = new WebColorEdit();
            this.dxsColor_EndAndTopRight_AlphaChannel = new XtraSlider();
            this.lblColor_BeginAndTopLeft = new DevExpress.XtraEditors.LabelControl();
            this.dxsColor_BeginAndTopLeft_AlphaChannel = new XtraSlider();
            this.clrColor_BeginAndTopLeft = new WebColorEdit();
            this.pnlBrushBottomProperties = new System.Windows.Forms.Panel();
            this.dxsColor_BottomRight_AlphaChannel = new XtraSlider();
            this.lblColor_BottomLeft = new DevExpress.XtraEditors.LabelControl();
            this.clrColor_BottomLeft = new WebColorEdit();
            this.dxsColor_BottomLeft_AlphaChannel = new XtraSlider();
            this.lblColor_BottomRight = new DevExpress.XtraEditors.LabelControl();
            this.clrColor_BottomRight = new WebColorEdit();
            this.wfieDimensions = new WebQuadIntegerEdit();
            this.lblDimensions = new DevExpress.XtraEditors.LabelControl();
            this.lblUmisteniRamecku = new DevExpress.XtraEditors.LabelControl();
            this.cbxFrameType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.localizable = new LocalizableStringsControl();
            this.Lang_TwoColors = new LocalizableString();
            this.Lang_ThreeColors = new LocalizableString();
            this.pnlContent.SuspendLayout();
            this.pnlShadowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbShadow.Properties)).BeginInit();
            this.pnlShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbAddShadowSizeToFrameSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsShadowColor_Alpha.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsShadowColor_Alpha.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntbShadowSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wpieShadowOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wceShadowColor.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlBrushMainPropeties.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbGradientInFrameBounds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFrameKind.Properties)).BeginInit();
            this.pnlLinearGradientDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbThreeColours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGradientType.Properties)).BeginInit();
            this.pnlColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_Main.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_Main_AlphaChannel.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_Main_AlphaChannel.TrackBarProperties)).BeginInit();
            this.pnlBrushTopProperties.SuspendLayout();
            this.pnlBrushCenterProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_CenterAndLGBCenter.Properties)).BeginInit();
            this.pnlBrushEndAndTopRightProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_EndAndTopRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_EndAndTopRight_AlphaChannel.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BeginAndTopLeft_AlphaChannel.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_BeginAndTopLeft.Properties)).BeginInit();
            this.pnlBrushBottomProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BottomRight_AlphaChannel.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BottomRight_AlphaChannel.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_BottomLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BottomLeft_AlphaChannel.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BottomLeft_AlphaChannel.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_BottomRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wfieDimensions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFrameType.Properties)).BeginInit();
            this.SuspendLayout();
            // pnlContent
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.BackColor = System.Drawing.SystemColors.Control;
            this.pnlContent.Controls.Add(this.pnlShadowLayout);
            this.pnlContent.Controls.Add(this.flowLayoutPanel1);
            this.pnlContent.Controls.Add(this.wfieDimensions);
            this.pnlContent.Controls.Add(this.lblDimensions);
            this.pnlContent.Controls.Add(this.lblUmisteniRamecku);
            this.pnlContent.Controls.Add(this.cbxFrameType);
            this.pnlContent.Name = "pnlContent";
            // pnlShadowLayout
            resources.ApplyResources(this.pnlShadowLayout, "pnlShadowLayout");
            this.pnlShadowLayout.Controls.Add(this.chbShadow);
            this.pnlShadowLayout.Controls.Add(this.pnlShadow);
            this.pnlShadowLayout.Name = "pnlShadowLayout";
            // chbShadow
            resources.ApplyResources(this.chbShadow, "chbShadow");
            this.chbShadow.Name = "chbShadow";
            this.chbShadow.Properties.Caption = resources.GetString("chbShadow.Properties.Caption");
            this.chbShadow.CheckedChanged += new System.EventHandler(this.chbShadow_CheckedChanged);
            // pnlShadow
            resources.ApplyResources(this.pnlShadow, "pnlShadow");
            this.pnlShadow.Controls.Add(this.chbAddShadowSizeToFrameSize);
            this.pnlShadow.Controls.Add(this.dxsShadowColor_Alpha);
            this.pnlShadow.Controls.Add(this.ntbShadowSize);
            this.pnlShadow.Controls.Add(this.lblShadowOffset);
            this.pnlShadow.Controls.Add(this.wpieShadowOffset);
            this.pnlShadow.Controls.Add(this.wceShadowColor);
            this.pnlShadow.Controls.Add(this.labelControl3);
            this.pnlShadow.Controls.Add(this.labelControl2);
            this.pnlShadow.Name = "pnlShadow";
            // chbAddShadowSizeToFrameSize
            resources.ApplyResources(this.chbAddShadowSizeToFrameSize, "chbAddShadowSizeToFrameSize");
            this.chbAddShadowSizeToFrameSize.Name = "chbAddShadowSizeToFrameSize";
            this.chbAddShadowSizeToFrameSize.Properties.AutoWidth = true;
            this.chbAddShadowSizeToFrameSize.Properties.Caption = resources.GetString("chbAddShadowSizeToFrameSize.Properties.Caption");
            this.chbAddShadowSizeToFrameSize.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
            // dxsShadowColor_Alpha
            this.dxsShadowColor_Alpha.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsShadowColor_Alpha.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.dxsShadowColor_Alpha, "dxsShadowColor_Alpha");
            this.dxsShadowColor_Alpha.Name = "dxsShadowColor_Alpha";
            this.dxsShadowColor_Alpha.TextAsLabel = false;
            this.dxsShadowColor_Alpha.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsShadowColor_Alpha.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsShadowColor_Alpha.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsShadowColor_Alpha.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsShadowColor_Alpha.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsShadowColor_Alpha.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsShadowColor_Alpha.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsShadowColor_Alpha.TrackBarProperties.Appearance.BackColor")));
            this.dxsShadowColor_Alpha.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsShadowColor_Alpha.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsShadowColor_Alpha.TrackBarSettings.LargeChange = 10D;
            this.dxsShadowColor_Alpha.TrackBarSettings.Maximum = 100D;
            this.dxsShadowColor_Alpha.TrackBarSettings.Minimum = 0D;
            this.dxsShadowColor_Alpha.TrackBarSettings.SmallChange = 5D;
            this.dxsShadowColor_Alpha.TrackBarSettings.TickFrequency = 5D;
            this.dxsShadowColor_Alpha.Value = 0D;
            this.dxsShadowColor_Alpha.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsShadowColor_Alpha.ValueFormat = "0";
            this.dxsShadowColor_Alpha.ValueChanged += new ValueChangedDelegate(this.XtraSlider_ValueChanged);
            // ntbShadowSize
            resources.ApplyResources(this.ntbShadowSize, "ntbShadowSize");
            this.ntbShadowSize.MaximumValue = null;
            this.ntbShadowSize.MinimumValue = 0D;
            this.ntbShadowSize.Name = "ntbShadowSize";
            this.ntbShadowSize.Properties.Appearance.Options.UseTextOptions = true;
            this.ntbShadowSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ntbShadowSize.Properties.DisplayFormat.FormatString = "0";
            this.ntbShadowSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ntbShadowSize.Properties.EditFormat.FormatString = "0";
            this.ntbShadowSize.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ntbShadowSize.ValueFormat = "0";
            this.ntbShadowSize.EditValueChanged += new System.EventHandler(this.control_ValueChanged);
            // lblShadowOffset
            this.lblShadowOffset.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblShadowOffset.Appearance.ForeColor")));
            resources.ApplyResources(this.lblShadowOffset, "lblShadowOffset");
            this.lblShadowOffset.Name = "lblShadowOffset";
            // wpieShadowOffset
            resources.ApplyResources(this.wpieShadowOffset, "wpieShadowOffset");
            this.wpieShadowOffset.Name = "wpieShadowOffset";
            this.wpieShadowOffset.Properties.AllowNegativeValues = true;
            this.wpieShadowOffset.Properties.Appearance.Options.UseTextOptions = true;
            this.wpieShadowOffset.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.wpieShadowOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("wpieShadowOffset.Properties.Buttons"))))});
            this.wpieShadowOffset.Properties.CompressDisplayText = true;
            this.wpieShadowOffset.Properties.ExpandEditValueToPopupValues = true;
            this.wpieShadowOffset.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.wpieShadowOffset.Properties.PopupSizeable = false;
            this.wpieShadowOffset.Properties.ShowPopupCloseButton = false;
            this.wpieShadowOffset.Properties.ValueNames = new string[] {
            "Svisle",
            "Vodorovně"};
            this.wpieShadowOffset.EditValueChanged += new System.EventHandler(this.control_ValueChanged);
            // wceShadowColor
            this.wceShadowColor.AllowDrop = true;
            resources.ApplyResources(this.wceShadowColor, "wceShadowColor");
            this.wceShadowColor.Name = "wceShadowColor";
            this.wceShadowColor.Properties.AllowTransparentColor = true;
            this.wceShadowColor.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.wceShadowColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("wceShadowColor.Properties.Buttons"))))});
            this.wceShadowColor.Properties.ColorTextFormat = ColorTextFormat.Hex;
            this.wceShadowColor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.wceShadowColor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.wceShadowColor.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.wceShadowColor.Properties.ShowPopupShadow = false;
            this.wceShadowColor.Properties.ThemeColors = new System.Drawing.Color[0];
            this.wceShadowColor.EditValueChanged += new System.EventHandler(this.control_ValueChanged);
            this.wceShadowColor.DragDrop += new System.Windows.Forms.DragEventHandler(this.clrColor_DragDrop);
            this.wceShadowColor.DragEnter += new System.Windows.Forms.DragEventHandler(this.clrColor_DragEnter);
            this.wceShadowColor.DragOver += new System.Windows.Forms.DragEventHandler(this.clrColor_DragOver);
            this.wceShadowColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clrColor_MouseDown);
            // labelControl3
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // labelControl2
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // flowLayoutPanel1
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.pnlBrushMainPropeties);
            this.flowLayoutPanel1.Controls.Add(this.pnlBrushTopProperties);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            // pnlBrushMainPropeties
            resources.ApplyResources(this.pnlBrushMainPropeties, "pnlBrushMainPropeties");
            this.pnlBrushMainPropeties.Controls.Add(this.panel1);
            this.pnlBrushMainPropeties.Controls.Add(this.pnlLinearGradientDirection);
            this.pnlBrushMainPropeties.Controls.Add(this.pnlColor);
            this.pnlBrushMainPropeties.Name = "pnlBrushMainPropeties";
            // panel1
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblBrushType);
            this.panel1.Controls.Add(this.chbGradientInFrameBounds);
            this.panel1.Controls.Add(this.cbxFrameKind);
            this.panel1.Name = "panel1";
            // lblBrushType
            resources.ApplyResources(this.lblBrushType, "lblBrushType");
            this.lblBrushType.Name = "lblBrushType";
            // chbGradientInFrameBounds
            resources.ApplyResources(this.chbGradientInFrameBounds, "chbGradientInFrameBounds");
            this.chbGradientInFrameBounds.Name = "chbGradientInFrameBounds";
            this.chbGradientInFrameBounds.Properties.AutoWidth = true;
            this.chbGradientInFrameBounds.Properties.Caption = resources.GetString("chbGradientInFrameBounds.Properties.Caption");
            this.chbGradientInFrameBounds.CheckedChanged += new System.EventHandler(this.chbGradientInFrameBounds_CheckedChanged);
            // cbxFrameKind
            resources.ApplyResources(this.cbxFrameKind, "cbxFrameKind");
            this.cbxFrameKind.Name = "cbxFrameKind";
            this.cbxFrameKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxFrameKind.Properties.Buttons"))))});
            this.cbxFrameKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbxFrameKind.SelectedValueChanged += new System.EventHandler(this.cbxFrameKind_SelectedValueChanged);
            this.cbxFrameKind.EditValueChanged += new System.EventHandler(this.cbxFrameKind_SelectedValueChanged);
            // pnlLinearGradientDirection
            resources.ApplyResources(this.pnlLinearGradientDirection, "pnlLinearGradientDirection");
            this.pnlLinearGradientDirection.Controls.Add(this.chbThreeColours);
            this.pnlLinearGradientDirection.Controls.Add(this.lblGradientType);
            this.pnlLinearGradientDirection.Controls.Add(this.cbxGradientType);
            this.pnlLinearGradientDirection.Name = "pnlLinearGradientDirection";
            // chbThreeColours
            resources.ApplyResources(this.chbThreeColours, "chbThreeColours");
            this.chbThreeColours.Name = "chbThreeColours";
            this.chbThreeColours.Properties.AutoWidth = true;
            this.chbThreeColours.Properties.Caption = resources.GetString("chbThreeColours.Properties.Caption");
            this.chbThreeColours.CheckedChanged += new System.EventHandler(this.chbThreeColours_CheckedChanged);
            // lblGradientType
            resources.ApplyResources(this.lblGradientType, "lblGradientType");
            this.lblGradientType.Name = "lblGradientType";
            // cbxGradientType
            resources.ApplyResources(this.cbxGradientType, "cbxGradientType");
            this.cbxGradientType.Name = "cbxGradientType";
            this.cbxGradientType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxGradientType.Properties.Buttons"))))});
            this.cbxGradientType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbxGradientType.SelectedIndexChanged += new System.EventHandler(this.cbxGradientType_SelectedIndexChanged);
            this.cbxGradientType.EditValueChanged += new System.EventHandler(this.cbxGradientType_SelectedIndexChanged);
            // pnlColor
            resources.ApplyResources(this.pnlColor, "pnlColor");
            this.pnlColor.Controls.Add(this.lblColor_Main);
            this.pnlColor.Controls.Add(this.clrColor_Main);
            this.pnlColor.Controls.Add(this.dxsColor_Main_AlphaChannel);
            this.pnlColor.Name = "pnlColor";
            // lblColor_Main
            resources.ApplyResources(this.lblColor_Main, "lblColor_Main");
            this.lblColor_Main.Name = "lblColor_Main";
            // clrColor_Main
            resources.ApplyResources(this.clrColor_Main, "clrColor_Main");
            this.clrColor_Main.Name = "clrColor_Main";
            this.clrColor_Main.Properties.AllowTransparentColor = true;
            this.clrColor_Main.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrColor_Main.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrColor_Main.Properties.Buttons"))))});
            this.clrColor_Main.Properties.ColorTextFormat = ColorTextFormat.Hex;
            this.clrColor_Main.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrColor_Main.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrColor_Main.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrColor_Main.Properties.ShowPopupShadow = false;
            this.clrColor_Main.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrColor_Main.EditValueChanged += new System.EventHandler(this.Colors_EditValueChanged);
            // dxsColor_Main_AlphaChannel
            this.dxsColor_Main_AlphaChannel.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_Main_AlphaChannel.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.dxsColor_Main_AlphaChannel, "dxsColor_Main_AlphaChannel");
            this.dxsColor_Main_AlphaChannel.Name = "dxsColor_Main_AlphaChannel";
            this.dxsColor_Main_AlphaChannel.TextAsLabel = false;
            this.dxsColor_Main_AlphaChannel.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsColor_Main_AlphaChannel.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_Main_AlphaChannel.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsColor_Main_AlphaChannel.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_Main_AlphaChannel.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsColor_Main_AlphaChannel.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_Main_AlphaChannel.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsColor_Main_AlphaChannel.TrackBarProperties.Appearance.BackColor")));
            this.dxsColor_Main_AlphaChannel.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsColor_Main_AlphaChannel.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsColor_Main_AlphaChannel.TrackBarSettings.LargeChange = 10D;
            this.dxsColor_Main_AlphaChannel.TrackBarSettings.Maximum = 100D;
            this.dxsColor_Main_AlphaChannel.TrackBarSettings.Minimum = 0D;
            this.dxsColor_Main_AlphaChannel.TrackBarSettings.SmallChange = 5D;
            this.dxsColor_Main_AlphaChannel.TrackBarSettings.TickFrequency = 5D;
            this.dxsColor_Main_AlphaChannel.Value = 0D;
            this.dxsColor_Main_AlphaChannel.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsColor_Main_AlphaChannel.ValueFormat = "0";
            this.dxsColor_Main_AlphaChannel.ValueChanged += new ValueChangedDelegate(this.XtraSlider_ValueChanged);
            // pnlBrushTopProperties
            resources.ApplyResources(this.pnlBrushTopProperties, "pnlBrushTopProperties");
            this.pnlBrushTopProperties.Controls.Add(this.pnlBrushCenterProperties);
            this.pnlBrushTopProperties.Controls.Add(this.pnlBrushEndAndTopRightProperties);
            this.pnlBrushTopProperties.Controls.Add(this.lblColor_BeginAndTopLeft);
            this.pnlBrushTopProperties.Controls.Add(this.dxsColor_BeginAndTopLeft_AlphaChannel);
            this.pnlBrushTopProperties.Controls.Add(this.clrColor_BeginAndTopLeft);
            this.pnlBrushTopProperties.Controls.Add(this.pnlBrushBottomProperties);
            this.pnlBrushTopProperties.Name = "pnlBrushTopProperties";
            // pnlBrushCenterProperties
            resources.ApplyResources(this.pnlBrushCenterProperties, "pnlBrushCenterProperties");
            this.pnlBrushCenterProperties.Controls.Add(this.lblColor_Center);
            this.pnlBrushCenterProperties.Controls.Add(this.dxsColor_CenterAndLGBCenter_AlphaChannel);
            this.pnlBrushCenterProperties.Controls.Add(this.clrColor_CenterAndLGBCenter);
            this.pnlBrushCenterProperties.Name = "pnlBrushCenterProperties";
            // lblColor_Center
            resources.ApplyResources(this.lblColor_Center, "lblColor_Center");
            this.lblColor_Center.Name = "lblColor_Center";
            // dxsColor_CenterAndLGBCenter_AlphaChannel
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.dxsColor_CenterAndLGBCenter_AlphaChannel, "dxsColor_CenterAndLGBCenter_AlphaChannel");
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.Name = "dxsColor_CenterAndLGBCenter_AlphaChannel";
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextAsLabel = false;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarProperties.Appearance.BackColor")));
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarSettings.LargeChange = 10D;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarSettings.Maximum = 100D;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarSettings.Minimum = 0D;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarSettings.SmallChange = 5D;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarSettings.TickFrequency = 5D;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.Value = 0D;
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.ValueFormat = "0";
            this.dxsColor_CenterAndLGBCenter_AlphaChannel.ValueChanged += new ValueChangedDelegate(this.dxsCommons_AlphaChanged);
            // clrColor_CenterAndLGBCenter
            this.clrColor_CenterAndLGBCenter.AllowDrop = true;
            resources.ApplyResources(this.clrColor_CenterAndLGBCenter, "clrColor_CenterAndLGBCenter");
            this.clrColor_CenterAndLGBCenter.Name = "clrColor_CenterAndLGBCenter";
            this.clrColor_CenterAndLGBCenter.Properties.AllowTransparentColor = true;
            this.clrColor_CenterAndLGBCenter.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrColor_CenterAndLGBCenter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrColor_CenterAndLGBCenter.Properties.Buttons"))))});
            this.clrColor_CenterAndLGBCenter.Properties.ColorTextFormat = ColorTextFormat.Hex;
            this.clrColor_CenterAndLGBCenter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrColor_CenterAndLGBCenter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrColor_CenterAndLGBCenter.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrColor_CenterAndLGBCenter.Properties.ShowPopupShadow = false;
            this.clrColor_CenterAndLGBCenter.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrColor_CenterAndLGBCenter.EditValueChanged += new System.EventHandler(this.Colors_EditValueChanged);
            this.clrColor_CenterAndLGBCenter.DragDrop += new System.Windows.Forms.DragEventHandler(this.clrColor_DragDrop);
            this.clrColor_CenterAndLGBCenter.DragEnter += new System.Windows.Forms.DragEventHandler(this.clrColor_DragEnter);
            this.clrColor_CenterAndLGBCenter.DragOver += new System.Windows.Forms.DragEventHandler(this.clrColor_DragOver);
            this.clrColor_CenterAndLGBCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clrColor_MouseDown);
            // pnlBrushEndAndTopRightProperties
            resources.ApplyResources(this.pnlBrushEndAndTopRightProperties, "pnlBrushEndAndTopRightProperties");
            this.pnlBrushEndAndTopRightProperties.Controls.Add(this.lblColor_EndAndTopRight);
            this.pnlBrushEndAndTopRightProperties.Controls.Add(this.clrColor_EndAndTopRight);
            this.pnlBrushEndAndTopRightProperties.Controls.Add(this.dxsColor_EndAndTopRight_AlphaChannel);
            this.pnlBrushEndAndTopRightProperties.Name = "pnlBrushEndAndTopRightProperties";
            // lblColor_EndAndTopRight
            resources.ApplyResources(this.lblColor_EndAndTopRight, "lblColor_EndAndTopRight");
            this.lblColor_EndAndTopRight.Name = "lblColor_EndAndTopRight";
            // clrColor_EndAndTopRight
            this.clrColor_EndAndTopRight.AllowDrop = true;
            resources.ApplyResources(this.clrColor_EndAndTopRight, "clrColor_EndAndTopRight");
            this.clrColor_EndAndTopRight.Name = "clrColor_EndAndTopRight";
            this.clrColor_EndAndTopRight.Properties.AllowTransparentColor = true;
            this.clrColor_EndAndTopRight.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrColor_EndAndTopRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrColor_EndAndTopRight.Properties.Buttons"))))});
            this.clrColor_EndAndTopRight.Properties.ColorTextFormat = ColorTextFormat.Hex;
            this.clrColor_EndAndTopRight.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrColor_EndAndTopRight.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrColor_EndAndTopRight.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrColor_EndAndTopRight.Properties.ShowPopupShadow = false;
            this.clrColor_EndAndTopRight.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrColor_EndAndTopRight.EditValueChanged += new System.EventHandler(this.Colors_EditValueChanged);
            this.clrColor_EndAndTopRight.DragDrop += new System.Windows.Forms.DragEventHandler(this.clrColor_DragDrop);
            this.clrColor_EndAndTopRight.DragEnter += new System.Windows.Forms.DragEventHandler(this.clrColor_DragEnter);
            this.clrColor_EndAndTopRight.DragOver += new System.Windows.Forms.DragEventHandler(this.clrColor_DragOver);
            this.clrColor_EndAndTopRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clrColor_MouseDown);
            // dxsColor_EndAndTopRight_AlphaChannel
            this.dxsColor_EndAndTopRight_AlphaChannel.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_EndAndTopRight_AlphaChannel.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.dxsColor_EndAndTopRight_AlphaChannel, "dxsColor_EndAndTopRight_AlphaChannel");
            this.dxsColor_EndAndTopRight_AlphaChannel.Name = "dxsColor_EndAndTopRight_AlphaChannel";
            this.dxsColor_EndAndTopRight_AlphaChannel.TextAsLabel = false;
            this.dxsColor_EndAndTopRight_AlphaChannel.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsColor_EndAndTopRight_AlphaChannel.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_EndAndTopRight_AlphaChannel.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsColor_EndAndTopRight_AlphaChannel.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_EndAndTopRight_AlphaChannel.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsColor_EndAndTopRight_AlphaChannel.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsColor_EndAndTopRight_AlphaChannel.TrackBarProperties.Appearance.BackColor")));
            this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarSettings.LargeChange = 10D;
            this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarSettings.Maximum = 100D;
            this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarSettings.Minimum = 0D;
            this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarSettings.SmallChange = 5D;
            this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarSettings.TickFrequency = 5D;
            this.dxsColor_EndAndTopRight_AlphaChannel.Value = 0D;
            this.dxsColor_EndAndTopRight_AlphaChannel.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsColor_EndAndTopRight_AlphaChannel.ValueFormat = "0";
            this.dxsColor_EndAndTopRight_AlphaChannel.ValueChanged += new ValueChangedDelegate(this.dxsCommons_AlphaChanged);
            // lblColor_BeginAndTopLeft
            resources.ApplyResources(this.lblColor_BeginAndTopLeft, "lblColor_BeginAndTopLeft");
            this.lblColor_BeginAndTopLeft.Name = "lblColor_BeginAndTopLeft";
            // dxsColor_BeginAndTopLeft_AlphaChannel
            this.dxsColor_BeginAndTopLeft_AlphaChannel.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.dxsColor_BeginAndTopLeft_AlphaChannel, "dxsColor_BeginAndTopLeft_AlphaChannel");
            this.dxsColor_BeginAndTopLeft_AlphaChannel.Name = "dxsColor_BeginAndTopLeft_AlphaChannel";
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TextAsLabel = false;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarProperties.Appearance.BackColor")));
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarSettings.LargeChange = 10D;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarSettings.Maximum = 100D;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarSettings.Minimum = 0D;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarSettings.SmallChange = 5D;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarSettings.TickFrequency = 5D;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.Value = 0D;
            this.dxsColor_BeginAndTopLeft_AlphaChannel.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsColor_BeginAndTopLeft_AlphaChannel.ValueFormat = "0";
            this.dxsColor_BeginAndTopLeft_AlphaChannel.ValueChanged += new ValueChangedDelegate(this.dxsCommons_AlphaChanged);
            // clrColor_BeginAndTopLeft
            this.clrColor_BeginAndTopLeft.AllowDrop = true;
            resources.ApplyResources(this.clrColor_BeginAndTopLeft, "clrColor_BeginAndTopLeft");
            this.clrColor_BeginAndTopLeft.Name = "clrColor_BeginAndTopLeft";
            this.clrColor_BeginAndTopLeft.Properties.AllowTransparentColor = true;
            this.clrColor_BeginAndTopLeft.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrColor_BeginAndTopLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrColor_BeginAndTopLeft.Properties.Buttons"))))});
            this.clrColor_BeginAndTopLeft.Properties.ColorTextFormat = ColorTextFormat.Hex;
            this.clrColor_BeginAndTopLeft.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrColor_BeginAndTopLeft.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrColor_BeginAndTopLeft.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrColor_BeginAndTopLeft.Properties.ShowPopupShadow = false;
            this.clrColor_BeginAndTopLeft.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrColor_BeginAndTopLeft.EditValueChanged += new System.EventHandler(this.Colors_EditValueChanged);
            this.clrColor_BeginAndTopLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.clrColor_DragDrop);
            this.clrColor_BeginAndTopLeft.DragEnter += new System.Windows.Forms.DragEventHandler(this.clrColor_DragEnter);
            this.clrColor_BeginAndTopLeft.DragOver += new System.Windows.Forms.DragEventHandler(this.clrColor_DragOver);
            this.clrColor_BeginAndTopLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clrColor_MouseDown);
            // pnlBrushBottomProperties
            resources.ApplyResources(this.pnlBrushBottomProperties, "pnlBrushBottomProperties");
            this.pnlBrushBottomProperties.Controls.Add(this.dxsColor_BottomRight_AlphaChannel);
            this.pnlBrushBottomProperties.Controls.Add(this.lblColor_BottomLeft);
            this.pnlBrushBottomProperties.Controls.Add(this.clrColor_BottomLeft);
            this.pnlBrushBottomProperties.Controls.Add(this.dxsColor_BottomLeft_AlphaChannel);
            this.pnlBrushBottomProperties.Controls.Add(this.lblColor_BottomRight);
            this.pnlBrushBottomProperties.Controls.Add(this.clrColor_BottomRight);
            this.pnlBrushBottomProperties.Name = "pnlBrushBottomProperties";
            // dxsColor_BottomRight_AlphaChannel
            this.dxsColor_BottomRight_AlphaChannel.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_BottomRight_AlphaChannel.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.dxsColor_BottomRight_AlphaChannel, "dxsColor_BottomRight_AlphaChannel");
            this.dxsColor_BottomRight_AlphaChannel.Name = "dxsColor_BottomRight_AlphaChannel";
            this.dxsColor_BottomRight_AlphaChannel.TextAsLabel = false;
            this.dxsColor_BottomRight_AlphaChannel.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsColor_BottomRight_AlphaChannel.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_BottomRight_AlphaChannel.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsColor_BottomRight_AlphaChannel.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_BottomRight_AlphaChannel.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsColor_BottomRight_AlphaChannel.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_BottomRight_AlphaChannel.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsColor_BottomRight_AlphaChannel.TrackBarProperties.Appearance.BackColor")));
            this.dxsColor_BottomRight_AlphaChannel.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsColor_BottomRight_AlphaChannel.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsColor_BottomRight_AlphaChannel.TrackBarSettings.LargeChange = 10D;
            this.dxsColor_BottomRight_AlphaChannel.TrackBarSettings.Maximum = 100D;
            this.dxsColor_BottomRight_AlphaChannel.TrackBarSettings.Minimum = 0D;
            this.dxsColor_BottomRight_AlphaChannel.TrackBarSettings.SmallChange = 5D;
            this.dxsColor_BottomRight_AlphaChannel.TrackBarSettings.TickFrequency = 5D;
            this.dxsColor_BottomRight_AlphaChannel.Value = 0D;
            this.dxsColor_BottomRight_AlphaChannel.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsColor_BottomRight_AlphaChannel.ValueFormat = "0";
            this.dxsColor_BottomRight_AlphaChannel.ValueChanged += new ValueChangedDelegate(this.XtraSlider_ValueChanged);
            // lblColor_BottomLeft
            resources.ApplyResources(this.lblColor_BottomLeft, "lblColor_BottomLeft");
            this.lblColor_BottomLeft.Name = "lblColor_BottomLeft";
            // clrColor_BottomLeft
            this.clrColor_BottomLeft.AllowDrop = true;
            resources.ApplyResources(this.clrColor_BottomLeft, "clrColor_BottomLeft");
            this.clrColor_BottomLeft.Name = "clrColor_BottomLeft";
            this.clrColor_BottomLeft.Properties.AllowTransparentColor = true;
            this.clrColor_BottomLeft.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrColor_BottomLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrColor_BottomLeft.Properties.Buttons"))))});
            this.clrColor_BottomLeft.Properties.ColorTextFormat = ColorTextFormat.Hex;
            this.clrColor_BottomLeft.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrColor_BottomLeft.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrColor_BottomLeft.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrColor_BottomLeft.Properties.ShowPopupShadow = false;
            this.clrColor_BottomLeft.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrColor_BottomLeft.EditValueChanged += new System.EventHandler(this.Colors_EditValueChanged);
            this.clrColor_BottomLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.clrColor_DragDrop);
            this.clrColor_BottomLeft.DragEnter += new System.Windows.Forms.DragEventHandler(this.clrColor_DragEnter);
            this.clrColor_BottomLeft.DragOver += new System.Windows.Forms.DragEventHandler(this.clrColor_DragOver);
            this.clrColor_BottomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clrColor_MouseDown);
            // dxsColor_BottomLeft_AlphaChannel
            this.dxsColor_BottomLeft_AlphaChannel.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_BottomLeft_AlphaChannel.LabelPadding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.dxsColor_BottomLeft_AlphaChannel, "dxsColor_BottomLeft_AlphaChannel");
            this.dxsColor_BottomLeft_AlphaChannel.Name = "dxsColor_BottomLeft_AlphaChannel";
            this.dxsColor_BottomLeft_AlphaChannel.TextAsLabel = false;
            this.dxsColor_BottomLeft_AlphaChannel.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsColor_BottomLeft_AlphaChannel.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsColor_BottomLeft_AlphaChannel.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsColor_BottomLeft_AlphaChannel.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_BottomLeft_AlphaChannel.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsColor_BottomLeft_AlphaChannel.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsColor_BottomLeft_AlphaChannel.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsColor_BottomLeft_AlphaChannel.TrackBarProperties.Appearance.BackColor")));
            this.dxsColor_BottomLeft_AlphaChannel.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsColor_BottomLeft_AlphaChannel.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsColor_BottomLeft_AlphaChannel.TrackBarSettings.LargeChange = 10D;
            this.dxsColor_BottomLeft_AlphaChannel.TrackBarSettings.Maximum = 100D;
            this.dxsColor_BottomLeft_AlphaChannel.TrackBarSettings.Minimum = 0D;
            this.dxsColor_BottomLeft_AlphaChannel.TrackBarSettings.SmallChange = 5D;
            this.dxsColor_BottomLeft_AlphaChannel.TrackBarSettings.TickFrequency = 5D;
            this.dxsColor_BottomLeft_AlphaChannel.Value = 0D;
            this.dxsColor_BottomLeft_AlphaChannel.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsColor_BottomLeft_AlphaChannel.ValueFormat = "0";
            this.dxsColor_BottomLeft_AlphaChannel.ValueChanged += new ValueChangedDelegate(this.XtraSlider_ValueChanged);
            // lblColor_BottomRight
            resources.ApplyResources(this.lblColor_BottomRight, "lblColor_BottomRight");
            this.lblColor_BottomRight.Name = "lblColor_BottomRight";
            // clrColor_BottomRight
            this.clrColor_BottomRight.AllowDrop = true;
            resources.ApplyResources(this.clrColor_BottomRight, "clrColor_BottomRight");
            this.clrColor_BottomRight.Name = "clrColor_BottomRight";
            this.clrColor_BottomRight.Properties.AllowTransparentColor = true;
            this.clrColor_BottomRight.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrColor_BottomRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrColor_BottomRight.Properties.Buttons"))))});
            this.clrColor_BottomRight.Properties.ColorTextFormat = ColorTextFormat.Hex;
            this.clrColor_BottomRight.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrColor_BottomRight.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrColor_BottomRight.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrColor_BottomRight.Properties.ShowPopupShadow = false;
            this.clrColor_BottomRight.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrColor_BottomRight.EditValueChanged += new System.EventHandler(this.Colors_EditValueChanged);
            this.clrColor_BottomRight.DragDrop += new System.Windows.Forms.DragEventHandler(this.clrColor_DragDrop);
            this.clrColor_BottomRight.DragEnter += new System.Windows.Forms.DragEventHandler(this.clrColor_DragEnter);
            this.clrColor_BottomRight.DragOver += new System.Windows.Forms.DragEventHandler(this.clrColor_DragOver);
            this.clrColor_BottomRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clrColor_MouseDown);
            // wfieDimensions
            resources.ApplyResources(this.wfieDimensions, "wfieDimensions");
            this.wfieDimensions.Name = "wfieDimensions";
            this.wfieDimensions.Properties.Appearance.Options.UseTextOptions = true;
            this.wfieDimensions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.wfieDimensions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("wfieDimensions.Properties.Buttons"))))});
            this.wfieDimensions.Properties.CompressDisplayText = true;
            this.wfieDimensions.Properties.ExpandEditValueToPopupValues = true;
            this.wfieDimensions.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.wfieDimensions.Properties.PopupSizeable = false;
            this.wfieDimensions.Properties.ShowPopupCloseButton = false;
            this.wfieDimensions.Properties.ValueNames = new string[] {
            "Nahoře",
            "Vpravo",
            "Dole",
            "Vlevo"};
            this.wfieDimensions.EditValueChanged += new System.EventHandler(this.control_ValueChanged);
            // lblDimensions
            resources.ApplyResources(this.lblDimensions, "lblDimensions");
            this.lblDimensions.Name = "lblDimensions";
            // lblUmisteniRamecku
            resources.ApplyResources(this.lblUmisteniRamecku, "lblUmisteniRamecku");
            this.lblUmisteniRamecku.Name = "lblUmisteniRamecku";
            // cbxFrameType
            resources.ApplyResources(this.cbxFrameType, "cbxFrameType");
            this.cbxFrameType.Name = "cbxFrameType";
            this.cbxFrameType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxFrameType.Properties.Buttons"))))});
            this.cbxFrameType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbxFrameType.SelectedIndexChanged += new System.EventHandler(this.cbxFrameType_SelectedIndexChanged);
            this.cbxFrameType.EditValueChanged += new System.EventHandler(this.cbxFrameType_SelectedIndexChanged);
            // localizable
            this.localizable.Strings.Add(this.Lang_TwoColors);
            this.localizable.Strings.Add(this.Lang_ThreeColors);
            // Lang_TwoColors
            resources.ApplyResources(this.Lang_TwoColors, "Lang_TwoColors");
            // Lang_ThreeColors
            resources.ApplyResources(this.Lang_ThreeColors, "Lang_ThreeColors");
            // FrameSimple
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Caption = "Jednoduché orámování";
            this.Controls.Add(this.pnlContent);
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(720, 0);
            this.Name = "FrameSimple";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlShadowLayout.ResumeLayout(false);
            this.pnlShadowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbShadow.Properties)).EndInit();
            this.pnlShadow.ResumeLayout(false);
            this.pnlShadow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbAddShadowSizeToFrameSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsShadowColor_Alpha.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsShadowColor_Alpha.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntbShadowSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wpieShadowOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wceShadowColor.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlBrushMainPropeties.ResumeLayout(false);
            this.pnlBrushMainPropeties.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbGradientInFrameBounds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFrameKind.Properties)).EndInit();
            this.pnlLinearGradientDirection.ResumeLayout(false);
            this.pnlLinearGradientDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbThreeColours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGradientType.Properties)).EndInit();
            this.pnlColor.ResumeLayout(false);
            this.pnlColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_Main.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_Main_AlphaChannel.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_Main_AlphaChannel.TrackBarProperties)).EndInit();
            this.pnlBrushTopProperties.ResumeLayout(false);
            this.pnlBrushTopProperties.PerformLayout();
            this.pnlBrushCenterProperties.ResumeLayout(false);
            this.pnlBrushCenterProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_CenterAndLGBCenter_AlphaChannel.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_CenterAndLGBCenter_AlphaChannel.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_CenterAndLGBCenter.Properties)).EndInit();
            this.pnlBrushEndAndTopRightProperties.ResumeLayout(false);
            this.pnlBrushEndAndTopRightProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_EndAndTopRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_EndAndTopRight_AlphaChannel.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_EndAndTopRight_AlphaChannel.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BeginAndTopLeft_AlphaChannel.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BeginAndTopLeft_AlphaChannel.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_BeginAndTopLeft.Properties)).EndInit();
            this.pnlBrushBottomProperties.ResumeLayout(false);
            this.pnlBrushBottomProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BottomRight_AlphaChannel.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BottomRight_AlphaChannel.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_BottomLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BottomLeft_AlphaChannel.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsColor_BottomLeft_AlphaChannel.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor_BottomRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wfieDimensions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFrameType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlContent;
        private DevExpress.XtraEditors.LabelControl lblColor_Center;
        private DevExpress.XtraEditors.LabelControl lblDimensions;
        private WebColorEdit clrColor_CenterAndLGBCenter;
        private DevExpress.XtraEditors.LabelControl lblUmisteniRamecku;
        private DevExpress.XtraEditors.ComboBoxEdit cbxFrameKind;
        private DevExpress.XtraEditors.LabelControl lblBrushType;
        private WebColorEdit clrColor_BottomLeft;
        private DevExpress.XtraEditors.LabelControl lblColor_BottomLeft;
        private WebColorEdit clrColor_BottomRight;
        private DevExpress.XtraEditors.LabelControl lblColor_BottomRight;
        private WebColorEdit clrColor_EndAndTopRight;
        private DevExpress.XtraEditors.LabelControl lblColor_EndAndTopRight;
        private WebColorEdit clrColor_BeginAndTopLeft;
        private DevExpress.XtraEditors.LabelControl lblColor_BeginAndTopLeft;
        private DevExpress.XtraEditors.ComboBoxEdit cbxFrameType;
        private DevExpress.XtraEditors.ComboBoxEdit cbxGradientType;
        private DevExpress.XtraEditors.LabelControl lblGradientType;
        private DevExpress.XtraEditors.LabelControl lblColor_Main;
        private WebColorEdit clrColor_Main;
        private WebQuadIntegerEdit wfieDimensions;
        private XtraSlider dxsColor_Main_AlphaChannel;
        private System.Windows.Forms.Panel pnlBrushTopProperties;
        private XtraSlider dxsColor_EndAndTopRight_AlphaChannel;
        private XtraSlider dxsColor_BeginAndTopLeft_AlphaChannel;
        private System.Windows.Forms.FlowLayoutPanel pnlBrushMainPropeties;
        private XtraSlider dxsColor_BottomRight_AlphaChannel;
        private XtraSlider dxsColor_BottomLeft_AlphaChannel;
        private XtraSlider dxsColor_CenterAndLGBCenter_AlphaChannel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chbGradientInFrameBounds;
        private System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.Panel pnlLinearGradientDirection;
        private System.Windows.Forms.Panel pnlBrushCenterProperties;
        private System.Windows.Forms.Panel pnlBrushBottomProperties;
        private DevExpress.XtraEditors.CheckEdit chbThreeColours;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlBrushEndAndTopRightProperties;
        private DevExpress.XtraEditors.CheckEdit chbShadow;
        private WebColorEdit wceShadowColor;
        private WebPairIntegerEdit wpieShadowOffset;
        private DevExpress.XtraEditors.LabelControl lblShadowOffset;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private XtraNumberTextBox ntbShadowSize;
        private System.Windows.Forms.Panel pnlShadowLayout;
        private System.Windows.Forms.Panel pnlShadow;
        private XtraSlider dxsShadowColor_Alpha;
        private DevExpress.XtraEditors.CheckEdit chbAddShadowSizeToFrameSize;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_TwoColors;
        private LocalizableString Lang_ThreeColors;
    }
}
