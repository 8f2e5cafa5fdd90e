/*
 * Shows sixteen boolean cookie opt-out settings as checkboxes, loads them from ItemComplexData and
 * saves them back, each under a fixed key. The constructor builds the controls and runs a
 * permission check. That check also sets labelInfo.Visible, which the rest of the code reads as
 * the read-only flag. Every checkbox raises the shared edit_EditValueChanged handler. For the
 * manage box and the "always on" boxes, the handler calls CheckBoxEditValueChanged to recompute
 * which dependent boxes are enabled, and for every box it then raises MemberDataChanged.
 * LoadFromComplexData sets the boxes with the manage box first, and SaveToComplexData writes all
 * of them back unless the page is read only.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EasyWeb.Client.Components;
using EasyWeb.Client.Dialogs;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Zenrilin;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client
{
    /// <summary>
    /// Acts as both a project properties page and a complex data member. The getters below describe
    /// the page to its host, and the load and save methods move the sixteen checkbox values to and
    /// from ItemComplexData.
    /// </summary>
    public class UcPropertiesCookieOptOutPanel : RefsUserControl, IProjectPropertiesPage, IItemComplexDataMember
    {
        /// <summary>
        /// These strings are the keys under which each checkbox is stored. Load and save use the
        /// same key for each checkbox, so renaming a key leaves values stored under the old key
        /// unread, and the checkbox falls back to false on load.
        /// </summary>
        public const string cCookiePanelManageByEw = "cookie_optout_panel/@manage_by_ew";
        public const string cCookiePanelAdStorageAlwaysOn = "cookie_optout_panel/@ad_storage_always_on";
        public const string cCookiePanelAdStorageVisible = "cookie_optout_panel/@ad_storage_visible";
        public const string cCookiePanelAnalyticsStorageAlwaysOn = "cookie_optout_panel/@analytics_storage_always_on";
        public const string cCookiePanelAnalyticsStorageVisible = "cookie_optout_panel/@analytics_storage_visible";
        public const string cCookiePanelFunctionalStorageAlwaysOn = "cookie_optout_panel/@functional_storage_always_on";
        public const string cCookiePanelFunctionalStorageVisible = "cookie_optout_panel/@functional_storage_visible";
        public const string cCookiePanelPersonalizationStorageAlwaysOn = "cookie_optout_panel/@personalization_storage_always_on";
        public const string cCookiePanelPersonalizationStorageVisible = "cookie_optout_panel/@personalization_storage_visible";
        public const string cCookiePanelSecurityStorageAlwaysOn = "cookie_optout_panel/@security_storage_always_on";
        public const string cCookiePanelSecurityStorageVisible = "cookie_optout_panel/@security_storage_visible";
        public const string cCookiePanelAdPersonalizationAlwaysOn = "cookie_optout_panel/@ad_personalization_always_on";
        public const string cCookiePanelAdPersonalizationVisible = "cookie_optout_panel/@ad_personalization_visible";
        public const string cCookiePanelAdUserDataAlwaysOn = "cookie_optout_panel/@ad_user_data_always_on";
        public const string cCookiePanelAdUserDataVisible = "cookie_optout_panel/@ad_user_data_visible";
        /// <summary>
        /// Loaded with the dependents flag false and excluded from the dependency routing in the
        /// handler, so this key's value never changes another checkbox's Enabled state.
        /// </summary>
        public const string cCookiePanelEnableConversions = "cookie_optout_panel/@enable_conversions";

        /// <summary>
        /// Owns the tooltip controller created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ModuleIndex moduleIndex;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_PageTreePath;
        private LocalizableString Lang_PageName;
        private ToolTipController toolTipController;
        private CheckEdit edit_ManageByEw;
        private CheckEdit edit_AdStorageAlwaysOn;
        private CheckEdit edit_AdStorageVisible;
        private CheckEdit edit_AnalyticsStorageAlwaysOn;
        private CheckEdit edit_AnalyticsStorageVisible;
        private CheckEdit edit_FunctionalStorageAlwaysOn;
        private CheckEdit edit_FunctionalStorageVisible;
        private CheckEdit edit_PersonalizationStorageAlwaysOn;
        private CheckEdit edit_PersonalizationStorageVisible;
        private CheckEdit edit_SecurityStorageAlwaysOn;
        private CheckEdit edit_SecurityStorageVisible;
        private CheckEdit edit_EnableConversions;
        private Label lblAlwaysOn;
        private Label lblVisible;
        private Label labelInfo;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btn_ShowStatistics;
        /// <summary>
        /// The ad personalization and ad user data pairs follow the same always-on/visible rule as
        /// the storage pairs and are replayed when the manage box is checked.
        /// </summary>
        private CheckEdit edit_AdPersonalizationAlwaysOn;
        private CheckEdit edit_AdPersonalizationVisible;
        private CheckEdit edit_AdUserDataAlwaysOn;
        private CheckEdit edit_AdUserDataVisible;

        /// <summary>
        /// Property page for the cookie opt-out panel settings. Each consent category has an
        /// "always on" checkbox and a "visible" checkbox. A "visible" checkbox can only be edited
        /// while the panel is managed and the matching "always on" box is checked.
        /// </summary>
        public UcPropertiesCookieOptOutPanel()
        {
            // The controls must exist before the permission check can set their Enabled state.
            InitializeComponent();
            // This is the only call site, so the permission is checked once per instance and the
            // read-only flag never changes afterwards.
            SetVisibilityAndEnabled();
        }

        /// <summary>
        /// Without the template permission, every editor is disabled and the info label is shown.
        /// From then on, labelInfo.Visible acts as the "read only" flag checked by the handlers and
        /// by SaveToComplexData.
        /// </summary>
        private void SetVisibilityAndEnabled()
        {
            // The chained assignment runs right to left, so the permission result goes to
            // lblVisible, then btn_ShowStatistics, then edit_ManageByEw.
            edit_ManageByEw.Enabled = btn_ShowStatistics.Enabled = lblVisible.Enabled = CentaurProvider.Instance.CheckPermTemplate("ew_system:cookie_optout_panel");
            // The whole chain copies edit_ManageByEw.Enabled, which was set from the permission on
            // the line above, so these assignments must stay in this order.
            lblAlwaysOn.Enabled = edit_AdStorageAlwaysOn.Enabled = edit_AdStorageVisible.Enabled = edit_AnalyticsStorageAlwaysOn.Enabled = 
                edit_AnalyticsStorageVisible.Enabled = edit_FunctionalStorageAlwaysOn.Enabled = edit_FunctionalStorageVisible.Enabled =
                edit_PersonalizationStorageAlwaysOn.Enabled = edit_PersonalizationStorageVisible.Enabled = edit_SecurityStorageAlwaysOn.Enabled =
                edit_SecurityStorageVisible.Enabled = edit_AdPersonalizationAlwaysOn.Enabled = edit_AdPersonalizationVisible.Enabled =
                edit_AdUserDataAlwaysOn.Enabled = edit_AdUserDataVisible.Enabled = edit_EnableConversions.Enabled = edit_ManageByEw.Enabled;
            // When the permission is missing, every editor ends up disabled and labelInfo becomes
            // visible, so all later guards return early.
            labelInfo.Visible = !edit_ManageByEw.Enabled;
        }

        /// <summary>
        /// Shared EditValueChanged handler for every checkbox on the page.
        /// </summary>
        private void edit_EditValueChanged(object sender, EventArgs e)
        {
            // In read-only mode, changes made while loading neither recompute enabled states nor
            // mark the page as changed.
            if (labelInfo.Visible) return;
            // The cast holds because InitializeComponent subscribes this handler only on CheckEdit
            // controls.
            var cb = (DevExpress.XtraEditors.CheckEdit)sender;
            // Clicking a visible checkbox has no effect on the other checkboxes.
            if (cb != edit_AdStorageVisible && cb != edit_AnalyticsStorageVisible && cb != edit_FunctionalStorageVisible &&
                cb != edit_PersonalizationStorageVisible && cb != edit_SecurityStorageVisible && cb != edit_AdPersonalizationVisible &&
                cb != edit_AdUserDataVisible && cb != edit_EnableConversions)
                CheckBoxEditValueChanged(cb);
            // Every change marks the page dirty, including changes to checkboxes that have no
            // dependents.
            DoMemberDataChanged();
        }

        /// <summary>
        /// Recomputes the Enabled state of the checkboxes that depend on cb. Only the manage
        /// checkbox and the "always on" checkboxes have dependents.
        /// </summary>
        private void CheckBoxEditValueChanged(DevExpress.XtraEditors.CheckEdit cb)
        {
            // This guard repeats the handler's guard because LoadFromComplexData calls this method
            // directly, not through the event.
            if (labelInfo.Visible) return;
            // A dependent checkbox is editable only when the panel is managed and its controlling
            // box is checked. For example, with manage checked and AdStorageAlwaysOn unchecked,
            // AdStorageVisible stays disabled.
            Action<DevExpress.XtraEditors.CheckEdit, bool> enableById = (c, v) =>
            {
                // Example: with manage unchecked, v = true still gives Enabled = false. With
                // manage checked and v = true it gives true.
                c.Enabled = edit_ManageByEw.Checked && v;
            };
            // The manage box is the only branch that touches more than one control. The other
            // branches each set exactly one "visible" box.
            if (cb == edit_ManageByEw)
            {
                // All editors first follow the manage checkbox as a group.
                edit_AdStorageAlwaysOn.Enabled = edit_AdStorageVisible.Enabled = edit_AnalyticsStorageAlwaysOn.Enabled =
                    edit_AnalyticsStorageVisible.Enabled = edit_FunctionalStorageAlwaysOn.Enabled = edit_FunctionalStorageVisible.Enabled =
                    edit_PersonalizationStorageAlwaysOn.Enabled =edit_PersonalizationStorageVisible.Enabled = edit_SecurityStorageAlwaysOn.Enabled =
                    edit_SecurityStorageVisible.Enabled = edit_AdPersonalizationAlwaysOn.Enabled = edit_AdPersonalizationVisible.Enabled =
                    edit_AdUserDataAlwaysOn.Enabled = edit_AdUserDataVisible.Enabled = edit_EnableConversions.Enabled =
                    btn_ShowStatistics.Enabled = edit_ManageByEw.Checked;
                // After the group is enabled, each "always on" box is replayed so that its
                // "visible" box is disabled again when it is unchecked. When manage is unchecked,
                // everything stays disabled and no replay is needed.
                if (edit_ManageByEw.Checked)
                {
                    // Each replay enters one of the else-if branches below, never the manage
                    // branch, so the recursion goes only one level deep. Each branch rereads
                    // edit_ManageByEw.Checked, which is true here.
                    CheckBoxEditValueChanged(edit_AdStorageAlwaysOn);
                    CheckBoxEditValueChanged(edit_AnalyticsStorageAlwaysOn);
                    CheckBoxEditValueChanged(edit_FunctionalStorageAlwaysOn);
                    CheckBoxEditValueChanged(edit_PersonalizationStorageAlwaysOn);
                    CheckBoxEditValueChanged(edit_SecurityStorageAlwaysOn);
                    CheckBoxEditValueChanged(edit_AdPersonalizationAlwaysOn);
                    CheckBoxEditValueChanged(edit_AdUserDataAlwaysOn);
                }
            }
            else if (cb == edit_AdStorageAlwaysOn)
                enableById(edit_AdStorageVisible, cb.Checked);
            else if (cb == edit_AnalyticsStorageAlwaysOn)
                enableById(edit_AnalyticsStorageVisible, cb.Checked);
            else if (cb == edit_FunctionalStorageAlwaysOn)
                enableById(edit_FunctionalStorageVisible, cb.Checked);
            else if (cb == edit_PersonalizationStorageAlwaysOn)
                enableById(edit_PersonalizationStorageVisible, cb.Checked);
            else if (cb == edit_SecurityStorageAlwaysOn)
                enableById(edit_SecurityStorageVisible, cb.Checked);
            else if (cb == edit_AdPersonalizationAlwaysOn)
                enableById(edit_AdPersonalizationVisible, cb.Checked);
            else if (cb == edit_AdUserDataAlwaysOn)
                enableById(edit_AdUserDataVisible, cb.Checked);
        }

        /// <summary>
        /// The text comes from the resource applied to Lang_PageTreePath in InitializeComponent.
        /// </summary>
        public string PageTreePath
        {
            get { return (string)this.Lang_PageTreePath; }
        }

        public string PageName
        {
            // The text comes from the resource applied to Lang_PageName in InitializeComponent.
            get { return (string)this.Lang_PageName; }
        }

        public int PosIndex
        {
            // A fixed position value that this page reports to its host.
            get { return 40; }
        }

        public string[] DataFileNames
        {
            // The page reports no data file names and returns null instead of an empty array.
            get { return null; }
        }

        public string ValidationMessage
        {
            get { return ""; }
        }

        /// <summary>
        /// In read-only mode nothing is written, so stored values are left untouched rather than
        /// overwritten with the state of disabled checkboxes.
        /// </summary>
        public void SaveToComplexData(ItemComplexData complexData)
        {
            if (labelInfo.Visible) return;
            Action<string, DevExpress.XtraEditors.CheckEdit> save = (k, c) =>
            {
                // Checked is written whatever the Enabled state, so a disabled "visible" box still
                // stores its last value.
                complexData.Properties.WriteBoolean(k, c.Checked);
            };
            // The keys are written in the same order as LoadFromComplexData reads them, and each
            // key is paired with the same checkbox in both places.
            save(cCookiePanelManageByEw, edit_ManageByEw);
            save(cCookiePanelAdStorageAlwaysOn, edit_AdStorageAlwaysOn);
            save(cCookiePanelAdStorageVisible, edit_AdStorageVisible);
            save(cCookiePanelAnalyticsStorageAlwaysOn, edit_AnalyticsStorageAlwaysOn);
            save(cCookiePanelAnalyticsStorageVisible, edit_AnalyticsStorageVisible);
            save(cCookiePanelFunctionalStorageAlwaysOn, edit_FunctionalStorageAlwaysOn);
            save(cCookiePanelFunctionalStorageVisible, edit_FunctionalStorageVisible);
            save(cCookiePanelPersonalizationStorageAlwaysOn, edit_PersonalizationStorageAlwaysOn);
            save(cCookiePanelPersonalizationStorageVisible, edit_PersonalizationStorageVisible);
            save(cCookiePanelSecurityStorageAlwaysOn, edit_SecurityStorageAlwaysOn);
            save(cCookiePanelSecurityStorageVisible, edit_SecurityStorageVisible);
            save(cCookiePanelAdPersonalizationAlwaysOn, edit_AdPersonalizationAlwaysOn);
            save(cCookiePanelAdPersonalizationVisible, edit_AdPersonalizationVisible);
            save(cCookiePanelAdUserDataAlwaysOn, edit_AdUserDataAlwaysOn);
            save(cCookiePanelAdUserDataVisible, edit_AdUserDataVisible);
            save(cCookiePanelEnableConversions, edit_EnableConversions);
        }

        /// <summary>
        /// The manage checkbox must load first, because the enable rule for each "visible" box
        /// reads edit_ManageByEw.Checked.
        /// </summary>
        public void LoadFromComplexData(ItemComplexData complexData)
        {
            // h is true for checkboxes that have dependents.
            Action<string, DevExpress.XtraEditors.CheckEdit, bool> load = (k, c, h) =>
            {
                // The previous state is captured so the code can tell whether the assignment below
                // will raise EditValueChanged.
                var ob = c.Checked;
                try
                {
                    var b = complexData.Properties.ReadBoolean(k, false);
                    // When b differs from ob, the assignment raises edit_EditValueChanged. Outside
                    // read-only mode, that handler also fires MemberDataChanged while loading.
                    c.Checked = b;
                    // Assigning the same value raises no EditValueChanged, so the dependent
                    // enabled states are refreshed here by hand. When the value differs, the event
                    // handler does the refresh instead.
                    if (h && ob == b) 
                        CheckBoxEditValueChanged(c);
                }
                catch
                {
                    // Access a value brokes an exception -> initialize.
                    c.Checked = false;
                    // The checkbox falls back to false. When it was checked before, its dependents
                    // are refreshed for the new state.
                    if (ob)
                        CheckBoxEditValueChanged(c);
                }
            };
            // Trace: the stored manage value is true and the box was unchecked. The assignment
            // fires the handler, which enables the group and replays each "always on" box with its
            // old value. The "always on" loads that follow then correct each "visible" box.
            load(cCookiePanelManageByEw, edit_ManageByEw, true);
            load(cCookiePanelAdStorageAlwaysOn, edit_AdStorageAlwaysOn, true);
            // Each "visible" box loads right after its "always on" box and gets the dependents
            // flag false, because nothing reads its state.
            load(cCookiePanelAdStorageVisible, edit_AdStorageVisible, false);
            load(cCookiePanelAnalyticsStorageAlwaysOn, edit_AnalyticsStorageAlwaysOn, true);
            load(cCookiePanelAnalyticsStorageVisible, edit_AnalyticsStorageVisible, false);
            load(cCookiePanelFunctionalStorageAlwaysOn, edit_FunctionalStorageAlwaysOn, true);
            load(cCookiePanelFunctionalStorageVisible, edit_FunctionalStorageVisible, false);
            load(cCookiePanelPersonalizationStorageAlwaysOn, edit_PersonalizationStorageAlwaysOn, true);
            load(cCookiePanelPersonalizationStorageVisible, edit_PersonalizationStorageVisible, false);
            load(cCookiePanelSecurityStorageAlwaysOn, edit_SecurityStorageAlwaysOn, true);
            load(cCookiePanelSecurityStorageVisible, edit_SecurityStorageVisible, false);
            load(cCookiePanelAdPersonalizationAlwaysOn, edit_AdPersonalizationAlwaysOn, true);
            load(cCookiePanelAdPersonalizationVisible, edit_AdPersonalizationVisible, false);
            load(cCookiePanelAdUserDataAlwaysOn, edit_AdUserDataAlwaysOn, true);
            load(cCookiePanelAdUserDataVisible, edit_AdUserDataVisible, false);
            // EnableConversions has no dependents, so a failed read or an unchanged value never
            // triggers a refresh for it.
            load(cCookiePanelEnableConversions, edit_EnableConversions, false);
        }

        /// <summary>
        /// Raised by DoMemberDataChanged after each checkbox edit outside read-only mode, including
        /// edits that come from loading.
        /// </summary>
        public event MemberDataChangedHandler MemberDataChanged;

        protected void DoMemberDataChanged()
        {
            // The event fires only when someone has subscribed to it.
            if (MemberDataChanged != null)
                MemberDataChanged(this);
        }

        /// <summary>
        /// The language context argument is ignored, and the page keeps the strings applied from
        /// resources.
        /// </summary>
        public void SetLangContext(string aLangContext)
        {
        }

        public bool ComplexDataRecurseControls
        {
            get { return true; }
        }

        /// <summary>
        /// Opens the statistics dialog. The button is enabled only with the permission and while
        /// the panel is managed.
        /// </summary>
        private void btn_ShowStatistics_Click(object sender, EventArgs e)
        {
            // A new dialog instance is created on each click.
            IcarusApplicationHelper.ShowDialogOnTop(new DialogShowCookieOptOutStatistics());
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the tooltip controller registered with it.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions, layout and the tooltip colour are read from the resources of this type.
        /// BeginInit and EndInit bracket the property setup of each checkbox. Every checkbox is
        /// subscribed to the shared edit_EditValueChanged handler. The ad personalization and ad
        /// user data captions read resource keys checkEdit1 to checkEdit4 rather than keys matching
        /// their control names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPropertiesCookieOptOutPanel));
            this.localizable = new LocalizableStringsControl();
            this.Lang_PageTreePath = new LocalizableString();
            this.Lang_PageName = new LocalizableString();
            this.edit_ManageByEw = new CheckEdit();
            this.toolTipController = new ToolTipController(this.components);
            this.labelInfo = new Label();
            this.lblAlwaysOn = new Label();
            this.lblVisible = new Label();
            this.edit_AdStorageAlwaysOn = new CheckEdit();
            this.edit_AdStorageVisible = new CheckEdit();
            this.edit_AnalyticsStorageAlwaysOn = new CheckEdit();
            this.edit_AnalyticsStorageVisible = new CheckEdit();
            this.edit_FunctionalStorageAlwaysOn = new CheckEdit();
            this.edit_FunctionalStorageVisible = new CheckEdit();
            this.edit_PersonalizationStorageAlwaysOn = new CheckEdit();
            this.edit_PersonalizationStorageVisible = new CheckEdit();
            this.edit_SecurityStorageAlwaysOn = new CheckEdit();
            this.edit_SecurityStorageVisible = new CheckEdit();
            this.edit_EnableConversions = new CheckEdit();
            this.btn_ShowStatistics = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new ModuleIndex();
            this.edit_AdPersonalizationAlwaysOn = new CheckEdit();
            this.edit_AdPersonalizationVisible = new CheckEdit();
            this.edit_AdUserDataAlwaysOn = new CheckEdit();
            this.edit_AdUserDataVisible = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_ManageByEw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdStorageAlwaysOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdStorageVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AnalyticsStorageAlwaysOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AnalyticsStorageVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_FunctionalStorageAlwaysOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_FunctionalStorageVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_PersonalizationStorageAlwaysOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_PersonalizationStorageVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_SecurityStorageAlwaysOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_SecurityStorageVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_EnableConversions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdPersonalizationAlwaysOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdPersonalizationVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdUserDataAlwaysOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdUserDataVisible.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_PageTreePath);
            this.localizable.Strings.Add(this.Lang_PageName);
            // 
            // Lang_PageTreePath
            // 
            resources.ApplyResources(this.Lang_PageTreePath, "Lang_PageTreePath");
            // 
            // Lang_PageName
            // 
            resources.ApplyResources(this.Lang_PageName, "Lang_PageName");
            // 
            // edit_ManageByEw
            // 
            resources.ApplyResources(this.edit_ManageByEw, "edit_ManageByEw");
            this.edit_ManageByEw.Name = "edit_ManageByEw";
            this.edit_ManageByEw.Properties.Caption = resources.GetString("edit_ManageByEw.Properties.Caption");
            this.edit_ManageByEw.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // toolTipController
            // 
            this.toolTipController.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("toolTipController.Appearance.BackColor");
            this.toolTipController.Appearance.Options.UseBackColor = true;
            // 
            // labelInfo
            // 
            this.labelInfo.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // lblAlwaysOn
            // 
            resources.ApplyResources(this.lblAlwaysOn, "lblAlwaysOn");
            this.lblAlwaysOn.Name = "lblAlwaysOn";
            // 
            // lblVisible
            // 
            resources.ApplyResources(this.lblVisible, "lblVisible");
            this.lblVisible.Name = "lblVisible";
            // 
            // edit_AdStorageAlwaysOn
            // 
            resources.ApplyResources(this.edit_AdStorageAlwaysOn, "edit_AdStorageAlwaysOn");
            this.edit_AdStorageAlwaysOn.Name = "edit_AdStorageAlwaysOn";
            this.edit_AdStorageAlwaysOn.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_AdStorageAlwaysOn.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_AdStorageAlwaysOn.Properties.Caption = resources.GetString("edit_AdStorageAlwaysOn.Properties.Caption");
            this.edit_AdStorageAlwaysOn.Properties.GlyphAlignment = (HorzAlignment)resources.GetObject("edit_AdStorageAlwaysOn.Properties.GlyphAlignment");
            this.edit_AdStorageAlwaysOn.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_AdStorageVisible
            // 
            resources.ApplyResources(this.edit_AdStorageVisible, "edit_AdStorageVisible");
            this.edit_AdStorageVisible.Name = "edit_AdStorageVisible";
            this.edit_AdStorageVisible.Properties.Caption = resources.GetString("edit_AdStorageVisible.Properties.Caption");
            this.edit_AdStorageVisible.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_AnalyticsStorageAlwaysOn
            // 
            resources.ApplyResources(this.edit_AnalyticsStorageAlwaysOn, "edit_AnalyticsStorageAlwaysOn");
            this.edit_AnalyticsStorageAlwaysOn.Name = "edit_AnalyticsStorageAlwaysOn";
            this.edit_AnalyticsStorageAlwaysOn.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_AnalyticsStorageAlwaysOn.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_AnalyticsStorageAlwaysOn.Properties.Caption = resources.GetString("edit_AnalyticsStorageAlwaysOn.Properties.Caption");
            this.edit_AnalyticsStorageAlwaysOn.Properties.GlyphAlignment = (HorzAlignment)resources.GetObject("edit_AnalyticsStorageAlwaysOn.Properties.GlyphAlignment");
            this.edit_AnalyticsStorageAlwaysOn.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_AnalyticsStorageVisible
            // 
            resources.ApplyResources(this.edit_AnalyticsStorageVisible, "edit_AnalyticsStorageVisible");
            this.edit_AnalyticsStorageVisible.Name = "edit_AnalyticsStorageVisible";
            this.edit_AnalyticsStorageVisible.Properties.Caption = resources.GetString("edit_AnalyticsStorageVisible.Properties.Caption");
            this.edit_AnalyticsStorageVisible.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_FunctionalStorageAlwaysOn
            // 
            resources.ApplyResources(this.edit_FunctionalStorageAlwaysOn, "edit_FunctionalStorageAlwaysOn");
            this.edit_FunctionalStorageAlwaysOn.Name = "edit_FunctionalStorageAlwaysOn";
            this.edit_FunctionalStorageAlwaysOn.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_FunctionalStorageAlwaysOn.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_FunctionalStorageAlwaysOn.Properties.Caption = resources.GetString("edit_FunctionalStorageAlwaysOn.Properties.Caption");
            this.edit_FunctionalStorageAlwaysOn.Properties.GlyphAlignment = (HorzAlignment)resources.GetObject("edit_FunctionalStorageAlwaysOn.Properties.GlyphAlignment");
            this.edit_FunctionalStorageAlwaysOn.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_FunctionalStorageVisible
            // 
            resources.ApplyResources(this.edit_FunctionalStorageVisible, "edit_FunctionalStorageVisible");
            this.edit_FunctionalStorageVisible.Name = "edit_FunctionalStorageVisible";
            this.edit_FunctionalStorageVisible.Properties.Caption = resources.GetString("edit_FunctionalStorageVisible.Properties.Caption");
            this.edit_FunctionalStorageVisible.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_PersonalizationStorageAlwaysOn
            // 
            resources.ApplyResources(this.edit_PersonalizationStorageAlwaysOn, "edit_PersonalizationStorageAlwaysOn");
            this.edit_PersonalizationStorageAlwaysOn.Name = "edit_PersonalizationStorageAlwaysOn";
            this.edit_PersonalizationStorageAlwaysOn.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_PersonalizationStorageAlwaysOn.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_PersonalizationStorageAlwaysOn.Properties.Caption = resources.GetString("edit_PersonalizationStorageAlwaysOn.Properties.Caption");
            this.edit_PersonalizationStorageAlwaysOn.Properties.GlyphAlignment = (HorzAlignment)resources.GetObject("edit_PersonalizationStorageAlwaysOn.Properties.GlyphAlignment");
            this.edit_PersonalizationStorageAlwaysOn.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_PersonalizationStorageVisible
            // 
            resources.ApplyResources(this.edit_PersonalizationStorageVisible, "edit_PersonalizationStorageVisible");
            this.edit_PersonalizationStorageVisible.Name = "edit_PersonalizationStorageVisible";
            this.edit_PersonalizationStorageVisible.Properties.Caption = resources.GetString("edit_PersonalizationStorageVisible.Properties.Caption");
            this.edit_PersonalizationStorageVisible.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_SecurityStorageAlwaysOn
            // 
            resources.ApplyResources(this.edit_SecurityStorageAlwaysOn, "edit_SecurityStorageAlwaysOn");
            this.edit_SecurityStorageAlwaysOn.Name = "edit_SecurityStorageAlwaysOn";
            this.edit_SecurityStorageAlwaysOn.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_SecurityStorageAlwaysOn.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_SecurityStorageAlwaysOn.Properties.Caption = resources.GetString("edit_SecurityStorageAlwaysOn.Properties.Caption");
            this.edit_SecurityStorageAlwaysOn.Properties.GlyphAlignment = (HorzAlignment)resources.GetObject("edit_SecurityStorageAlwaysOn.Properties.GlyphAlignment");
            this.edit_SecurityStorageAlwaysOn.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_SecurityStorageVisible
            // 
            resources.ApplyResources(this.edit_SecurityStorageVisible, "edit_SecurityStorageVisible");
            this.edit_SecurityStorageVisible.Name = "edit_SecurityStorageVisible";
            this.edit_SecurityStorageVisible.Properties.Caption = resources.GetString("edit_SecurityStorageVisible.Properties.Caption");
            this.edit_SecurityStorageVisible.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_EnableConversions
            // 
            resources.ApplyResources(this.edit_EnableConversions, "edit_EnableConversions");
            this.edit_EnableConversions.Name = "edit_EnableConversions";
            this.edit_EnableConversions.Properties.Caption = resources.GetString("edit_EnableConversions.Properties.Caption");
            this.edit_EnableConversions.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // btn_ShowStatistics
            // 
            resources.ApplyResources(this.btn_ShowStatistics, "btn_ShowStatistics");
            this.btn_ShowStatistics.Name = "btn_ShowStatistics";
            this.btn_ShowStatistics.Click += new EventHandler(this.btn_ShowStatistics_Click);
            // 
            // edit_AdPersonalizationAlwaysOn
            // 
            resources.ApplyResources(this.edit_AdPersonalizationAlwaysOn, "edit_AdPersonalizationAlwaysOn");
            this.edit_AdPersonalizationAlwaysOn.Name = "edit_AdPersonalizationAlwaysOn";
            this.edit_AdPersonalizationAlwaysOn.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_AdPersonalizationAlwaysOn.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_AdPersonalizationAlwaysOn.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.edit_AdPersonalizationAlwaysOn.Properties.GlyphAlignment = (HorzAlignment)resources.GetObject("checkEdit1.Properties.GlyphAlignment");
            this.edit_AdPersonalizationAlwaysOn.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_AdPersonalizationVisible
            // 
            resources.ApplyResources(this.edit_AdPersonalizationVisible, "edit_AdPersonalizationVisible");
            this.edit_AdPersonalizationVisible.Name = "edit_AdPersonalizationVisible";
            this.edit_AdPersonalizationVisible.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.edit_AdPersonalizationVisible.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_AdUserDataAlwaysOn
            // 
            resources.ApplyResources(this.edit_AdUserDataAlwaysOn, "edit_AdUserDataAlwaysOn");
            this.edit_AdUserDataAlwaysOn.Name = "edit_AdUserDataAlwaysOn";
            this.edit_AdUserDataAlwaysOn.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_AdUserDataAlwaysOn.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_AdUserDataAlwaysOn.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.edit_AdUserDataAlwaysOn.Properties.GlyphAlignment = (HorzAlignment)resources.GetObject("checkEdit3.Properties.GlyphAlignment");
            this.edit_AdUserDataAlwaysOn.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // edit_AdUserDataVisible
            // 
            resources.ApplyResources(this.edit_AdUserDataVisible, "edit_AdUserDataVisible");
            this.edit_AdUserDataVisible.Name = "edit_AdUserDataVisible";
            this.edit_AdUserDataVisible.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.edit_AdUserDataVisible.EditValueChanged += new EventHandler(this.edit_EditValueChanged);
            // 
            // UcPropertiesCookieOptOutPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.btn_ShowStatistics);
            this.Controls.Add(this.edit_EnableConversions);
            this.Controls.Add(this.edit_AdUserDataVisible);
            this.Controls.Add(this.edit_AdPersonalizationVisible);
            this.Controls.Add(this.edit_SecurityStorageVisible);
            this.Controls.Add(this.edit_AdUserDataAlwaysOn);
            this.Controls.Add(this.edit_AdPersonalizationAlwaysOn);
            this.Controls.Add(this.edit_SecurityStorageAlwaysOn);
            this.Controls.Add(this.edit_PersonalizationStorageVisible);
            this.Controls.Add(this.edit_PersonalizationStorageAlwaysOn);
            this.Controls.Add(this.edit_FunctionalStorageVisible);
            this.Controls.Add(this.edit_FunctionalStorageAlwaysOn);
            this.Controls.Add(this.edit_AnalyticsStorageVisible);
            this.Controls.Add(this.edit_AnalyticsStorageAlwaysOn);
            this.Controls.Add(this.edit_AdStorageVisible);
            this.Controls.Add(this.edit_AdStorageAlwaysOn);
            this.Controls.Add(this.edit_ManageByEw);
            this.Controls.Add(this.lblVisible);
            this.Controls.Add(this.lblAlwaysOn);
            this.Controls.Add(this.labelInfo);
            this.Name = "UcPropertiesCookieOptOutPanel";
            ((System.ComponentModel.ISupportInitialize)(this.edit_ManageByEw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdStorageAlwaysOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdStorageVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AnalyticsStorageAlwaysOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AnalyticsStorageVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_FunctionalStorageAlwaysOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_FunctionalStorageVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_PersonalizationStorageAlwaysOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_PersonalizationStorageVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_SecurityStorageAlwaysOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_SecurityStorageVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_EnableConversions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdPersonalizationAlwaysOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdPersonalizationVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdUserDataAlwaysOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AdUserDataVisible.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
