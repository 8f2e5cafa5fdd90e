namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    partial class BasicProperties
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicProperties));
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbxResizeImageTypeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.clrMarginColor = new Zenrilin.Windows.Forms.DevExpress.WebColorEdit();
            this.lblMarginColor = new DevExpress.XtraEditors.LabelControl();
            this.txtResizeImageTypeInfo = new DevExpress.XtraEditors.MemoEdit();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbxImageOutputFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblCropShift = new DevExpress.XtraEditors.LabelControl();
            this.wpieCropShift = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.WebPairIntegerEdit();
            this.wpieSize = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.WebPairIntegerEdit();
            this.pnlLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dxsCanvasColor_AlphaChannel = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraSlider();
            this.dxsMarginColor_AlphaChannel = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraSlider();
            this.lblMargin = new DevExpress.XtraEditors.LabelControl();
            this.lblCanvasColor = new DevExpress.XtraEditors.LabelControl();
            this.wfieMargin = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.WebQuadIntegerEdit();
            this.clrCanvasColor = new Zenrilin.Windows.Forms.DevExpress.WebColorEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCropAlignment = new DevExpress.XtraEditors.LabelControl();
            this.cbxCropAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxCropShiftMetrics = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCropShiftMetric = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbxResizeImageTypeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrMarginColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResizeImageTypeInfo.Properties)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxImageOutputFormat.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wpieCropShift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wpieSize.Properties)).BeginInit();
            this.pnlLayout.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxsCanvasColor_AlphaChannel.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsCanvasColor_AlphaChannel.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsMarginColor_AlphaChannel.TextBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsMarginColor_AlphaChannel.TrackBarProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wfieMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrCanvasColor.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCropAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCropShiftMetrics.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
            this.barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
            this.barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta")));
            this.barDockControlLeft.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta")));
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
            this.barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // bar2
            // 
            this.bar2.BarAppearance.Normal.BorderColor = ((System.Drawing.Color)(resources.GetObject("bar2.BarAppearance.Normal.BorderColor")));
            this.bar2.BarAppearance.Normal.FontSizeDelta = ((int)(resources.GetObject("bar2.BarAppearance.Normal.FontSizeDelta")));
            this.bar2.BarAppearance.Normal.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("bar2.BarAppearance.Normal.FontStyleDelta")));
            this.bar2.BarAppearance.Normal.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("bar2.BarAppearance.Normal.GradientMode")));
            this.bar2.BarAppearance.Normal.Image = ((System.Drawing.Image)(resources.GetObject("bar2.BarAppearance.Normal.Image")));
            this.bar2.BarAppearance.Normal.Options.UseBorderColor = true;
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cbxResizeImageTypeName
            // 
            resources.ApplyResources(this.cbxResizeImageTypeName, "cbxResizeImageTypeName");
            this.cbxResizeImageTypeName.Name = "cbxResizeImageTypeName";
            this.cbxResizeImageTypeName.Properties.AccessibleDescription = resources.GetString("cbxResizeImageTypeName.Properties.AccessibleDescription");
            this.cbxResizeImageTypeName.Properties.AccessibleName = resources.GetString("cbxResizeImageTypeName.Properties.AccessibleName");
            this.cbxResizeImageTypeName.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxResizeImageTypeName.Properties.Appearance.BackColor")));
            this.cbxResizeImageTypeName.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cbxResizeImageTypeName.Properties.Appearance.FontSizeDelta")));
            this.cbxResizeImageTypeName.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cbxResizeImageTypeName.Properties.Appearance.FontStyleDelta")));
            this.cbxResizeImageTypeName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cbxResizeImageTypeName.Properties.Appearance.GradientMode")));
            this.cbxResizeImageTypeName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cbxResizeImageTypeName.Properties.Appearance.Image")));
            this.cbxResizeImageTypeName.Properties.Appearance.Options.UseBackColor = true;
            this.cbxResizeImageTypeName.Properties.AutoHeight = ((bool)(resources.GetObject("cbxResizeImageTypeName.Properties.AutoHeight")));
            this.cbxResizeImageTypeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxResizeImageTypeName.Properties.Buttons"))))});
            this.cbxResizeImageTypeName.Properties.NullValuePrompt = resources.GetString("cbxResizeImageTypeName.Properties.NullValuePrompt");
            this.cbxResizeImageTypeName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxResizeImageTypeName.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxResizeImageTypeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxResizeImageTypeName.SelectedValueChanged += new System.EventHandler(this.control_ValueChanged);
            // 
            // clrMarginColor
            // 
            resources.ApplyResources(this.clrMarginColor, "clrMarginColor");
            this.clrMarginColor.Name = "clrMarginColor";
            this.clrMarginColor.Properties.AccessibleDescription = resources.GetString("clrMarginColor.Properties.AccessibleDescription");
            this.clrMarginColor.Properties.AccessibleName = resources.GetString("clrMarginColor.Properties.AccessibleName");
            this.clrMarginColor.Properties.AllowTransparentColor = true;
            this.clrMarginColor.Properties.AutoHeight = ((bool)(resources.GetObject("clrMarginColor.Properties.AutoHeight")));
            this.clrMarginColor.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrMarginColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrMarginColor.Properties.Buttons"))))});
            this.clrMarginColor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrMarginColor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrMarginColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clrMarginColor.Properties.Mask.AutoComplete")));
            this.clrMarginColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clrMarginColor.Properties.Mask.BeepOnError")));
            this.clrMarginColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clrMarginColor.Properties.Mask.IgnoreMaskBlank")));
            this.clrMarginColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clrMarginColor.Properties.Mask.SaveLiteral")));
            this.clrMarginColor.Properties.NullValuePrompt = resources.GetString("clrMarginColor.Properties.NullValuePrompt");
            this.clrMarginColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clrMarginColor.Properties.NullValuePromptShowForEmptyValue")));
            this.clrMarginColor.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrMarginColor.Properties.ShowPopupShadow = false;
            this.clrMarginColor.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrMarginColor.ColorChanged += new System.EventHandler(this.control_ValueChanged);
            this.clrMarginColor.EditValueChanged += new System.EventHandler(this.clrColor_EditValueChanged);
            // 
            // lblMarginColor
            // 
            resources.ApplyResources(this.lblMarginColor, "lblMarginColor");
            this.lblMarginColor.Name = "lblMarginColor";
            // 
            // txtResizeImageTypeInfo
            // 
            resources.ApplyResources(this.txtResizeImageTypeInfo, "txtResizeImageTypeInfo");
            this.txtResizeImageTypeInfo.Name = "txtResizeImageTypeInfo";
            this.txtResizeImageTypeInfo.Properties.AccessibleDescription = resources.GetString("txtResizeImageTypeInfo.Properties.AccessibleDescription");
            this.txtResizeImageTypeInfo.Properties.AccessibleName = resources.GetString("txtResizeImageTypeInfo.Properties.AccessibleName");
            this.txtResizeImageTypeInfo.Properties.NullValuePrompt = resources.GetString("txtResizeImageTypeInfo.Properties.NullValuePrompt");
            this.txtResizeImageTypeInfo.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtResizeImageTypeInfo.Properties.NullValuePromptShowForEmptyValue")));
            this.txtResizeImageTypeInfo.Properties.ReadOnly = true;
            this.txtResizeImageTypeInfo.TabStop = false;
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.labelControl2);
            this.pnlContent.Controls.Add(this.cbxImageOutputFormat);
            this.pnlContent.Controls.Add(this.panel4);
            this.pnlContent.Controls.Add(this.wpieSize);
            this.pnlContent.Controls.Add(this.pnlLayout);
            this.pnlContent.Controls.Add(this.labelControl1);
            this.pnlContent.Controls.Add(this.txtResizeImageTypeInfo);
            this.pnlContent.Controls.Add(this.labelControl3);
            this.pnlContent.Controls.Add(this.cbxResizeImageTypeName);
            this.pnlContent.Name = "pnlContent";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cbxImageOutputFormat
            // 
            resources.ApplyResources(this.cbxImageOutputFormat, "cbxImageOutputFormat");
            this.cbxImageOutputFormat.Name = "cbxImageOutputFormat";
            this.cbxImageOutputFormat.Properties.AccessibleDescription = resources.GetString("cbxImageOutputFormat.Properties.AccessibleDescription");
            this.cbxImageOutputFormat.Properties.AccessibleName = resources.GetString("cbxImageOutputFormat.Properties.AccessibleName");
            this.cbxImageOutputFormat.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxImageOutputFormat.Properties.Appearance.BackColor")));
            this.cbxImageOutputFormat.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cbxImageOutputFormat.Properties.Appearance.FontSizeDelta")));
            this.cbxImageOutputFormat.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cbxImageOutputFormat.Properties.Appearance.FontStyleDelta")));
            this.cbxImageOutputFormat.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cbxImageOutputFormat.Properties.Appearance.GradientMode")));
            this.cbxImageOutputFormat.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cbxImageOutputFormat.Properties.Appearance.Image")));
            this.cbxImageOutputFormat.Properties.Appearance.Options.UseBackColor = true;
            this.cbxImageOutputFormat.Properties.AutoHeight = ((bool)(resources.GetObject("cbxImageOutputFormat.Properties.AutoHeight")));
            this.cbxImageOutputFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxImageOutputFormat.Properties.Buttons"))))});
            this.cbxImageOutputFormat.Properties.NullValuePrompt = resources.GetString("cbxImageOutputFormat.Properties.NullValuePrompt");
            this.cbxImageOutputFormat.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxImageOutputFormat.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxImageOutputFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxImageOutputFormat.EditValueChanged += new System.EventHandler(this.control_ValueChanged);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.lblCropShift);
            this.panel4.Controls.Add(this.wpieCropShift);
            this.panel4.Name = "panel4";
            // 
            // lblCropShift
            // 
            resources.ApplyResources(this.lblCropShift, "lblCropShift");
            this.lblCropShift.Name = "lblCropShift";
            // 
            // wpieCropShift
            // 
            resources.ApplyResources(this.wpieCropShift, "wpieCropShift");
            this.wpieCropShift.Name = "wpieCropShift";
            this.wpieCropShift.Properties.AccessibleDescription = resources.GetString("wpieCropShift.Properties.AccessibleDescription");
            this.wpieCropShift.Properties.AccessibleName = resources.GetString("wpieCropShift.Properties.AccessibleName");
            this.wpieCropShift.Properties.AllowNegativeValues = true;
            this.wpieCropShift.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("wpieCropShift.Properties.Appearance.FontSizeDelta")));
            this.wpieCropShift.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("wpieCropShift.Properties.Appearance.FontStyleDelta")));
            this.wpieCropShift.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("wpieCropShift.Properties.Appearance.GradientMode")));
            this.wpieCropShift.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("wpieCropShift.Properties.Appearance.Image")));
            this.wpieCropShift.Properties.Appearance.Options.UseTextOptions = true;
            this.wpieCropShift.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.wpieCropShift.Properties.AutoHeight = ((bool)(resources.GetObject("wpieCropShift.Properties.AutoHeight")));
            this.wpieCropShift.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("wpieCropShift.Properties.Buttons"))))});
            this.wpieCropShift.Properties.CompressDisplayText = true;
            this.wpieCropShift.Properties.ExpandEditValueToPopupValues = true;
            this.wpieCropShift.Properties.NullValuePrompt = resources.GetString("wpieCropShift.Properties.NullValuePrompt");
            this.wpieCropShift.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("wpieCropShift.Properties.NullValuePromptShowForEmptyValue")));
            this.wpieCropShift.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.wpieCropShift.Properties.PopupSizeable = false;
            this.wpieCropShift.Properties.ShowPopupCloseButton = false;
            this.wpieCropShift.Properties.ValueNames = new string[] {
        "Vodorovně",
        "Svisle"};
            this.wpieCropShift.ValueChanged += new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.ValueChangedDelegate(this.wmie_ValueChanged);
            // 
            // wpieSize
            // 
            resources.ApplyResources(this.wpieSize, "wpieSize");
            this.wpieSize.Name = "wpieSize";
            this.wpieSize.Properties.AccessibleDescription = resources.GetString("wpieSize.Properties.AccessibleDescription");
            this.wpieSize.Properties.AccessibleName = resources.GetString("wpieSize.Properties.AccessibleName");
            this.wpieSize.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("wpieSize.Properties.Appearance.FontSizeDelta")));
            this.wpieSize.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("wpieSize.Properties.Appearance.FontStyleDelta")));
            this.wpieSize.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("wpieSize.Properties.Appearance.GradientMode")));
            this.wpieSize.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("wpieSize.Properties.Appearance.Image")));
            this.wpieSize.Properties.Appearance.Options.UseTextOptions = true;
            this.wpieSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.wpieSize.Properties.AutoHeight = ((bool)(resources.GetObject("wpieSize.Properties.AutoHeight")));
            this.wpieSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("wpieSize.Properties.Buttons"))))});
            this.wpieSize.Properties.CompressDisplayText = true;
            this.wpieSize.Properties.ExpandEditValueToPopupValues = true;
            this.wpieSize.Properties.NullValuePrompt = resources.GetString("wpieSize.Properties.NullValuePrompt");
            this.wpieSize.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("wpieSize.Properties.NullValuePromptShowForEmptyValue")));
            this.wpieSize.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.wpieSize.Properties.PopupSizeable = false;
            this.wpieSize.Properties.ShowPopupCloseButton = false;
            this.wpieSize.Properties.ValueNames = new string[] {
        "Šířka",
        "Výška"};
            this.wpieSize.ValueChanged += new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.ValueChangedDelegate(this.wmie_ValueChanged);
            // 
            // pnlLayout
            // 
            resources.ApplyResources(this.pnlLayout, "pnlLayout");
            this.pnlLayout.Controls.Add(this.panel3);
            this.pnlLayout.Controls.Add(this.panel1);
            this.pnlLayout.Name = "pnlLayout";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.dxsCanvasColor_AlphaChannel);
            this.panel3.Controls.Add(this.dxsMarginColor_AlphaChannel);
            this.panel3.Controls.Add(this.lblMargin);
            this.panel3.Controls.Add(this.lblCanvasColor);
            this.panel3.Controls.Add(this.wfieMargin);
            this.panel3.Controls.Add(this.clrCanvasColor);
            this.panel3.Controls.Add(this.lblMarginColor);
            this.panel3.Controls.Add(this.clrMarginColor);
            this.panel3.Name = "panel3";
            // 
            // dxsCanvasColor_AlphaChannel
            // 
            resources.ApplyResources(this.dxsCanvasColor_AlphaChannel, "dxsCanvasColor_AlphaChannel");
            this.dxsCanvasColor_AlphaChannel.LabelAppearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("dxsCanvasColor_AlphaChannel.LabelAppearance.DisabledImage")));
            this.dxsCanvasColor_AlphaChannel.LabelAppearance.FontSizeDelta = ((int)(resources.GetObject("dxsCanvasColor_AlphaChannel.LabelAppearance.FontSizeDelta")));
            this.dxsCanvasColor_AlphaChannel.LabelAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("dxsCanvasColor_AlphaChannel.LabelAppearance.FontStyleDelta")));
            this.dxsCanvasColor_AlphaChannel.LabelAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dxsCanvasColor_AlphaChannel.LabelAppearance.GradientMode")));
            this.dxsCanvasColor_AlphaChannel.LabelAppearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("dxsCanvasColor_AlphaChannel.LabelAppearance.HoverImage")));
            this.dxsCanvasColor_AlphaChannel.LabelAppearance.Image = ((System.Drawing.Image)(resources.GetObject("dxsCanvasColor_AlphaChannel.LabelAppearance.Image")));
            this.dxsCanvasColor_AlphaChannel.LabelAppearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("dxsCanvasColor_AlphaChannel.LabelAppearance.PressedImage")));
            this.dxsCanvasColor_AlphaChannel.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsCanvasColor_AlphaChannel.LabelPadding = new System.Windows.Forms.Padding(0);
            this.dxsCanvasColor_AlphaChannel.Name = "dxsCanvasColor_AlphaChannel";
            this.dxsCanvasColor_AlphaChannel.TextAsLabel = false;
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.AccessibleDescription = resources.GetString("dxsCanvasColor_AlphaChannel.TextBoxProperties.AccessibleDescription");
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.AccessibleName = resources.GetString("dxsCanvasColor_AlphaChannel.TextBoxProperties.AccessibleName");
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.FontSizeDelta = ((int)(resources.GetObject("dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.FontSizeDelta")));
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.FontStyleDelta")));
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.GradientMode")));
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.Image")));
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.AutoHeight = ((bool)(resources.GetObject("dxsCanvasColor_AlphaChannel.TextBoxProperties.AutoHeight")));
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.NullValuePrompt = resources.GetString("dxsCanvasColor_AlphaChannel.TextBoxProperties.NullValuePrompt");
            this.dxsCanvasColor_AlphaChannel.TextBoxProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dxsCanvasColor_AlphaChannel.TextBoxProperties.NullValuePromptShowForEmptyValue")));
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.AccessibleDescription = resources.GetString("dxsCanvasColor_AlphaChannel.TrackBarProperties.AccessibleDescription");
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.AccessibleName = resources.GetString("dxsCanvasColor_AlphaChannel.TrackBarProperties.AccessibleName");
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.BackColor")));
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.FontSizeDelta = ((int)(resources.GetObject("dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.FontSizeDelta")));
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.FontStyleDelta")));
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.GradientMode")));
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.Image")));
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("dxsCanvasColor_AlphaChannel.TrackBarProperties.Orientation")));
            this.dxsCanvasColor_AlphaChannel.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsCanvasColor_AlphaChannel.TrackBarSettings.LargeChange = 10D;
            this.dxsCanvasColor_AlphaChannel.TrackBarSettings.Maximum = 100D;
            this.dxsCanvasColor_AlphaChannel.TrackBarSettings.Minimum = 0D;
            this.dxsCanvasColor_AlphaChannel.TrackBarSettings.SmallChange = 5D;
            this.dxsCanvasColor_AlphaChannel.TrackBarSettings.TickFrequency = 5D;
            this.dxsCanvasColor_AlphaChannel.Value = 0D;
            this.dxsCanvasColor_AlphaChannel.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsCanvasColor_AlphaChannel.ValueFormat = "0";
            this.dxsCanvasColor_AlphaChannel.ValueChanged += new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.ValueChangedDelegate(this.XtraSlider_ValueChanged);
            // 
            // dxsMarginColor_AlphaChannel
            // 
            resources.ApplyResources(this.dxsMarginColor_AlphaChannel, "dxsMarginColor_AlphaChannel");
            this.dxsMarginColor_AlphaChannel.LabelAppearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("dxsMarginColor_AlphaChannel.LabelAppearance.DisabledImage")));
            this.dxsMarginColor_AlphaChannel.LabelAppearance.FontSizeDelta = ((int)(resources.GetObject("dxsMarginColor_AlphaChannel.LabelAppearance.FontSizeDelta")));
            this.dxsMarginColor_AlphaChannel.LabelAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("dxsMarginColor_AlphaChannel.LabelAppearance.FontStyleDelta")));
            this.dxsMarginColor_AlphaChannel.LabelAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dxsMarginColor_AlphaChannel.LabelAppearance.GradientMode")));
            this.dxsMarginColor_AlphaChannel.LabelAppearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("dxsMarginColor_AlphaChannel.LabelAppearance.HoverImage")));
            this.dxsMarginColor_AlphaChannel.LabelAppearance.Image = ((System.Drawing.Image)(resources.GetObject("dxsMarginColor_AlphaChannel.LabelAppearance.Image")));
            this.dxsMarginColor_AlphaChannel.LabelAppearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("dxsMarginColor_AlphaChannel.LabelAppearance.PressedImage")));
            this.dxsMarginColor_AlphaChannel.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsMarginColor_AlphaChannel.LabelPadding = new System.Windows.Forms.Padding(0);
            this.dxsMarginColor_AlphaChannel.Name = "dxsMarginColor_AlphaChannel";
            this.dxsMarginColor_AlphaChannel.TextAsLabel = false;
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.AccessibleDescription = resources.GetString("dxsMarginColor_AlphaChannel.TextBoxProperties.AccessibleDescription");
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.AccessibleName = resources.GetString("dxsMarginColor_AlphaChannel.TextBoxProperties.AccessibleName");
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.FontSizeDelta = ((int)(resources.GetObject("dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.FontSizeDelta")));
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.FontStyleDelta")));
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.GradientMode")));
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.Image")));
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.Options.UseTextOptions = true;
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.AutoHeight = ((bool)(resources.GetObject("dxsMarginColor_AlphaChannel.TextBoxProperties.AutoHeight")));
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.DisplayFormat.FormatString = "0";
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.EditFormat.FormatString = "0";
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.NullValuePrompt = resources.GetString("dxsMarginColor_AlphaChannel.TextBoxProperties.NullValuePrompt");
            this.dxsMarginColor_AlphaChannel.TextBoxProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dxsMarginColor_AlphaChannel.TextBoxProperties.NullValuePromptShowForEmptyValue")));
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.AccessibleDescription = resources.GetString("dxsMarginColor_AlphaChannel.TrackBarProperties.AccessibleDescription");
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.AccessibleName = resources.GetString("dxsMarginColor_AlphaChannel.TrackBarProperties.AccessibleName");
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.BackColor")));
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.FontSizeDelta = ((int)(resources.GetObject("dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.FontSizeDelta")));
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.FontStyleDelta")));
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.GradientMode")));
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.Image")));
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.Appearance.Options.UseBackColor = true;
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("dxsMarginColor_AlphaChannel.TrackBarProperties.Orientation")));
            this.dxsMarginColor_AlphaChannel.TrackBarProperties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dxsMarginColor_AlphaChannel.TrackBarSettings.LargeChange = 10D;
            this.dxsMarginColor_AlphaChannel.TrackBarSettings.Maximum = 100D;
            this.dxsMarginColor_AlphaChannel.TrackBarSettings.Minimum = 0D;
            this.dxsMarginColor_AlphaChannel.TrackBarSettings.SmallChange = 5D;
            this.dxsMarginColor_AlphaChannel.TrackBarSettings.TickFrequency = 5D;
            this.dxsMarginColor_AlphaChannel.Value = 0D;
            this.dxsMarginColor_AlphaChannel.ValueBoxSize = new System.Drawing.Size(40, 14);
            this.dxsMarginColor_AlphaChannel.ValueFormat = "0";
            this.dxsMarginColor_AlphaChannel.ValueChanged += new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.ValueChangedDelegate(this.XtraSlider_ValueChanged);
            // 
            // lblMargin
            // 
            resources.ApplyResources(this.lblMargin, "lblMargin");
            this.lblMargin.Name = "lblMargin";
            // 
            // lblCanvasColor
            // 
            resources.ApplyResources(this.lblCanvasColor, "lblCanvasColor");
            this.lblCanvasColor.Name = "lblCanvasColor";
            // 
            // wfieMargin
            // 
            resources.ApplyResources(this.wfieMargin, "wfieMargin");
            this.wfieMargin.Name = "wfieMargin";
            this.wfieMargin.Properties.AccessibleDescription = resources.GetString("wfieMargin.Properties.AccessibleDescription");
            this.wfieMargin.Properties.AccessibleName = resources.GetString("wfieMargin.Properties.AccessibleName");
            this.wfieMargin.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("wfieMargin.Properties.Appearance.FontSizeDelta")));
            this.wfieMargin.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("wfieMargin.Properties.Appearance.FontStyleDelta")));
            this.wfieMargin.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("wfieMargin.Properties.Appearance.GradientMode")));
            this.wfieMargin.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("wfieMargin.Properties.Appearance.Image")));
            this.wfieMargin.Properties.Appearance.Options.UseTextOptions = true;
            this.wfieMargin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.wfieMargin.Properties.AutoHeight = ((bool)(resources.GetObject("wfieMargin.Properties.AutoHeight")));
            this.wfieMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("wfieMargin.Properties.Buttons"))))});
            this.wfieMargin.Properties.CompressDisplayText = true;
            this.wfieMargin.Properties.ExpandEditValueToPopupValues = true;
            this.wfieMargin.Properties.NullValuePrompt = resources.GetString("wfieMargin.Properties.NullValuePrompt");
            this.wfieMargin.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("wfieMargin.Properties.NullValuePromptShowForEmptyValue")));
            this.wfieMargin.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.wfieMargin.Properties.PopupSizeable = false;
            this.wfieMargin.Properties.ShowPopupCloseButton = false;
            this.wfieMargin.Properties.ValueNames = new string[] {
        "Nahoře",
        "Vpravo",
        "Dole",
        "Vlevo"};
            this.wfieMargin.ValueChanged += new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.ValueChangedDelegate(this.wmie_ValueChanged);
            // 
            // clrCanvasColor
            // 
            resources.ApplyResources(this.clrCanvasColor, "clrCanvasColor");
            this.clrCanvasColor.Name = "clrCanvasColor";
            this.clrCanvasColor.Properties.AccessibleDescription = resources.GetString("clrCanvasColor.Properties.AccessibleDescription");
            this.clrCanvasColor.Properties.AccessibleName = resources.GetString("clrCanvasColor.Properties.AccessibleName");
            this.clrCanvasColor.Properties.AllowTransparentColor = true;
            this.clrCanvasColor.Properties.AutoHeight = ((bool)(resources.GetObject("clrCanvasColor.Properties.AutoHeight")));
            this.clrCanvasColor.Properties.BackColorWhenNearestColorSelected = System.Drawing.Color.Orange;
            this.clrCanvasColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clrCanvasColor.Properties.Buttons"))))});
            this.clrCanvasColor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.clrCanvasColor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clrCanvasColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clrCanvasColor.Properties.Mask.AutoComplete")));
            this.clrCanvasColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clrCanvasColor.Properties.Mask.BeepOnError")));
            this.clrCanvasColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clrCanvasColor.Properties.Mask.IgnoreMaskBlank")));
            this.clrCanvasColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clrCanvasColor.Properties.Mask.SaveLiteral")));
            this.clrCanvasColor.Properties.NullValuePrompt = resources.GetString("clrCanvasColor.Properties.NullValuePrompt");
            this.clrCanvasColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clrCanvasColor.Properties.NullValuePromptShowForEmptyValue")));
            this.clrCanvasColor.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.clrCanvasColor.Properties.ShowPopupShadow = false;
            this.clrCanvasColor.Properties.ThemeColors = new System.Drawing.Color[0];
            this.clrCanvasColor.ColorChanged += new System.EventHandler(this.control_ValueChanged);
            this.clrCanvasColor.EditValueChanged += new System.EventHandler(this.clrColor_EditValueChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblCropAlignment);
            this.panel1.Controls.Add(this.cbxCropAlignment);
            this.panel1.Controls.Add(this.cbxCropShiftMetrics);
            this.panel1.Controls.Add(this.lblCropShiftMetric);
            this.panel1.Name = "panel1";
            // 
            // lblCropAlignment
            // 
            resources.ApplyResources(this.lblCropAlignment, "lblCropAlignment");
            this.lblCropAlignment.Name = "lblCropAlignment";
            // 
            // cbxCropAlignment
            // 
            resources.ApplyResources(this.cbxCropAlignment, "cbxCropAlignment");
            this.cbxCropAlignment.Name = "cbxCropAlignment";
            this.cbxCropAlignment.Properties.AccessibleDescription = resources.GetString("cbxCropAlignment.Properties.AccessibleDescription");
            this.cbxCropAlignment.Properties.AccessibleName = resources.GetString("cbxCropAlignment.Properties.AccessibleName");
            this.cbxCropAlignment.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxCropAlignment.Properties.Appearance.BackColor")));
            this.cbxCropAlignment.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cbxCropAlignment.Properties.Appearance.FontSizeDelta")));
            this.cbxCropAlignment.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cbxCropAlignment.Properties.Appearance.FontStyleDelta")));
            this.cbxCropAlignment.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cbxCropAlignment.Properties.Appearance.GradientMode")));
            this.cbxCropAlignment.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cbxCropAlignment.Properties.Appearance.Image")));
            this.cbxCropAlignment.Properties.Appearance.Options.UseBackColor = true;
            this.cbxCropAlignment.Properties.AutoHeight = ((bool)(resources.GetObject("cbxCropAlignment.Properties.AutoHeight")));
            this.cbxCropAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxCropAlignment.Properties.Buttons"))))});
            this.cbxCropAlignment.Properties.NullValuePrompt = resources.GetString("cbxCropAlignment.Properties.NullValuePrompt");
            this.cbxCropAlignment.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxCropAlignment.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxCropAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxCropAlignment.EditValueChanged += new System.EventHandler(this.control_ValueChanged);
            // 
            // cbxCropShiftMetrics
            // 
            resources.ApplyResources(this.cbxCropShiftMetrics, "cbxCropShiftMetrics");
            this.cbxCropShiftMetrics.Name = "cbxCropShiftMetrics";
            this.cbxCropShiftMetrics.Properties.AccessibleDescription = resources.GetString("cbxCropShiftMetrics.Properties.AccessibleDescription");
            this.cbxCropShiftMetrics.Properties.AccessibleName = resources.GetString("cbxCropShiftMetrics.Properties.AccessibleName");
            this.cbxCropShiftMetrics.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxCropShiftMetrics.Properties.Appearance.BackColor")));
            this.cbxCropShiftMetrics.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cbxCropShiftMetrics.Properties.Appearance.FontSizeDelta")));
            this.cbxCropShiftMetrics.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cbxCropShiftMetrics.Properties.Appearance.FontStyleDelta")));
            this.cbxCropShiftMetrics.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cbxCropShiftMetrics.Properties.Appearance.GradientMode")));
            this.cbxCropShiftMetrics.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cbxCropShiftMetrics.Properties.Appearance.Image")));
            this.cbxCropShiftMetrics.Properties.Appearance.Options.UseBackColor = true;
            this.cbxCropShiftMetrics.Properties.AutoHeight = ((bool)(resources.GetObject("cbxCropShiftMetrics.Properties.AutoHeight")));
            this.cbxCropShiftMetrics.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxCropShiftMetrics.Properties.Buttons"))))});
            this.cbxCropShiftMetrics.Properties.NullValuePrompt = resources.GetString("cbxCropShiftMetrics.Properties.NullValuePrompt");
            this.cbxCropShiftMetrics.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxCropShiftMetrics.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxCropShiftMetrics.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxCropShiftMetrics.EditValueChanged += new System.EventHandler(this.control_ValueChanged);
            // 
            // lblCropShiftMetric
            // 
            resources.ApplyResources(this.lblCropShiftMetric, "lblCropShiftMetric");
            this.lblCropShiftMetric.Name = "lblCropShiftMetric";
            // 
            // BasicProperties
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Caption = "Základní vlastnosti";
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Name = "BasicProperties";
            ((System.ComponentModel.ISupportInitialize)(this.cbxResizeImageTypeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrMarginColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResizeImageTypeInfo.Properties)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxImageOutputFormat.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wpieCropShift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wpieSize.Properties)).EndInit();
            this.pnlLayout.ResumeLayout(false);
            this.pnlLayout.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxsCanvasColor_AlphaChannel.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsCanvasColor_AlphaChannel.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsMarginColor_AlphaChannel.TextBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxsMarginColor_AlphaChannel.TrackBarProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wfieMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrCanvasColor.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCropAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCropShiftMetrics.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblMarginColor;
        private DevExpress.XtraEditors.ComboBoxEdit cbxResizeImageTypeName;
        private Zenrilin.Windows.Forms.DevExpress.WebColorEdit clrMarginColor;
        private DevExpress.XtraEditors.MemoEdit txtResizeImageTypeInfo;
        private System.Windows.Forms.Panel pnlContent;
        private DevExpress.XtraEditors.LabelControl lblCropAlignment;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCropAlignment;
        private DevExpress.XtraEditors.LabelControl lblCropShiftMetric;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCropShiftMetrics;
        private EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.WebQuadIntegerEdit wfieMargin;
        private DevExpress.XtraEditors.LabelControl lblMargin;
        private System.Windows.Forms.FlowLayoutPanel pnlLayout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.LabelControl lblCropShift;
        private EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.WebPairIntegerEdit wpieCropShift;
        private EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.WebPairIntegerEdit wpieSize;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbxImageOutputFormat;
        private EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraSlider dxsMarginColor_AlphaChannel;
        private EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraSlider dxsCanvasColor_AlphaChannel;
        private DevExpress.XtraEditors.LabelControl lblCanvasColor;
        private Zenrilin.Windows.Forms.DevExpress.WebColorEdit clrCanvasColor;
    }
}
