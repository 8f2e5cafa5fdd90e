/*
 * Edits one HTML template item version on a work tab. Loading fills four parts: the empty-named
 * HTML file goes into the text editor, the "components" file goes into the components manager
 * shown on the containers tab, attribute-bound controls read from the item data manager, and the
 * output type goes into the combo box. Saving writes the same parts back and then calls the base
 * save. The data names for download and upload list the same three files: the empty-named HTML,
 * "properties" and "components". Change handlers are attached in Load, at run time only, and mark
 * the editor modified when the HTML, the components or the content type change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tortadex.Application;
using DevExpress.XtraEditors;
using EasyWeb.Interfaces;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.EwComponents;

namespace EasyWeb.Client.Standard.Editors.HtmlTemplateItem.EditorWorkTab
{
	public class Editor_HtmlTemplate : EditorControlProjectItemBase
	{
		public Editor_HtmlTemplate() : base()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			this.InitializeComponent();
		}

		/// <summary>
		/// One manager is created per editor and kept for the editor's lifetime, so the container
		/// and the change handler both use this same instance.
		/// </summary>
		private EwComponentsManager _EwComponentsManager = new EwComponentsManager();
		public EwComponentsManager EwComponentsManager {
			get { return _EwComponentsManager; }
		}

		/// <summary>
		/// The empty name is the HTML body file, and "components" is the file the components
		/// manager reads and writes.
		/// </summary>
		protected override string[] InternalDataNamesDownload {
			get { return new string[] { string.Empty, "properties", "components" }; }
		}

		protected override string[] InternalDataNamesUpload {
			get { return new string[] { string.Empty, "properties", "components" }; }
		}

		protected override void InternalDataLoad()
		{
			// The base load comes first, and every step below then reads the item data it exposes.
			base.InternalDataLoad();

			EwComponentsManager.DataLoadFromNamedFile(this.ItemDataManager.ComplexData.Files, "components");
			// The container is attached only after the manager has loaded, so the container
			// receives the loaded components.
			ewComponentsContainer.AttachComponentsManager(EwComponentsManager);

			NamedDataFile HtmlFile = this.ItemData.Files[string.Empty];
			// A missing HTML file clears the editor instead of keeping earlier text.
			if (HtmlFile != null)
			{
				this.htmlEditor.Content = HtmlFile.DataAsString;
			}
			else
			{
				this.htmlEditor.Content = string.Empty;	
			}

			//Attribute-based
			this.ItemDataManager.LoadFromComplexData(this, true);

			string ContentType = this.ItemData.Properties["output/@type"];
			// An empty or whitespace-only type falls back to aspx, so "  " becomes "aspx"; the
			// save step uses the same default.
			if (ContentType.Trim() == string.Empty)
      {
        ContentType = "aspx";
      }
			this.edit_ContentType.EditValue = ContentType;
		}

		protected override void InternalDataSave()
		{
			// Convert.ToString turns a null EditValue into an empty string, and that empty string
			// then takes the aspx default.
			string ContentType = System.Convert.ToString(this.edit_ContentType.EditValue);
			if (ContentType.Trim() == string.Empty)
			{
				ContentType = "aspx";
			}
			this.ItemData.Properties["output/@type"] = ContentType;

			//Attribute-based
			this.ItemDataManager.SaveToComplexData(this, true);

			//Html text:
			this.ItemData.Files.SetFile(new NamedDataFile(string.Empty, this.htmlEditor.Content, "text/html"));

			// The components are written into the same complex data file set that the load step
			// read them from.
			EwComponentsManager.DataSaveToNamedFile(this.ItemDataManager.ComplexData.Files, "components");

			// The base save runs last, after every part has been written into the item data.
			base.InternalDataSave();
		}

		private void Editor_HtmlTemplate_Load(object sender, System.EventArgs e)
		{
			if (!TortadexApplication.DesignMode)
			{
				// Handlers are attached only outside design mode, so designer loads never mark the
				// editor modified.
				this.htmlEditor.ContentChanged += new EasyWeb.Client.Components.TextContentEditorNotifyHandler(this.htmlEditor_ContentChanged);
				this.EwComponentsManager.Changed += EwComponentsManager_Changed;
				this.edit_ContentType.EditValueChanged += edit_ContentType_EditValueChanged;
			}
		}

		private void edit_ContentType_EditValueChanged(object sender, EventArgs e)
		{
			this.IsModifiedSet();
		}

		private void EwComponentsManager_Changed(object sender, EventArgs e)
		{
			this.IsModifiedSet();
		}

		private void htmlEditor_ContentChanged(EasyWeb.Client.Components.ITextContentEditor aSender)
		{
			this.IsModifiedSet();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_HtmlTemplate));
			this.panelRightBrowser = new System.Windows.Forms.Panel();
			this.htmlEditor = new EasyWeb.Client.Components.TextEditor.TextEditorControl();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabPage_Content = new DevExpress.XtraTab.XtraTabPage();
			this.tabPage_Properties = new DevExpress.XtraTab.XtraTabPage();
			this.edit_ContentType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.moduleIndex = new ModuleIndex();
			this.label3 = new Zenrilin.Windows.Forms.EditLabel();
			this.label4 = new Zenrilin.Windows.Forms.EditLabel();
			this.depItem_Style = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
			this.label1 = new Zenrilin.Windows.Forms.EditLabel();
			this.depItem_Menu = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
			this.label2 = new Zenrilin.Windows.Forms.EditLabel();
			this.depItem_Generator = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
      this.tabPage_Containers = new DevExpress.XtraTab.XtraTabPage();
      this.ewComponentsContainer = new EasyWeb.Client.EwComponents.EwComponentsContainer();
			((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPage_Content.SuspendLayout();
			this.tabPage_Properties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edit_ContentType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Generator)).BeginInit();
      this.tabPage_Containers.SuspendLayout();
      this.SuspendLayout();
      // 
			// panelRightBrowser
			// 
			resources.ApplyResources(this.panelRightBrowser, "panelRightBrowser");
			this.panelRightBrowser.Name = "panelRightBrowser";
			// 
			// htmlEditor
			// 
			resources.ApplyResources(this.htmlEditor, "htmlEditor");
			this.htmlEditor.Content = "";
			this.htmlEditor.Name = "htmlEditor";
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tabPage_Content;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_Content,
            this.tabPage_Properties,
            this.tabPage_Containers});
			// 
			// tabPage_Content
			// 
			resources.ApplyResources(this.tabPage_Content, "tabPage_Content");
			this.tabPage_Content.Controls.Add(this.htmlEditor);
			this.tabPage_Content.Name = "tabPage_Content";
			// 
			// tabPage_Properties
			// 
			resources.ApplyResources(this.tabPage_Properties, "tabPage_Properties");
			this.tabPage_Properties.Controls.Add(this.edit_ContentType);
			this.tabPage_Properties.Controls.Add(this.label3);
			this.tabPage_Properties.Controls.Add(this.label4);
			this.tabPage_Properties.Controls.Add(this.depItem_Style);
			this.tabPage_Properties.Controls.Add(this.label1);
			this.tabPage_Properties.Controls.Add(this.depItem_Menu);
			this.tabPage_Properties.Controls.Add(this.label2);
			this.tabPage_Properties.Controls.Add(this.depItem_Generator);
			this.tabPage_Properties.Name = "tabPage_Properties";
			// 
			// edit_ContentType
			// 
			resources.ApplyResources(this.edit_ContentType, "edit_ContentType");
			this.edit_ContentType.Name = "edit_ContentType";
			this.edit_ContentType.Properties.AccessibleDescription = resources.GetString("edit_ContentType.Properties.AccessibleDescription");
			this.edit_ContentType.Properties.AccessibleName = resources.GetString("edit_ContentType.Properties.AccessibleName");
			this.edit_ContentType.Properties.AutoHeight = ((bool)(resources.GetObject("edit_ContentType.Properties.AutoHeight")));
			this.edit_ContentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_ContentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_ContentType.Properties.Buttons"))))});
			this.edit_ContentType.Properties.Items.AddRange(new object[] {
      resources.GetString("edit_ContentType.Properties.Items"),
      resources.GetString("edit_ContentType.Properties.Items1"),
      resources.GetString("edit_ContentType.Properties.Items2"),
      resources.GetString("edit_ContentType.Properties.Items3")});
			this.edit_ContentType.Properties.NullValuePrompt = resources.GetString("edit_ContentType.Properties.NullValuePrompt");
			this.edit_ContentType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edit_ContentType.Properties.NullValuePromptShowForEmptyValue")));
			this.edit_ContentType.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Gainsboro;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.IsMandatory = true;
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Gainsboro;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Name = "label4";
			// 
			// depItem_Style
			// 
			resources.ApplyResources(this.depItem_Style, "depItem_Style");
			this.depItem_Style.ItemTypes = "i.std.htmlstyle";
			this.depItem_Style.Name = "depItem_Style";
			this.depItem_Style.PropertyPath = "defaults/style/@guid";
			this.depItem_Style.Root = null;
			this.depItem_Style.ToolTipText = null;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			// 
			// depItem_Menu
			// 
			resources.ApplyResources(this.depItem_Menu, "depItem_Menu");
			this.depItem_Menu.ItemTypes = "i.std.htmlmenu";
			this.depItem_Menu.Name = "depItem_Menu";
			this.depItem_Menu.PropertyPath = "defaults/menu/@guid";
			this.depItem_Menu.Root = null;
			this.depItem_Menu.ToolTipText = null;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Name = "label2";
			// 
			// depItem_Generator
			// 
			resources.ApplyResources(this.depItem_Generator, "depItem_Generator");
			this.depItem_Generator.ItemTypes = "i.std.itemgenerator";
			this.depItem_Generator.Name = "depItem_Generator";
			this.depItem_Generator.PropertyPath = "relations/generator/@guid";
			this.depItem_Generator.Root = null;
			this.depItem_Generator.ToolTipText = null;
      // 
      // tabPage_Containers
      // 
      resources.ApplyResources(this.tabPage_Containers, "tabPage_Containers");
      this.tabPage_Containers.Controls.Add(this.ewComponentsContainer);
      this.tabPage_Containers.Name = "tabPage_Containers";
      // 
      // ewComponentsContainer
      // 
      resources.ApplyResources(this.ewComponentsContainer, "ewComponentsContainer");
      this.ewComponentsContainer.Name = "ewComponentsContainer";
      // 
      // Editor_HtmlTemplate
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.panelRightBrowser);
      this.Name = "Editor_HtmlTemplate";
      this.Load += new System.EventHandler(this.Editor_HtmlTemplate_Load);
			((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPage_Content.ResumeLayout(false);
			this.tabPage_Properties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edit_ContentType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Generator)).EndInit();
      this.tabPage_Containers.ResumeLayout(false);
      this.ResumeLayout(false);
		}

		#region Windows Forms Designer generated code
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelRightBrowser;
		private EasyWeb.Client.Components.TextEditor.TextEditorControl htmlEditor;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraTab.XtraTabPage tabPage_Content;
		private DevExpress.XtraTab.XtraTabPage tabPage_Properties;
		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.EditLabel label2;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Generator;
    private Zenrilin.Windows.Forms.EditLabel label4;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Style;
    private Zenrilin.Windows.Forms.EditLabel label1;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Menu;
    private DevExpress.XtraEditors.ComboBoxEdit edit_ContentType;
    private Zenrilin.Windows.Forms.EditLabel label3;
    private DevExpress.XtraTab.XtraTabPage tabPage_Containers;
    private EwComponentsContainer ewComponentsContainer;
    #endregion
  }
}
