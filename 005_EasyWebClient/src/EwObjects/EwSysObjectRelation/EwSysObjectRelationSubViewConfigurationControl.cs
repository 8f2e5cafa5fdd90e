/*
 * Provides a WinForms control that edits one sub-view's configuration text through a PropertyGrid.
 * Deserialize parses the text into a config object, copies it into a property table and binds that
 * table to the grid. Serialize copies the grid's table back into a fresh config object, optionally
 * checks it and returns its serialized string. Deserialize must run before Serialize, because
 * Serialize reads the grid's SelectedObject. Derived classes supply the title, the property table
 * type and the config type through the three virtual properties.
 */
using System;
using System.Text;
using System.Windows.Forms;
using EasyWeb.Client.Interfaces.SubViews;

namespace EasyWeb.Client.EwObjects.EwSysObjectRelation
{
    /// <summary>
    /// EW 系统对象关联-子视图配置界面。
    /// </summary>
    public class EwSysObjectRelationSubViewConfigurationControl : SubViewConfigurationControl
    {
        private System.ComponentModel.IContainer components;
        private Zenrilin.Windows.Forms.EditLabel label_Title;
        private ModuleIndex moduleIndex;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="caption">子视图类型的标题文字。</param>
        public EwSysObjectRelationSubViewConfigurationControl(string caption) : base(caption)
        {
            InitializeComponent();

            // The title is applied on Load and only when a derived class returns non-null text;
            // otherwise the label keeps its resource text.
            this.Load += delegate
            {
                if (LabelTitleText != null)
                    this.label_Title.Text = this.LabelTitleText;
            };
        }

        #region - 以下是设计时界面 -

        private PropertyGrid propertyGrid;

        /// <summary>
        /// 在派生类里扩展标题文字。
        /// </summary>
        protected virtual string LabelTitleText
        {
            get { return null; }
        }

        /// <summary>
        /// 在派生类里扩展，使用派生自 EwSysObjectRelationSubViewPropertyTable 的自定义属性表。
        /// </summary>
        protected virtual EwSysObjectRelationSubViewPropertyTable PropertyTableObject
        {
            get
            {
                // Every read returns a new instance, so each Deserialize call binds a fresh table.
                return new EwSysObjectRelationSubViewPropertyTable();
            }
        }

        /// <summary>
        /// 在派生类里扩展，使用派生自 EwSysObjectRelationSubViewControlConfig 的自定义配置项。
        /// </summary>
        protected virtual EwSysObjectRelationSubViewControlConfig ConfigObject
        {
            // Every read returns a new config object, so each Serialize call starts from that
            // object's defaults.
            get { return new EwSysObjectRelationSubViewControlConfig(); }
        }

        /// <summary>
        /// 反序列化。
        /// </summary>
        /// <param name="config">子视图配置信息。</param>
        public override void Deserialize(string config)
        {
            var propTable = this.PropertyTableObject;
            // Initialize runs even for blank config, so the grid still shows a usable table.
            propTable.Initialize(null);

            // Null, empty or whitespace-only config skips parsing, leaving the table as
            // initialized.
            if (!string.IsNullOrWhiteSpace(config))
            {
                var configItem = this.ConfigObject;

                configItem.Deserialize(config);
                propTable.LoadFromConfigItem(configItem);
            }

            this.propertyGrid.SelectedObject = propTable;
        }

        /// <summary>
        /// 序列化。
        /// </summary>
        /// <param name="validate">是否要进行配置内容的正确性校验。</param>
        /// <returns>子视图配置信息。</returns>
        public override string Serialize(bool validate)
        {
            // If Deserialize has not run, SelectedObject is null and the SaveToConfigItem call
            // below throws.
            var newConfigItem = this.ConfigObject;
            ((EwSysObjectRelationSubViewPropertyTable) this.propertyGrid.SelectedObject).
                SaveToConfigItem(newConfigItem);

            if (validate)
            {
                var msg = new StringBuilder();
                var lineBreak = Environment.NewLine;

                // Each message is prefixed with a line break, so several checks can be joined into
                // one text.
                if (string.IsNullOrWhiteSpace(newConfigItem.Identifier))
                    msg.Append(lineBreak + Properties.Resources.EwSysObjectRelationSubViewConfigurationControl_ItemIdentifierField_Required_Message);

                // Substring drops the leading line break, e.g. "\r\nX" becomes "X". With only an
                // OK button the dialog never returns Yes, so whenever a message exists the method
                // returns null.
                if (msg.Length > 0 && DialogResult.Yes != MessageBox.Show(this, msg.ToString().Substring(lineBreak.Length),
                    Properties.Resources.CommonString_ErrorExclamation, MessageBoxButtons.OK, MessageBoxIcon.Warning))
                    return null;
            }

            return newConfigItem.SerializeToString();
        }

        #endregion

        #region - 以下是控件设计器生成的代码 -

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the child controls are disposed by the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwSysObjectRelationSubViewConfigurationControl));
            this.label_Title = new Zenrilin.Windows.Forms.EditLabel();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            resources.ApplyResources(this.label_Title, "label_Title");
            this.label_Title.BackColor = System.Drawing.Color.Gainsboro;
            this.label_Title.ForeColor = System.Drawing.Color.Black;
            this.label_Title.IsMandatory = true;
            this.label_Title.Name = "label_Title";
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.propertyGrid.CommandsVisibleIfAvailable = false;
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.ToolbarVisible = false;
            // 
            // EwSysObjectRelationSubViewConfigurationControl
            //                                                          
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.label_Title);
            this.Name = "EwSysObjectRelationSubViewConfigurationControl";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
