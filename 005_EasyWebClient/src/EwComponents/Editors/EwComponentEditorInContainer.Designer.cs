using DevExpress.XtraEditors;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace EasyWeb.Client.EwComponents.Editors
{
  partial class EwComponentEditorInContainer
  {
    /// <summary> 
    /// Требуется переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ModuleIndex moduleIndex;

    /// <summary> 
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором компонентов

    /// <summary> 
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwComponentEditorInContainer));
      this.label3 = new System.Windows.Forms.Label();
      this.editName = new DevExpress.XtraEditors.TextEdit();
      this.moduleIndex = new EasyWeb.Client.ModuleIndex();
      this.editContainerIdentifier = new DevExpress.XtraEditors.TextEdit();
      this.panel1 = new System.Windows.Forms.Panel();
      this.editPosition = new DevExpress.XtraEditors.SpinEdit();
      this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.btn_EnableBlockTemplate = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.editSelectControlTemplateBlock = new EasyWeb.Client.Components.Edits.EditSelectControlTemplate();
      this.editBlockCaption = new DevExpress.XtraEditors.TextEdit();
      this.labelBlockTemplate = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editContainerIdentifier.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editPosition.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editBlockCaption.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // label3
      // 
      this.label3.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label3, "label3");
      this.label3.ForeColor = System.Drawing.Color.Black;
      this.label3.Name = "label3";
      // 
      // editName
      // 
      resources.ApplyResources(this.editName, "editName");
      this.editName.Name = "editName";
      this.editName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.editName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.editName.Properties.Mask.EditMask = resources.GetString("editName.Properties.Mask.EditMask");
      this.editName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editName.Properties.Mask.MaskType")));
      this.editName.Properties.MaxLength = 50;
      this.editName.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // editContainerIdentifier
      // 
      resources.ApplyResources(this.editContainerIdentifier, "editContainerIdentifier");
      this.editContainerIdentifier.Name = "editContainerIdentifier";
      this.editContainerIdentifier.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.editContainerIdentifier.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.editContainerIdentifier.Properties.Mask.EditMask = resources.GetString("editContainerIdentifier.Properties.Mask.EditMask");
      this.editContainerIdentifier.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editContainerIdentifier.Properties.Mask.MaskType")));
      this.editContainerIdentifier.Properties.MaxLength = 30;
      this.editContainerIdentifier.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Silver;
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // editPosition
      // 
      resources.ApplyResources(this.editPosition, "editPosition");
      this.editPosition.Name = "editPosition";
      this.editPosition.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.editPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.editPosition.Properties.IsFloatValue = false;
      this.editPosition.Properties.Mask.EditMask = resources.GetString("editPosition.Properties.Mask.EditMask");
      this.editPosition.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editPosition.Properties.Mask.MaskType")));
      this.editPosition.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.editPosition.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // standaloneBarDockControl1
      // 
      this.standaloneBarDockControl1.CausesValidation = false;
      resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
      this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
      // 
      // barManager
      // 
      this.barManager.AllowCustomization = false;
      this.barManager.AllowItemAnimatedHighlighting = false;
      this.barManager.AllowMoveBarOnToolbar = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.DockControls.Add(this.standaloneBarDockControl1);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btn_EnableBlockTemplate});
      this.barManager.MaxItemId = 1;
      // 
      // bar1
      // 
      this.bar1.BarName = "StandAlone";
      this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
      this.bar1.FloatLocation = new System.Drawing.Point(772, 188);
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_EnableBlockTemplate)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
      resources.ApplyResources(this.bar1, "bar1");
      // 
      // btn_EnableBlockTemplate
      // 
      this.btn_EnableBlockTemplate.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
      resources.ApplyResources(this.btn_EnableBlockTemplate, "btn_EnableBlockTemplate");
      this.btn_EnableBlockTemplate.Glyph = global::EasyWeb.Client.Properties.Resources.borders;
      this.btn_EnableBlockTemplate.Id = 0;
      this.btn_EnableBlockTemplate.Name = "btn_EnableBlockTemplate";
      this.btn_EnableBlockTemplate.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_EnableBlockTemplate_DownChanged);
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // editSelectControlTemplateBlock
      // 
      this.editSelectControlTemplateBlock.ControlTemplateFolder = "BlockFrame";
      resources.ApplyResources(this.editSelectControlTemplateBlock, "editSelectControlTemplateBlock");
      this.editSelectControlTemplateBlock.Name = "editSelectControlTemplateBlock";
      // 
      // editBlockCaption
      // 
      resources.ApplyResources(this.editBlockCaption, "editBlockCaption");
      this.editBlockCaption.Name = "editBlockCaption";
      // 
      // labelBlockTemplate
      // 
      this.labelBlockTemplate.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.labelBlockTemplate, "labelBlockTemplate");
      this.labelBlockTemplate.ForeColor = System.Drawing.Color.Black;
      this.labelBlockTemplate.Name = "labelBlockTemplate";
      // 
      // EwComponentEditorInContainer
      // 
      this.Controls.Add(this.editSelectControlTemplateBlock);
      this.Controls.Add(this.editBlockCaption);
      this.Controls.Add(this.labelBlockTemplate);
      this.Controls.Add(this.standaloneBarDockControl1);
      this.Controls.Add(this.editPosition);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.editContainerIdentifier);
      this.Controls.Add(this.editName);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "EwComponentEditorInContainer";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editContainerIdentifier.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editPosition.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editBlockCaption.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Label label3;
    private TextEdit editName;
    private TextEdit editContainerIdentifier;
    private Panel panel1;
    private SpinEdit editPosition;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem btn_EnableBlockTemplate;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private EditSelectControlTemplate editSelectControlTemplateBlock;
    private TextEdit editBlockCaption;
    private Label labelBlockTemplate;
  }
}
