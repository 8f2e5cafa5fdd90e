using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using EasyWeb.Client.Components;
using EasyWeb.Client.EwComponents;
using Zenrilin.Windows.Forms;

#pragma warning disable 1591
namespace EasyWeb.Client.Standard.Editors.AspxTemplateItem.EditorWorkTab
{
	partial class Editor_AspxTemplate
	{
		private IContainer components = null;

		
		private Panel panelRightBrowser;
		private EasyWeb.Client.Components.TextEditor.TextEditorControl editorAspxTemplate;
		private Zenrilin.Windows.Forms.EditLabel label3;
		private XtraTabControl tabControl;
		private XtraTabPage tabPage_NestedMasterTemplate;
		private XtraTabPage tabPage_Properties;
		private ModuleIndex moduleIndex;		
		private Zenrilin.Windows.Forms.EditLabel label2;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Generator;
		private Zenrilin.Windows.Forms.EditLabel label4;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Style;
		private Zenrilin.Windows.Forms.EditLabel label1;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Menu;
		private XtraTabPage tabPage_Containers;
		private EwComponentsContainer ewComponentsContainer;
		private XtraTabPage tabPage_Script;
		private EasyWeb.Client.Components.TextEditor.TextEditorControl editorPageScript;
        private Panel panelTopProperties;
		private TextEdit edit_MasterPage;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
		    base.Dispose(disposing);
		}

		/// <summary>
		/// Tabs in order: markup with master page, page script, dependencies, components. The
		/// markup tab is selected first.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_AspxTemplate));
            this.panelRightBrowser = new System.Windows.Forms.Panel();
            this.editorAspxTemplate = new EasyWeb.Client.Components.TextEditor.TextEditorControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage_NestedMasterTemplate = new DevExpress.XtraTab.XtraTabPage();
            this.panelTopProperties = new System.Windows.Forms.Panel();
            this.edit_MasterPage = new DevExpress.XtraEditors.TextEdit();
            this.moduleIndex = new EasyWeb.Client.Standard.ModuleIndex();
            this.label3 = new Zenrilin.Windows.Forms.EditLabel();
            this.tabPage_Script = new DevExpress.XtraTab.XtraTabPage();
            this.editorPageScript = new EasyWeb.Client.Components.TextEditor.TextEditorControl();
            this.tabPage_Properties = new DevExpress.XtraTab.XtraTabPage();
            this.label4 = new Zenrilin.Windows.Forms.EditLabel();
            this.depItem_Style = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.label1 = new Zenrilin.Windows.Forms.EditLabel();
            this.depItem_Menu = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.label2 = new Zenrilin.Windows.Forms.EditLabel();
            this.depItem_Generator = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.tabPage_Containers = new DevExpress.XtraTab.XtraTabPage();
            this.ewComponentsContainer = new EasyWeb.Client.EwComponents.EwComponentsContainer();
            ((global::System.ComponentModel.ISupportInitialize)(this.editorAspxTemplate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage_NestedMasterTemplate.SuspendLayout();
            this.panelTopProperties.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.edit_MasterPage.Properties)).BeginInit();
            this.tabPage_Script.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.editorPageScript)).BeginInit();
            this.tabPage_Properties.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.depItem_Style)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.depItem_Generator)).BeginInit();
            this.tabPage_Containers.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRightBrowser
            // 
            resources.ApplyResources(this.panelRightBrowser, "panelRightBrowser");
            this.panelRightBrowser.Name = "panelRightBrowser";
            // 
            // editorAspxTemplate
            // 
            this.editorAspxTemplate.Content = "";
            resources.ApplyResources(this.editorAspxTemplate, "editorAspxTemplate");
            this.editorAspxTemplate.Name = "editorAspxTemplate";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPage_NestedMasterTemplate;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_NestedMasterTemplate,
            this.tabPage_Script,
            this.tabPage_Properties,
            this.tabPage_Containers});
            // 
            // tabPage_NestedMasterTemplate
            // 
            this.tabPage_NestedMasterTemplate.Controls.Add(this.editorAspxTemplate);
            this.tabPage_NestedMasterTemplate.Controls.Add(this.panelTopProperties);
            this.tabPage_NestedMasterTemplate.Name = "tabPage_NestedMasterTemplate";
            resources.ApplyResources(this.tabPage_NestedMasterTemplate, "tabPage_NestedMasterTemplate");
            // 
            // panelTopProperties
            // 
            this.panelTopProperties.Controls.Add(this.edit_MasterPage);
            this.panelTopProperties.Controls.Add(this.label3);
            resources.ApplyResources(this.panelTopProperties, "panelTopProperties");
            this.panelTopProperties.Name = "panelTopProperties";
            // 
            // edit_MasterPage
            // 
            resources.ApplyResources(this.edit_MasterPage, "edit_MasterPage");
            this.edit_MasterPage.Name = "edit_MasterPage";
            this.edit_MasterPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_MasterPage.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.edit_MasterPage.EditValueChanged += new System.EventHandler(this.EwComponentsManager_Changed);
            // 
            // label3
            // 
            this.label3.BackColor = global::System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = global::System.Drawing.Color.Black;
            this.label3.IsMandatory = true;
            this.label3.Name = "label3";
            // 
            // tabPage_Script
            // 
            this.tabPage_Script.Controls.Add(this.editorPageScript);
            this.tabPage_Script.Name = "tabPage_Script";
            resources.ApplyResources(this.tabPage_Script, "tabPage_Script");
            // 
            // editorPageScript
            // 
            this.editorPageScript.Content = "";
            resources.ApplyResources(this.editorPageScript, "editorPageScript");
            this.editorPageScript.Name = "editorPageScript";
            // 
            // tabPage_Properties
            // 
            this.tabPage_Properties.Controls.Add(this.label4);
            this.tabPage_Properties.Controls.Add(this.depItem_Style);
            this.tabPage_Properties.Controls.Add(this.label1);
            this.tabPage_Properties.Controls.Add(this.depItem_Menu);
            this.tabPage_Properties.Controls.Add(this.label2);
            this.tabPage_Properties.Controls.Add(this.depItem_Generator);
            this.tabPage_Properties.Name = "tabPage_Properties";
            resources.ApplyResources(this.tabPage_Properties, "tabPage_Properties");
            // 
            // label4
            // 
            this.label4.BackColor = global::System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = global::System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // depItem_Style
            // 
            this.depItem_Style.ItemTypes = "i.std.htmlstyle";
            resources.ApplyResources(this.depItem_Style, "depItem_Style");
            this.depItem_Style.Name = "depItem_Style";
            this.depItem_Style.Nullable = false;
            this.depItem_Style.PropertyPath = "defaults/style/@guid";
            this.depItem_Style.ToolTipText = null;
            // 
            // label1
            // 
            this.label1.BackColor = global::System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = global::System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // depItem_Menu
            // 
            this.depItem_Menu.ItemTypes = "i.std.htmlmenu";
            resources.ApplyResources(this.depItem_Menu, "depItem_Menu");
            this.depItem_Menu.Name = "depItem_Menu";
            this.depItem_Menu.Nullable = false;
            this.depItem_Menu.PropertyPath = "defaults/menu/@guid";
            this.depItem_Menu.ToolTipText = null;
            // 
            // label2
            // 
            this.label2.BackColor = global::System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = global::System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // depItem_Generator
            // 
            this.depItem_Generator.ItemTypes = "i.std.itemgenerator";
            resources.ApplyResources(this.depItem_Generator, "depItem_Generator");
            this.depItem_Generator.Name = "depItem_Generator";
            this.depItem_Generator.Nullable = false;
            this.depItem_Generator.PropertyPath = "relations/generator/@guid";
            this.depItem_Generator.ToolTipText = null;
            // 
            // tabPage_Containers
            // 
            this.tabPage_Containers.Controls.Add(this.ewComponentsContainer);
            this.tabPage_Containers.Name = "tabPage_Containers";
            resources.ApplyResources(this.tabPage_Containers, "tabPage_Containers");
            // 
            // ewComponentsContainer
            // 
            resources.ApplyResources(this.ewComponentsContainer, "ewComponentsContainer");
            this.ewComponentsContainer.Name = "ewComponentsContainer";
            // 
            // Editor_AspxTemplate
            // 
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelRightBrowser);
            this.Name = "Editor_AspxTemplate";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.Editor_HtmlTemplate_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.editorAspxTemplate)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage_NestedMasterTemplate.ResumeLayout(false);
            this.panelTopProperties.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.edit_MasterPage.Properties)).EndInit();
            this.tabPage_Script.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.editorPageScript)).EndInit();
            this.tabPage_Properties.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.depItem_Style)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.depItem_Generator)).EndInit();
            this.tabPage_Containers.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
