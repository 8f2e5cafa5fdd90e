/*
 * Shows a cookie opt-out view and reacts to each AfterLoadData from it. On each one, it asks the
 * server module for summary statistics and fills seven read-only boxes, each with a count and that
 * count's share of the total. The two colors captured at construction are the only state shared
 * between refreshes. A server failure or an unexpected result shape shows a message box.
 */
using Centaur.Client;
using DevExpress.XtraEditors;
using Tortadex.Application;
using Tortadex.SharedItems;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms.Html;

namespace EasyWeb.Client.Dialogs
{
    [Tortadex.Application.PluginForm(Singleton = true)]
    [Tortadex.Application.PluginActionServer("{22D428A5-9CB5-48BA-B6DF-46EF1CBE86DF}")]
    [Tortadex.Application.PluginActionIcon("icon_ew_optout", typeof(EasyWeb.Client.Icons.ResourceIcons), MainIcon = true)]
    [Tortadex.Application.PluginActionIcon("png48_ew_optout", typeof(EasyWeb.Client.Icons.ResourceIcons))]
    public class WorkTabCookieOptOutStatistics : Tortadex.Application.ExecuteWorkTab
    {
        private readonly Color _colorStd;
        private readonly Color _colorWar;

        private IContainer components = null;
        private ModuleIndex moduleIndex;
        private EasyWeb.Client.Components.UcEwCookieOptOutView ucEwCookieOptOutView;
        private Panel panel1;
        private TextEdit edit_SecurityStorage;
        private TextEdit edit_FunctionalityStorage;
        private TextEdit edit_PersonalizationStorage;
        private TextEdit edit_AnalyticsStorage;
        private TextEdit edit_AdStorage;
        private Label lblSecurityStorage;
        private Label lblFunctionalityStorage;
        private Label lblPersonalizationStorage;
        private Label lblAnalyticsStorage;
        private Label lblAdStorage;
        private TextEdit edit_AdPersonalization;
        private Label lblAdPersonalization;
        private TextEdit edit_AdUserData;
        private Label lblAdUserData;

        public WorkTabCookieOptOutStatistics()
        {
            InitializeComponent();

            // This is read after InitializeComponent, so the standard color is the one the
            // resources left on edit_AdStorage. FillStatistics puts it back after a successful
            // call.
            _colorStd = edit_AdStorage.BackColor;
            _colorWar = Color.Cornsilk;
        }

        private void ucEwCookieOptOutView_AfterLoadData(object sender, EventArgs e)
        {
            FillStatistics();
        }

        private void FillStatistics()
        {
            var resultParams = ModuleIndex.GetQxModule().ExecuteParams("ew_cookie_optout_statistics");
            var success = resultParams.Params.GetBoolean("success");

            Action<TextEdit, Color> setColor = (e, c) => e.Properties.AppearanceReadOnly.BackColor = c;

            (new Action<bool>(b =>
            {
                var c = b ? _colorStd : _colorWar;
                setColor(edit_AdStorage, c);
                setColor(edit_AnalyticsStorage, c);
                setColor(edit_FunctionalityStorage, c);
                setColor(edit_PersonalizationStorage, c);
                setColor(edit_SecurityStorage, c);
                setColor(edit_AdPersonalization, c);
                setColor(edit_AdUserData, c);
            }))(success);

            string errTxt = null;
            if (success)
            {
                // The expected value is a tuple of the total count and a list of per-category
                // counts. A missing value or any other type becomes null through as and leads to
                // the error text.
                var stats = resultParams.Params.GetValue("sums", false) as Tuple<ulong, IList<ulong>>;
                if (stats != null)
                {
                    var count = stats.Item1;
                    const string fmt = "P";
                    // The division is done in double, so a zero total gives NaN or infinity
                    // instead of an exception. For example, 50 of 200 gives 50 followed by 0.25 in
                    // P format, such as (25.00 %), depending on culture.
                    var cnvt = new Func<ulong, string>(l => l + string.Format(" ({0:" + fmt + "})", ((double)l / count)));
                    // List positions 0 to 6 map, in order, to Ad, Analytics, Functionality,
                    // Personalization, Security, AdPersonalization and AdUserData. The list must
                    // hold at least seven entries.
                    edit_AdStorage.Text = cnvt(stats.Item2[0]);
                    edit_AnalyticsStorage.Text = cnvt(stats.Item2[1]);
                    edit_FunctionalityStorage.Text = cnvt(stats.Item2[2]);
                    edit_PersonalizationStorage.Text = cnvt(stats.Item2[3]);
                    edit_SecurityStorage.Text = cnvt(stats.Item2[4]);
                    edit_AdPersonalization.Text = cnvt(stats.Item2[5]);
                    edit_AdUserData.Text = cnvt(stats.Item2[6]);
                }
                else
                    errTxt = "No data or of unexpected type returned!";
            }
            else
                errTxt = resultParams.Params.GetStringOrDefault("message", "Unknown result/error");

            // errTxt stays null only when data arrived, so a successful refresh shows no box.
            if (!errTxt.IsNullOrEmpty())
                ErrorHandlingManager.ShowMessageBox(errTxt);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds seven right-aligned, read-only edits capped at 30 characters, with gray labels,
        /// in panel1. It links AfterLoadData to the statistics refresh. Only edit_AdStorage also
        /// takes a normal back color from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WorkTabCookieOptOutStatistics));
            this.panel1 = new Panel();
            this.edit_SecurityStorage = new TextEdit();
            this.moduleIndex = new ModuleIndex();
            this.edit_FunctionalityStorage = new TextEdit();
            this.edit_PersonalizationStorage = new TextEdit();
            this.edit_AnalyticsStorage = new TextEdit();
            this.edit_AdStorage = new TextEdit();
            this.lblSecurityStorage = new Label();
            this.lblFunctionalityStorage = new Label();
            this.lblPersonalizationStorage = new Label();
            this.lblAnalyticsStorage = new Label();
            this.lblAdStorage = new Label();
            this.ucEwCookieOptOutView = new EasyWeb.Client.Components.UcEwCookieOptOutView();
            this.edit_AdPersonalization = new TextEdit();
            this.lblAdPersonalization = new Label();
            this.edit_AdUserData = new TextEdit();
            this.lblAdUserData = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.edit_SecurityStorage.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_FunctionalityStorage.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_PersonalizationStorage.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_AnalyticsStorage.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_AdStorage.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_AdPersonalization.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_AdUserData.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.edit_AdUserData);
            this.panel1.Controls.Add(this.lblAdUserData);
            this.panel1.Controls.Add(this.edit_AdPersonalization);
            this.panel1.Controls.Add(this.lblAdPersonalization);
            this.panel1.Controls.Add(this.edit_SecurityStorage);
            this.panel1.Controls.Add(this.edit_FunctionalityStorage);
            this.panel1.Controls.Add(this.edit_PersonalizationStorage);
            this.panel1.Controls.Add(this.edit_AnalyticsStorage);
            this.panel1.Controls.Add(this.edit_AdStorage);
            this.panel1.Controls.Add(this.lblSecurityStorage);
            this.panel1.Controls.Add(this.lblFunctionalityStorage);
            this.panel1.Controls.Add(this.lblPersonalizationStorage);
            this.panel1.Controls.Add(this.lblAnalyticsStorage);
            this.panel1.Controls.Add(this.lblAdStorage);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // edit_SecurityStorage
            // 
            resources.ApplyResources(this.edit_SecurityStorage, "edit_SecurityStorage");
            this.edit_SecurityStorage.Name = "edit_SecurityStorage";
            this.edit_SecurityStorage.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_SecurityStorage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_SecurityStorage.Properties.AppearanceReadOnly.BackColor = ((Color)(resources.GetObject("edit_SecurityStorage.Properties.AppearanceReadOnly.BackColor")));
            this.edit_SecurityStorage.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edit_SecurityStorage.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.edit_SecurityStorage.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_SecurityStorage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_SecurityStorage.Properties.MaxLength = 30;
            this.edit_SecurityStorage.Properties.ReadOnly = true;
            this.edit_SecurityStorage.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_FunctionalityStorage
            // 
            resources.ApplyResources(this.edit_FunctionalityStorage, "edit_FunctionalityStorage");
            this.edit_FunctionalityStorage.Name = "edit_FunctionalityStorage";
            this.edit_FunctionalityStorage.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_FunctionalityStorage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_FunctionalityStorage.Properties.AppearanceReadOnly.BackColor = ((Color)(resources.GetObject("edit_FunctionalityStorage.Properties.AppearanceReadOnly.BackColor")));
            this.edit_FunctionalityStorage.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edit_FunctionalityStorage.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.edit_FunctionalityStorage.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_FunctionalityStorage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_FunctionalityStorage.Properties.MaxLength = 30;
            this.edit_FunctionalityStorage.Properties.ReadOnly = true;
            this.edit_FunctionalityStorage.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_PersonalizationStorage
            // 
            resources.ApplyResources(this.edit_PersonalizationStorage, "edit_PersonalizationStorage");
            this.edit_PersonalizationStorage.Name = "edit_PersonalizationStorage";
            this.edit_PersonalizationStorage.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_PersonalizationStorage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_PersonalizationStorage.Properties.AppearanceReadOnly.BackColor = ((Color)(resources.GetObject("edit_PersonalizationStorage.Properties.AppearanceReadOnly.BackColor")));
            this.edit_PersonalizationStorage.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edit_PersonalizationStorage.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.edit_PersonalizationStorage.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_PersonalizationStorage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_PersonalizationStorage.Properties.MaxLength = 30;
            this.edit_PersonalizationStorage.Properties.ReadOnly = true;
            this.edit_PersonalizationStorage.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_AnalyticsStorage
            // 
            resources.ApplyResources(this.edit_AnalyticsStorage, "edit_AnalyticsStorage");
            this.edit_AnalyticsStorage.Name = "edit_AnalyticsStorage";
            this.edit_AnalyticsStorage.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_AnalyticsStorage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_AnalyticsStorage.Properties.AppearanceReadOnly.BackColor = ((Color)(resources.GetObject("edit_AnalyticsStorage.Properties.AppearanceReadOnly.BackColor")));
            this.edit_AnalyticsStorage.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edit_AnalyticsStorage.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.edit_AnalyticsStorage.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_AnalyticsStorage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_AnalyticsStorage.Properties.MaxLength = 30;
            this.edit_AnalyticsStorage.Properties.ReadOnly = true;
            this.edit_AnalyticsStorage.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_AdStorage
            // 
            resources.ApplyResources(this.edit_AdStorage, "edit_AdStorage");
            this.edit_AdStorage.Name = "edit_AdStorage";
            this.edit_AdStorage.Properties.Appearance.BackColor = ((Color)(resources.GetObject("edit_AdStorage.Properties.Appearance.BackColor")));
            this.edit_AdStorage.Properties.Appearance.Options.UseBackColor = true;
            this.edit_AdStorage.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_AdStorage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_AdStorage.Properties.AppearanceReadOnly.BackColor = ((Color)(resources.GetObject("edit_AdStorage.Properties.AppearanceReadOnly.BackColor")));
            this.edit_AdStorage.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edit_AdStorage.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.edit_AdStorage.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_AdStorage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_AdStorage.Properties.MaxLength = 30;
            this.edit_AdStorage.Properties.ReadOnly = true;
            this.edit_AdStorage.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // lblSecurityStorage
            // 
            this.lblSecurityStorage.BackColor = Color.Gainsboro;
            resources.ApplyResources(this.lblSecurityStorage, "lblSecurityStorage");
            this.lblSecurityStorage.ForeColor = Color.Black;
            this.lblSecurityStorage.Name = "lblSecurityStorage";
            // 
            // lblFunctionalityStorage
            // 
            this.lblFunctionalityStorage.BackColor = Color.Gainsboro;
            resources.ApplyResources(this.lblFunctionalityStorage, "lblFunctionalityStorage");
            this.lblFunctionalityStorage.ForeColor = Color.Black;
            this.lblFunctionalityStorage.Name = "lblFunctionalityStorage";
            // 
            // lblPersonalizationStorage
            // 
            this.lblPersonalizationStorage.BackColor = Color.Gainsboro;
            resources.ApplyResources(this.lblPersonalizationStorage, "lblPersonalizationStorage");
            this.lblPersonalizationStorage.ForeColor = Color.Black;
            this.lblPersonalizationStorage.Name = "lblPersonalizationStorage";
            // 
            // lblAnalyticsStorage
            // 
            this.lblAnalyticsStorage.BackColor = Color.Gainsboro;
            resources.ApplyResources(this.lblAnalyticsStorage, "lblAnalyticsStorage");
            this.lblAnalyticsStorage.ForeColor = Color.Black;
            this.lblAnalyticsStorage.Name = "lblAnalyticsStorage";
            // 
            // lblAdStorage
            // 
            this.lblAdStorage.BackColor = Color.Gainsboro;
            resources.ApplyResources(this.lblAdStorage, "lblAdStorage");
            this.lblAdStorage.ForeColor = Color.Black;
            this.lblAdStorage.Name = "lblAdStorage";
            // 
            // ucEwCookieOptOutView
            // 
            resources.ApplyResources(this.ucEwCookieOptOutView, "ucEwCookieOptOutView");
            this.ucEwCookieOptOutView.Name = "ucEwCookieOptOutView";
            this.ucEwCookieOptOutView.AfterLoadData += new EventHandler(this.ucEwCookieOptOutView_AfterLoadData);
            // 
            // edit_AdPersonalization
            // 
            resources.ApplyResources(this.edit_AdPersonalization, "edit_AdPersonalization");
            this.edit_AdPersonalization.Name = "edit_AdPersonalization";
            this.edit_AdPersonalization.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_AdPersonalization.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_AdPersonalization.Properties.AppearanceReadOnly.BackColor = ((Color)(resources.GetObject("edit_AdPersonalization.Properties.AppearanceReadOnly.BackColor")));
            this.edit_AdPersonalization.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edit_AdPersonalization.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.edit_AdPersonalization.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_AdPersonalization.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_AdPersonalization.Properties.MaxLength = 30;
            this.edit_AdPersonalization.Properties.ReadOnly = true;
            this.edit_AdPersonalization.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // lblAdPersonalization
            // 
            this.lblAdPersonalization.BackColor = Color.Gainsboro;
            resources.ApplyResources(this.lblAdPersonalization, "lblAdPersonalization");
            this.lblAdPersonalization.ForeColor = Color.Black;
            this.lblAdPersonalization.Name = "lblAdPersonalization";
            // 
            // edit_AdUserData
            // 
            resources.ApplyResources(this.edit_AdUserData, "edit_AdUserData");
            this.edit_AdUserData.Name = "edit_AdUserData";
            this.edit_AdUserData.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_AdUserData.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_AdUserData.Properties.AppearanceReadOnly.BackColor = ((Color)(resources.GetObject("edit_AdUserData.Properties.AppearanceReadOnly.BackColor")));
            this.edit_AdUserData.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edit_AdUserData.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.edit_AdUserData.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edit_AdUserData.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_AdUserData.Properties.MaxLength = 30;
            this.edit_AdUserData.Properties.ReadOnly = true;
            this.edit_AdUserData.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // lblAdUserData
            // 
            this.lblAdUserData.BackColor = Color.Gainsboro;
            resources.ApplyResources(this.lblAdUserData, "lblAdUserData");
            this.lblAdUserData.ForeColor = Color.Black;
            this.lblAdUserData.Name = "lblAdUserData";
            // 
            // WorkTabCookieOptOutStatistics
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.ucEwCookieOptOutView);
            this.Controls.Add(this.panel1);
            this.Name = "WorkTabCookieOptOutStatistics";
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.edit_SecurityStorage.Properties)).EndInit();
            ((ISupportInitialize)(this.edit_FunctionalityStorage.Properties)).EndInit();
            ((ISupportInitialize)(this.edit_PersonalizationStorage.Properties)).EndInit();
            ((ISupportInitialize)(this.edit_AnalyticsStorage.Properties)).EndInit();
            ((ISupportInitialize)(this.edit_AdStorage.Properties)).EndInit();
            ((ISupportInitialize)(this.edit_AdPersonalization.Properties)).EndInit();
            ((ISupportInitialize)(this.edit_AdUserData.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
