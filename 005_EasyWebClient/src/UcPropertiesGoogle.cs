/*
 * A settings page that edits Google Tag Manager, Analytics and site verification options for a
 * project, which are kept as string properties of an ItemComplexData under "google/@..." keys. The
 * constructor builds the controls, records the original width of the container id editor, enables
 * the GA4 checkbox by permission and fills the language dimension combo. LoadFromComplexData
 * copies stored values into the editors, with a default for any value that fails, and
 * SaveToComplexData writes them all back under the same keys. Every editor change raises
 * MemberDataChanged through one shared handler, which also shows or hides the info icon beside the
 * container id.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EasyWeb.Interfaces;
using Zenrilin.Windows.Forms;
using EasyWeb.Client.Components;
using Zenrilin;
using Zenrilin.Data;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using Tortadex.SharedItems.FieldEditors;
using Tortadex.CentaurClient;
using Tortadex.SharedItems.Controls;
using System.Collections.Generic;
using Zenrilin.Utils;
using Newtonsoft.Json;
using Zenrilin.Windows.Forms.DevExpress;
using System.Drawing.Imaging;

#endregion


namespace EasyWeb.Client
{
  public class UcPropertiesGoogle : RefsUserControl, IProjectPropertiesPage, Components.IItemComplexDataMember
  {
    /// <summary>
    /// The property keys are shared by SaveToComplexData and LoadFromComplexData. Renaming one
    /// means values stored under the old key are no longer read back.
    /// </summary>
    public const string cGoogleTagManagerContainerId = "google/@tagmanager_container_id";
    public const string cGoogleTagManagerUseObjectIdentifier = "google/@tagmanager_use_object_identifier";
    public const string cGoogleAnalyticsIdentifier = "google/@analytics_code";
    public const string cGoogleAnalyticsLanguageDimension = "google/@analytics_language_dimension";
    public const string cGoogleAnalyticsLinkId = "google/@analytics_linkid";
    public const string cGoogleAnalyticsSendPricesWithoutVAT = "google/@send_prices_without_vat";
    public const string cGoogleAnalyticsItemIdType = "google/@item_id_type";
    public const string cGoogleSiteVerificationCode = "google/@site_verification_code";
    public const string cGoogleSiteVerificationCode2 = "google/@site_verification_code_2";
    public const string cGoogleSiteVerificationCode3 = "google/@site_verification_code_3";
    internal const string cNewGoogleGA4Format = "google/@new_google_ga4_format";

    /// <summary>
    /// This is the design-time width of the container id editor. It is the fixed base for the
    /// resize in edit_EditValueChanged, so repeated toggles of the icon never shrink the editor
    /// more than once.
    /// </summary>
    private readonly int _editGoogleTagManagerContainerIdSizeOriginalWidth;

    private System.ComponentModel.IContainer components = null;
    private ModuleIndex moduleIndex;
    private DevExpress.XtraEditors.TextEdit edit_GoogleAnalyticsIdentifier;
    private Zenrilin.Windows.Forms.EditLabel label1;
    private Zenrilin.Windows.Forms.EditLabel editLabel1;
    private DevExpress.XtraEditors.TextEdit edit_GoogleSiteVerificationCode;
    private Zenrilin.Windows.Forms.EditLabel editLabel2;
    private DevExpress.XtraEditors.ComboBoxEdit edit_AnalyticsLanguageDimension;
    private DevExpress.XtraEditors.CheckEdit edit_AnalyticsLinkId;
    private DevExpress.XtraEditors.TextEdit edit_GoogleTagManagerContainerId;
    private Zenrilin.Windows.Forms.EditLabel editLabel3;
    private DevExpress.XtraEditors.CheckEdit edit_GoogleTagManagerUseObjectIdentifier;
    private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
    private Zenrilin.Windows.Forms.LocalizableString Lang_PageTreePath;
    private Zenrilin.Windows.Forms.LocalizableString Lang_PageName;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Off;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Dimension;
    private Zenrilin.Windows.Forms.EditLabel editLabel4;
    private DevExpress.XtraEditors.TextEdit edit_GoogleSiteVerificationCode2;
    private Zenrilin.Windows.Forms.EditLabel editLabel5;
    private DevExpress.XtraEditors.TextEdit edit_GoogleSiteVerificationCode3;
    private DevExpress.XtraEditors.PictureEdit pictureEdit2;
    private ToolTipController toolTipController;
    private DevExpress.XtraEditors.CheckEdit edit_UseNewGoogleGA4Format;
    private DevExpress.XtraEditors.CheckEdit edit_SendPricesWithoutVat;
    private Tortadex.SharedItems.Controls.FieldEditBasicStaticEnumCombo edit_ItemIdType;
    private string _ValidationMessage = "";

    public UcPropertiesGoogle()
    {
      InitializeComponent();
      // This must run after InitializeComponent, so that the width read is the designed one, and
      // before any edit can trigger the resize.
      _editGoogleTagManagerContainerIdSizeOriginalWidth = edit_GoogleTagManagerContainerId.Size.Width;

      InitCustom();

      DataInitialize();
    }

    private void InitCustom()
    {
      // Only users who pass the permission check can change this checkbox. SaveToComplexData still
      // writes its current state for every user.
      edit_UseNewGoogleGA4Format.Enabled = CentaurProvider.Instance.CheckPermTemplate("ew_system:admin");
    }

    /// <summary>
    /// Index 0 is the "off" entry and indices 1 to 20 are dimensions 1 to 20, so the selected index
    /// equals the dimension number. Save and Load both rely on this. For example, the fourth
    /// dimension entry sits at index 4 and is stored as "4".
    /// </summary>
    private void DataInitialize()
    {
      edit_AnalyticsLanguageDimension.Properties.Items.Add(Lang_Off);
      for (int currentValue = 1; currentValue <= 20; ++currentValue)
      {
        edit_AnalyticsLanguageDimension.Properties.Items.Add(string.Format(Lang_Dimension, currentValue.ToString(CultureInfo.InvariantCulture)));
      }
    }


    #region Event handlers

    /// <summary>
    /// Every editor's EditValueChanged is wired here, so any change to a value reports the page as
    /// modified.
    /// </summary>
    private void edit_EditValueChanged(object sender, System.EventArgs e)
    {
      DoMemberDataChanged();

      if (sender == edit_GoogleTagManagerContainerId)
      {
        // A null value or a whitespace-only id counts as empty. With a non-empty id the editor
        // gives up 20 pixels for the info icon, so a designed width of 200 becomes 180. With an
        // empty id the original width is restored.
        if (Convert.ToString(edit_GoogleTagManagerContainerId.EditValue).NotNull().Trim().Length > 0)
        {
          pictureEdit2.Visible = true;
          edit_GoogleTagManagerContainerId.Size = new System.Drawing.Size(_editGoogleTagManagerContainerIdSizeOriginalWidth - 20, edit_GoogleTagManagerContainerId.Size.Height);
        }
        else
        {
          edit_GoogleTagManagerContainerId.Size = new System.Drawing.Size(_editGoogleTagManagerContainerIdSizeOriginalWidth, edit_GoogleTagManagerContainerId.Size.Height);
          pictureEdit2.Visible = false;
        }
      }
    }

    #endregion


    #region IProjectPropertiesPage Members

    public string PageTreePath
    {
      get
      {
        return Lang_PageTreePath;
      }
    }

    public string PageName
    {
      get
      {
        return Lang_PageName;
      }
    }

    public int PosIndex
    {
      get
      {
        return 0;
      }
    }

    public string[] DataFileNames
    {
      get
      {
        return null;
      }
    }

    public string ValidationMessage
    {
      get
      {
        return this._ValidationMessage;
      }
    }

    /// <summary>
    /// All values are written on every save, including empty text. Text is stored as typed, without
    /// trimming.
    /// </summary>
    public void SaveToComplexData(ItemComplexData complexData)
    {
      complexData.Properties[cGoogleTagManagerContainerId] = edit_GoogleTagManagerContainerId.Text;
      complexData.Properties.WriteBoolean(cGoogleTagManagerUseObjectIdentifier, edit_GoogleTagManagerUseObjectIdentifier.Checked);

      complexData.Properties[cGoogleAnalyticsIdentifier] = edit_GoogleAnalyticsIdentifier.Text;

      int languageDimensionIndex = edit_AnalyticsLanguageDimension.SelectedIndex;
      // The "off" entry at index 0 is stored as an empty string, and any other index is stored as
      // its number. For example, index 7 is stored as "7".
      complexData.Properties[cGoogleAnalyticsLanguageDimension] = (languageDimensionIndex == 0) ? "" : languageDimensionIndex.ToString(CultureInfo.InvariantCulture);

      complexData.Properties.WriteBoolean(cGoogleAnalyticsLinkId, edit_AnalyticsLinkId.Checked);
      complexData.Properties.WriteBoolean(cGoogleAnalyticsSendPricesWithoutVAT, edit_SendPricesWithoutVat.Checked);
      complexData.Properties[cGoogleAnalyticsItemIdType] = edit_ItemIdType.EditValueAsString;

      complexData.Properties[cGoogleSiteVerificationCode] = edit_GoogleSiteVerificationCode.Text;
      complexData.Properties[cGoogleSiteVerificationCode2] = edit_GoogleSiteVerificationCode2.Text;
      complexData.Properties[cGoogleSiteVerificationCode3] = edit_GoogleSiteVerificationCode3.Text;
      complexData.Properties.WriteBoolean(cNewGoogleGA4Format, edit_UseNewGoogleGA4Format.Checked);
    }

    /// <summary>
    /// Each value is read in its own try block, so a missing or malformed entry resets only that
    /// editor and the remaining values still load.
    /// </summary>
    public void LoadFromComplexData(ItemComplexData complexData)
    {
      try
      {
        edit_GoogleTagManagerContainerId.Text = complexData.Properties[cGoogleTagManagerContainerId];
      }
      catch
      {
        edit_GoogleTagManagerContainerId.Text = "";
      }

      try
      {
        // The read default is true when the key is absent, but if reading throws, the checkbox
        // falls back to false instead.
        edit_GoogleTagManagerUseObjectIdentifier.Checked = complexData.Properties.ReadBoolean(cGoogleTagManagerUseObjectIdentifier, true);
      }
      catch
      {
        edit_GoogleTagManagerUseObjectIdentifier.Checked = false;
      }

      try
      {
        edit_GoogleAnalyticsIdentifier.Text = complexData.Properties[cGoogleAnalyticsIdentifier];
      }
      catch
      {
        edit_GoogleAnalyticsIdentifier.Text = "";
      }

      try
      {
        edit_GoogleSiteVerificationCode.Text = complexData.Properties[cGoogleSiteVerificationCode];
      }
      catch
      {
        edit_GoogleSiteVerificationCode.Text = "";
      }

      try
      {
        edit_GoogleSiteVerificationCode2.Text = complexData.Properties[cGoogleSiteVerificationCode2];
      }
      catch
      {
        edit_GoogleSiteVerificationCode2.Text = "";
      }

      try
      {
        edit_GoogleSiteVerificationCode3.Text = complexData.Properties[cGoogleSiteVerificationCode3];
      }
      catch
      {
        edit_GoogleSiteVerificationCode3.Text = "";
      }

      try
      {
        // An empty stored value makes Convert.ToInt32 throw, and the catch then selects index 0,
        // which is "off". A stored "5" selects index 5, which is dimension 5.
        edit_AnalyticsLanguageDimension.SelectedIndex = Convert.ToInt32(complexData.Properties[cGoogleAnalyticsLanguageDimension]);
      }
      catch
      {
        edit_AnalyticsLanguageDimension.SelectedIndex = 0;
      }

      try
      {
        edit_AnalyticsLinkId.Checked = complexData.Properties.ReadBoolean(cGoogleAnalyticsLinkId, false);
      }
      catch
      {
        edit_AnalyticsLinkId.Checked = false;
      }

      try
      {
        edit_SendPricesWithoutVat.Checked = complexData.Properties.ReadBoolean(cGoogleAnalyticsSendPricesWithoutVAT, false);
      }
      catch
      {
        edit_SendPricesWithoutVat.Checked = false;
      }

      try
      {
        // A blank stored value leaves the combo's current value in place instead of clearing it,
        // and any exception is ignored.
        string itemIdType = complexData.Properties[cGoogleAnalyticsItemIdType];
        if (!string.IsNullOrWhiteSpace(itemIdType))
          edit_ItemIdType.EditValue = itemIdType;
      }
      catch
      { }

      try
      {
        edit_UseNewGoogleGA4Format.Checked = complexData.Properties.ReadBoolean(cNewGoogleGA4Format, false);
      }
      catch
      {
        edit_UseNewGoogleGA4Format.Checked = false;
      }
    }

    public event EasyWeb.Client.Components.MemberDataChangedHandler MemberDataChanged;

    /// <summary>
    /// The event is raised only when a handler is attached, with this page as its argument.
    /// </summary>
    protected void DoMemberDataChanged()
    {
      if (MemberDataChanged != null) MemberDataChanged(this);
    }

    /// <summary>
    /// The page ignores the language context.
    /// </summary>
    public void SetLangContext(string aLangContext)
    { }

    /// <summary>
    /// This is reported as true.
    /// </summary>
    public bool ComplexDataRecurseControls
    {
      get
      {
        return true;
      }
    }


    #endregion

    /// <summary>
    /// The 15-second display time is applied only when the pointer is on the info icon. Nothing
    /// here resets it afterwards, so it stays set on the controller.
    /// </summary>
    private void toolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
    {
      if (object.ReferenceEquals(e.SelectedControl, this.pictureEdit2))
      {
        // zvýšení doby zobrazení tooltipu
        this.toolTipController.AutoPopDelay = 15000;
      }
    }

    #region Code Generated by Windows Designer

    /// <summary>
    /// The components container owns the tooltip controller, so disposing it releases that
    /// controller along with this control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This is designer-generated setup. Positions and captions come from resources, and every
    /// editor is hooked to edit_EditValueChanged. Identifier fields are limited to 20 characters
    /// and verification codes to 100.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPropertiesGoogle));
      this.edit_GoogleAnalyticsIdentifier = new DevExpress.XtraEditors.TextEdit();
      this.label1 = new Zenrilin.Windows.Forms.EditLabel();
      this.editLabel1 = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_GoogleSiteVerificationCode = new DevExpress.XtraEditors.TextEdit();
      this.editLabel2 = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_AnalyticsLanguageDimension = new DevExpress.XtraEditors.ComboBoxEdit();
      this.edit_AnalyticsLinkId = new DevExpress.XtraEditors.CheckEdit();
      this.edit_GoogleTagManagerContainerId = new DevExpress.XtraEditors.TextEdit();
      this.editLabel3 = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_GoogleTagManagerUseObjectIdentifier = new DevExpress.XtraEditors.CheckEdit();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_PageTreePath = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_PageName = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Off = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Dimension = new Zenrilin.Windows.Forms.LocalizableString();
      this.editLabel4 = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_GoogleSiteVerificationCode2 = new DevExpress.XtraEditors.TextEdit();
      this.editLabel5 = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_GoogleSiteVerificationCode3 = new DevExpress.XtraEditors.TextEdit();
      this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
      this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
      this.edit_ItemIdType = new Tortadex.SharedItems.Controls.FieldEditBasicStaticEnumCombo();
      this.edit_UseNewGoogleGA4Format = new DevExpress.XtraEditors.CheckEdit();
      this.edit_SendPricesWithoutVat = new DevExpress.XtraEditors.CheckEdit();
      this.moduleIndex = new EasyWeb.Client.ModuleIndex();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleAnalyticsIdentifier.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleSiteVerificationCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_AnalyticsLanguageDimension.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_AnalyticsLinkId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleTagManagerContainerId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleTagManagerUseObjectIdentifier.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleSiteVerificationCode2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleSiteVerificationCode3.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_ItemIdType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_UseNewGoogleGA4Format.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_SendPricesWithoutVat.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // edit_GoogleAnalyticsIdentifier
      // 
      resources.ApplyResources(this.edit_GoogleAnalyticsIdentifier, "edit_GoogleAnalyticsIdentifier");
      this.edit_GoogleAnalyticsIdentifier.Name = "edit_GoogleAnalyticsIdentifier";
      this.edit_GoogleAnalyticsIdentifier.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_GoogleAnalyticsIdentifier.Properties.MaxLength = 20;
      this.edit_GoogleAnalyticsIdentifier.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_GoogleAnalyticsIdentifier.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Name = "label1";
      // 
      // editLabel1
      // 
      this.editLabel1.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.editLabel1, "editLabel1");
      this.editLabel1.ForeColor = System.Drawing.Color.Black;
      this.editLabel1.Name = "editLabel1";
      // 
      // edit_GoogleSiteVerificationCode
      // 
      resources.ApplyResources(this.edit_GoogleSiteVerificationCode, "edit_GoogleSiteVerificationCode");
      this.edit_GoogleSiteVerificationCode.Name = "edit_GoogleSiteVerificationCode";
      this.edit_GoogleSiteVerificationCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_GoogleSiteVerificationCode.Properties.MaxLength = 100;
      this.edit_GoogleSiteVerificationCode.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_GoogleSiteVerificationCode.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // editLabel2
      // 
      this.editLabel2.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.editLabel2, "editLabel2");
      this.editLabel2.ForeColor = System.Drawing.Color.Black;
      this.editLabel2.Name = "editLabel2";
      // 
      // edit_AnalyticsLanguageDimension
      // 
      resources.ApplyResources(this.edit_AnalyticsLanguageDimension, "edit_AnalyticsLanguageDimension");
      this.edit_AnalyticsLanguageDimension.Name = "edit_AnalyticsLanguageDimension";
      this.edit_AnalyticsLanguageDimension.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_AnalyticsLanguageDimension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_AnalyticsLanguageDimension.Properties.Buttons"))))});
      this.edit_AnalyticsLanguageDimension.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.edit_AnalyticsLanguageDimension.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_AnalyticsLanguageDimension.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // edit_AnalyticsLinkId
      // 
      resources.ApplyResources(this.edit_AnalyticsLinkId, "edit_AnalyticsLinkId");
      this.edit_AnalyticsLinkId.Name = "edit_AnalyticsLinkId";
      this.edit_AnalyticsLinkId.Properties.Caption = resources.GetString("edit_AnalyticsLinkId.Properties.Caption");
      this.edit_AnalyticsLinkId.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
      this.edit_AnalyticsLinkId.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // edit_GoogleTagManagerContainerId
      // 
      resources.ApplyResources(this.edit_GoogleTagManagerContainerId, "edit_GoogleTagManagerContainerId");
      this.edit_GoogleTagManagerContainerId.Name = "edit_GoogleTagManagerContainerId";
      this.edit_GoogleTagManagerContainerId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_GoogleTagManagerContainerId.Properties.MaxLength = 20;
      this.edit_GoogleTagManagerContainerId.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_GoogleTagManagerContainerId.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // editLabel3
      // 
      this.editLabel3.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.editLabel3, "editLabel3");
      this.editLabel3.ForeColor = System.Drawing.Color.Black;
      this.editLabel3.Name = "editLabel3";
      // 
      // edit_GoogleTagManagerUseObjectIdentifier
      // 
      resources.ApplyResources(this.edit_GoogleTagManagerUseObjectIdentifier, "edit_GoogleTagManagerUseObjectIdentifier");
      this.edit_GoogleTagManagerUseObjectIdentifier.Name = "edit_GoogleTagManagerUseObjectIdentifier";
      this.edit_GoogleTagManagerUseObjectIdentifier.Properties.Caption = resources.GetString("edit_GoogleTagManagerUseObjectIdentifier.Properties.Caption");
      this.edit_GoogleTagManagerUseObjectIdentifier.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
      this.edit_GoogleTagManagerUseObjectIdentifier.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_PageTreePath);
      this.localizable.Strings.Add(this.Lang_PageName);
      this.localizable.Strings.Add(this.Lang_Off);
      this.localizable.Strings.Add(this.Lang_Dimension);
      resources.ApplyResources(this.Lang_PageTreePath, "Lang_PageTreePath");
      resources.ApplyResources(this.Lang_PageName, "Lang_PageName");
      resources.ApplyResources(this.Lang_Off, "Lang_Off");
      resources.ApplyResources(this.Lang_Dimension, "Lang_Dimension");
      // 
      // editLabel4
      // 
      this.editLabel4.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.editLabel4, "editLabel4");
      this.editLabel4.ForeColor = System.Drawing.Color.Black;
      this.editLabel4.Name = "editLabel4";
      // 
      // edit_GoogleSiteVerificationCode2
      // 
      resources.ApplyResources(this.edit_GoogleSiteVerificationCode2, "edit_GoogleSiteVerificationCode2");
      this.edit_GoogleSiteVerificationCode2.Name = "edit_GoogleSiteVerificationCode2";
      this.edit_GoogleSiteVerificationCode2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_GoogleSiteVerificationCode2.Properties.MaxLength = 100;
      this.edit_GoogleSiteVerificationCode2.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_GoogleSiteVerificationCode2.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // editLabel5
      // 
      this.editLabel5.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.editLabel5, "editLabel5");
      this.editLabel5.ForeColor = System.Drawing.Color.Black;
      this.editLabel5.Name = "editLabel5";
      // 
      // edit_GoogleSiteVerificationCode3
      // 
      resources.ApplyResources(this.edit_GoogleSiteVerificationCode3, "edit_GoogleSiteVerificationCode3");
      this.edit_GoogleSiteVerificationCode3.Name = "edit_GoogleSiteVerificationCode3";
      this.edit_GoogleSiteVerificationCode3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_GoogleSiteVerificationCode3.Properties.MaxLength = 100;
      this.edit_GoogleSiteVerificationCode3.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_GoogleSiteVerificationCode3.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // pictureEdit2
      // 
      resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
      this.pictureEdit2.Cursor = System.Windows.Forms.Cursors.Help;
      this.pictureEdit2.EditValue = global::EasyWeb.Client.Properties.Resources.info16;
      this.pictureEdit2.Name = "pictureEdit2";
      this.pictureEdit2.Properties.AllowFocused = false;
      this.pictureEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit2.Properties.Appearance.BackColor")));
      this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
      this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pictureEdit2.Properties.ReadOnly = true;
      this.pictureEdit2.Properties.ShowMenu = false;
      this.pictureEdit2.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
      this.pictureEdit2.ToolTipController = this.toolTipController;
      // 
      // toolTipController
      // 
      this.toolTipController.AllowHtmlText = true;
      this.toolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController_BeforeShow);
      // 
      // edit_ItemIdType
      // 
      resources.ApplyResources(this.edit_ItemIdType, "edit_ItemIdType");
      this.edit_ItemIdType.FieldName = "";
      this.edit_ItemIdType.Name = "edit_ItemIdType";
      this.edit_ItemIdType.Nullable = false;
      this.edit_ItemIdType.StaticEnumIdentifier = "ew_system:GoogleConfiguration.ItemIdTypes";
      this.edit_ItemIdType.Value = null;
      this.edit_ItemIdType.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // edit_UseNewGoogleGA4Format
      // 
      resources.ApplyResources(this.edit_UseNewGoogleGA4Format, "edit_UseNewGoogleGA4Format");
      this.edit_UseNewGoogleGA4Format.Name = "edit_UseNewGoogleGA4Format";
      this.edit_UseNewGoogleGA4Format.Properties.Caption = resources.GetString("edit_UseNewGoogleGA4Format.Properties.Caption");
      this.edit_UseNewGoogleGA4Format.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // edit_SendPricesWithoutVat
      // 
      resources.ApplyResources(this.edit_SendPricesWithoutVat, "edit_SendPricesWithoutVat");
      this.edit_SendPricesWithoutVat.Name = "edit_SendPricesWithoutVat";
      this.edit_SendPricesWithoutVat.Properties.Caption = resources.GetString("edit_SendPricesWithoutVat.Properties.Caption");
      this.edit_SendPricesWithoutVat.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
      this.edit_SendPricesWithoutVat.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
      // 
      // UcPropertiesGoogle
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.edit_ItemIdType);
      this.Controls.Add(this.edit_SendPricesWithoutVat);
      this.Controls.Add(this.edit_UseNewGoogleGA4Format);
      this.Controls.Add(this.pictureEdit2);
      this.Controls.Add(this.edit_GoogleTagManagerUseObjectIdentifier);
      this.Controls.Add(this.edit_GoogleTagManagerContainerId);
      this.Controls.Add(this.editLabel3);
      this.Controls.Add(this.edit_AnalyticsLinkId);
      this.Controls.Add(this.edit_AnalyticsLanguageDimension);
      this.Controls.Add(this.editLabel2);
      this.Controls.Add(this.edit_GoogleSiteVerificationCode3);
      this.Controls.Add(this.edit_GoogleSiteVerificationCode2);
      this.Controls.Add(this.edit_GoogleSiteVerificationCode);
      this.Controls.Add(this.edit_GoogleAnalyticsIdentifier);
      this.Controls.Add(this.editLabel5);
      this.Controls.Add(this.editLabel4);
      this.Controls.Add(this.editLabel1);
      this.Controls.Add(this.label1);
      this.Name = "UcPropertiesGoogle";
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleAnalyticsIdentifier.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleSiteVerificationCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_AnalyticsLanguageDimension.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_AnalyticsLinkId.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleTagManagerContainerId.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleTagManagerUseObjectIdentifier.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleSiteVerificationCode2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_GoogleSiteVerificationCode3.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_ItemIdType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_UseNewGoogleGA4Format.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_SendPricesWithoutVat.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
