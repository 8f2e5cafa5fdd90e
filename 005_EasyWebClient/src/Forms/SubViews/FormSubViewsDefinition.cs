/*
 * Singleton plugin form holding one SubViewsDefinitionControl laid out from resources. The
 * constructor builds the layout and then calls InitView on that control with both arguments null.
 * The form remembers its position and size.
 */
using EasyWeb.Client.Components.SubViews;
using Zenrilin;
using Centaur.Client.Qx;
using Centaur.Data;
using EasyWeb.Client.Icons;
using Tortadex.Application;
using System.ComponentModel;
using System.Windows.Forms;
using EasyWeb.Interfaces;
using Tortadex.Application.DetailEditors;
using Tortadex.CentaurClient;

namespace EasyWeb.Client.Forms.SubViews
{
    [PluginForm(Singleton = true)]
    [PluginActionServer("{0687A0DC-6B74-4B0A-BB5B-3FB8FBEB08D0}")] // FormSubViewsDefinition
    [PluginActionIcon("icon_sub_views", typeof(ResourceIcons))]

    public class FormSubViewsDefinition : ExecuteFormBase
    {
        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose only runs
        /// the base disposal.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SubViewsDefinitionControl subViewsDefinitionControl;

        public FormSubViewsDefinition()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the control is only created there.
            subViewsDefinitionControl.InitView(null, null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSubViewsDefinition));
            this.subViewsDefinitionControl = new EasyWeb.Client.Components.SubViews.SubViewsDefinitionControl();
            this.SuspendLayout();
            // 
            // subViewsDefinitionControl
            // 
            resources.ApplyResources(this.subViewsDefinitionControl, "subViewsDefinitionControl");
            this.subViewsDefinitionControl.Name = "subViewsDefinitionControl";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.subViewsDefinitionControl);
            this.Name = "FormSubViewsDefinition";
            this.RemeberPosition = true;
            this.RemeberSize = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
