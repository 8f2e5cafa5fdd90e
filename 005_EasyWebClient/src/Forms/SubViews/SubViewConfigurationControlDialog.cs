/*
 * Modal dialog that edits the configuration text of one sub view for one placement. The
 * constructor stores the incoming text and shows the provider and placement display names and the
 * master object summary as read-only. It asks the provider for a config control and hosts it in
 * configurationControlContainer with that text. The dialog answers the control's GetSubViewDef
 * event with a SubViewDefinition built from the three stored objects. When the dialog closes with
 * OK, FormClosing reads the configuration back. A null result or an exception keeps the dialog
 * open, and SerializeContent returns the current text.
 */
using Tortadex.Application;
using EasyWeb.Client.Interfaces.SubViews;
using Zenrilin;
using Centaur.Data;
using EasyWeb.Client.Components.Configuration;
using Tortadex.Application.DetailEditors;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using System;
using System.Windows.Forms;
using Centaur.Client.Qx;

namespace EasyWeb.Client.Forms.SubViews
{
    /// <summary>
    /// Dialog that edits the configuration of a sub view for a given placement.
    /// </summary>
    public class SubViewConfigurationControlDialog : PluginForm
    {
        /// <summary>
        /// Starts as the constructor's data and is replaced on each OK close attempt. If the
        /// container returns null, it stays null even if the user then cancels.
        /// </summary>
        private string _XmlConfig;
        private ISubViewProvider _subViewProvider;
        private ISubViewPlacementProvider _subViewPlacementProvider;
        /// <summary>
        /// May be null; the summary box then shows an empty string.
        /// </summary>
        private ISubViewPlacementRootObject _subViewPlacementMasterObject;

        private System.ComponentModel.IContainer components;

        private ModuleIndex moduleIndex;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private System.Windows.Forms.Panel panel1;
        private ConfigurationControlContainer configurationControlContainer;

        private Tortadex.SharedItems.Controls.FieldEditBasicReadOnlyText edit_SubViewDisplayName;

        private Tortadex.SharedItems.Controls.FieldEditBasicReadOnlyText edit_SubViewPlacementDisplayName;
        private Tortadex.SharedItems.Controls.FieldEditBasicReadOnlyText edit_MasterObjectSummary;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btn_RawConfig;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Error;

        #region Constructors & destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SubViewConfigurationControlDialog"/> class.
        /// </summary>
        public SubViewConfigurationControlDialog(ISubViewProvider subViewProvider, ISubViewPlacementProvider subViewPlacementProvider, ISubViewPlacementRootObject subViewPlacementMasterObject, string data)
        {
            // Must run first, because InitCustom writes into the edit controls and the container
            // created here.
            InitializeComponent();
            // Set before InitCustom, because the container receives this text in Init.
            _XmlConfig = data;
            InitCustom(subViewProvider, subViewPlacementProvider, subViewPlacementMasterObject);
        }

        private void InitCustom(ISubViewProvider subViewProvider, ISubViewPlacementProvider subViewPlacementProvider, ISubViewPlacementRootObject subViewPlacementMasterObject)
        {
            _subViewProvider = subViewProvider;
            _subViewPlacementProvider = subViewPlacementProvider;
            _subViewPlacementMasterObject = subViewPlacementMasterObject;

            // Only the master object is null-checked; both providers are dereferenced directly.
            edit_SubViewDisplayName.EditValue = subViewProvider.DisplayName;
            edit_SubViewPlacementDisplayName.EditValue = subViewPlacementProvider.DisplayName;
            edit_MasterObjectSummary.EditValue = subViewPlacementMasterObject != null ? subViewPlacementMasterObject.Summary : "";

            var control = subViewProvider.CreateConfigControl(null);
            // Reads the fields each time the event fires and builds a fresh SubViewDefinition for
            // every request.
            control.GetSubViewDef += (sender, args) =>
            {
                args.SubViewDefinition = new SubViewDefinition
                {
                    SubViewProvider = _subViewProvider,
                    SubViewPlacementProvider = _subViewPlacementProvider,
                    SubViewPlacementMasterObject = _subViewPlacementMasterObject
                };
            };
            configurationControlContainer.Init(control, _XmlConfig);
        }

        /// <summary>
        /// Returns the edited configuration.
        /// </summary>
        /// <returns></returns>
        public String SerializeContent()
        {
            // Before an OK close this is still the constructor's data; a Cancel close never
            // changes it.
            return _XmlConfig;
        }

        private void SubViewConfigurationControlDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result reads the configuration back; Cancel or any other close leaves
            // _XmlConfig as it was.
            if (DialogResult == DialogResult.OK)
            {
                try
                {
                    _XmlConfig = configurationControlContainer.GetConfiguration();

                    if (_XmlConfig == null)
                    {
                        // A null configuration is treated as not accepted, so the close is
                        // cancelled and the user stays in the dialog.
                        e.Cancel = true;
                    }
                }
                catch (Exception exxx)
                {
                    // Any exception from GetConfiguration also keeps the dialog open, and the
                    // Lang_Error string is shown together with the exception.
                    e.Cancel = true;
                    ErrorHandlingManager.ShowErrorBox(Lang_Error, exxx);
                }
            }
        }

        private void btn_RawConfig_Click(object sender, EventArgs e)
        {
            // Passes straight to the container, which shows its raw configuration text.
            configurationControlContainer.ShowRawData();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This InitializeComponent never creates components either, so only the base disposal
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 組件設計器產生的程式碼

        /// <summary>
        /// 設計器支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubViewConfigurationControlDialog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_RawConfig = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_MasterObjectSummary = new Tortadex.SharedItems.Controls.FieldEditBasicReadOnlyText();
            this.edit_SubViewPlacementDisplayName = new Tortadex.SharedItems.Controls.FieldEditBasicReadOnlyText();
            this.edit_SubViewDisplayName = new Tortadex.SharedItems.Controls.FieldEditBasicReadOnlyText();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Error = new Zenrilin.Windows.Forms.LocalizableString();
            this.configurationControlContainer = new EasyWeb.Client.Components.Configuration.ConfigurationControlContainer();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_RawConfig);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btn_RawConfig
            // 
            resources.ApplyResources(this.btn_RawConfig, "btn_RawConfig");
            this.btn_RawConfig.ImageIndex = 24;
            this.btn_RawConfig.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btn_RawConfig.Name = "btn_RawConfig";
            this.btn_RawConfig.Click += new System.EventHandler(this.btn_RawConfig_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            // 
            // edit_MasterObjectSummary
            // 
            resources.ApplyResources(this.edit_MasterObjectSummary, "edit_MasterObjectSummary");
            this.edit_MasterObjectSummary.CaptionWidth = 160;
            this.edit_MasterObjectSummary.FieldName = "";
            this.edit_MasterObjectSummary.Name = "edit_MasterObjectSummary";
            this.edit_MasterObjectSummary.ReadOnly = true;
            this.edit_MasterObjectSummary.TextAlign = DevExpress.Utils.HorzAlignment.Far;
            this.edit_MasterObjectSummary.ToolTipText = null;
            // 
            // edit_SubViewPlacementDisplayName
            // 
            resources.ApplyResources(this.edit_SubViewPlacementDisplayName, "edit_SubViewPlacementDisplayName");
            this.edit_SubViewPlacementDisplayName.CaptionWidth = 160;
            this.edit_SubViewPlacementDisplayName.FieldName = "";
            this.edit_SubViewPlacementDisplayName.Name = "edit_SubViewPlacementDisplayName";
            this.edit_SubViewPlacementDisplayName.ReadOnly = true;
            this.edit_SubViewPlacementDisplayName.TextAlign = DevExpress.Utils.HorzAlignment.Far;
            this.edit_SubViewPlacementDisplayName.ToolTipText = null;
            // 
            // edit_SubViewDisplayName
            // 
            resources.ApplyResources(this.edit_SubViewDisplayName, "edit_SubViewDisplayName");
            this.edit_SubViewDisplayName.CaptionWidth = 160;
            this.edit_SubViewDisplayName.FieldName = "";
            this.edit_SubViewDisplayName.Name = "edit_SubViewDisplayName";
            this.edit_SubViewDisplayName.ReadOnly = true;
            this.edit_SubViewDisplayName.TextAlign = DevExpress.Utils.HorzAlignment.Far;
            this.edit_SubViewDisplayName.ToolTipText = null;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Error);
            // 
            // Lang_Error
            // 
            resources.ApplyResources(this.Lang_Error, "Lang_Error");
            // 
            // configurationControlContainer
            // 
            resources.ApplyResources(this.configurationControlContainer, "configurationControlContainer");
            this.configurationControlContainer.Name = "configurationControlContainer";
            this.configurationControlContainer.RawConfigurationText = null;
            this.configurationControlContainer.Title = "";
            // 
            // $this
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.configurationControlContainer);
            this.Controls.Add(this.edit_MasterObjectSummary);
            this.Controls.Add(this.edit_SubViewPlacementDisplayName);
            this.Controls.Add(this.edit_SubViewDisplayName);
            this.Controls.Add(this.panel1);
            this.Name = "SubViewConfigurationControlDialog";
            this.RemeberPosition = true;
            this.RemeberSize = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SubViewConfigurationControlDialog_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
