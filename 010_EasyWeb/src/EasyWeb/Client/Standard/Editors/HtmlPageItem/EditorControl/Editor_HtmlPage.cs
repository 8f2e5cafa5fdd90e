/*
 * Provides the editor for one HTML page project item: a content tab with an HTML editor, a
 * properties tab with text fields and style, menu and template selectors, and a components tab.
 * InternalDataLoad runs the base load, fills the components manager from the "components" file and
 * attaches it to the container. It then loads the item data for the current language, applies
 * styles and copies the stored properties into the fields. InternalDataSave runs these steps in
 * reverse order. A counter stops language and selector change events from reapplying styles while
 * a load is running, and every edit marks the editor as modified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Centaur;
using Tortadex.Application;
using Tortadex.SharedItems;
using EasyWeb.Client.Components;
using EasyWeb.Client;
using EasyWeb.Client.Panels;
using EasyWeb.Client.EwComponents;

namespace EasyWeb.Client.Standard.Editors.HtmlPageItem.EditorControl
{
	public class Editor_HtmlPage : EditorControlProjectItemBase
	{
		#region INTERNAL DATA

		/// <summary>
		/// One instance is created with the control and handed to htmlEditor in the constructor.
		/// The same instance is loaded from and saved to the "components" file.
		/// </summary>
		private readonly EwComponentsManager _EwComponentsManager = new EwComponentsManager();

		#endregion

		#region PUBLIC PROPERTIES

		public EwComponentsManager EwComponentsManager
		{
			get { return _EwComponentsManager; }
		}

		#endregion

		#region CONSTRUCTORS

		public Editor_HtmlPage()
			: base()
		{
			InitializeComponent();
			// This has to follow InitializeComponent, because htmlEditor only exists after that
			// call.
			htmlEditor.EwComponentsManager = EwComponentsManager;
		}

		#endregion

		#region PROTECTED PROPERTIES

		private
			Centaur.Data.Params
			_ResolvedRelations;

		/// <summary>
		/// A counter rather than a flag. Each InternalDataLoad adds one and takes it back in
		/// finally, so nested or failing loads leave it balanced, and handlers do nothing while it
		/// is nonzero.
		/// </summary>
		private int _DependencyChangesTriggerDisable = 0;

		#endregion

		#region PROTECTED METHODS

		protected override void LangContextChanged()
		{
			// Skipped during a load, because InternalDataLoad sets the language and calls DoSetCss
			// itself.
			if (_DependencyChangesTriggerDisable != 0)
				return;
			// Notify changes in LangContext
			ItemDataManager.SetLangContext(this, true, LangContext);
			// Prepare styles
			DoSetCss();
		}

		protected override string[] InternalDataNamesDownload
		{
			// The same names as the upload list, so the "components" file written on save is the
			// one read back on load.
			get { return new string[] { String.Empty, "properties", "components" }; }
		}

		protected override string[] InternalDataNamesUpload
		{
			get { return new string[] { String.Empty, "properties", "components" }; }
		}

		protected override void InternalDataLoad()
		{
			// Held for the whole load so that selector and language changes caused by loading
			// don't each re-resolve styles. Styles are applied once, after the data is in place.
			_DependencyChangesTriggerDisable += 1;
			try
			{
				// Default logic
				base.InternalDataLoad();
				// Special logic
				// Ew Components
				EwComponentsManager.DataLoadFromNamedFile(ItemDataManager.ComplexData.Files, "components");
				ewComponentsContainer.AttachComponentsManager(EwComponentsManager);
				// Custom logic
				ItemDataManager.LangContext = LangContext;
				// The language is assigned first so the data is loaded for the language currently
				// shown.
				ItemDataManager.LoadFromComplexData(this, true);
				// DoSetCss reads the dependency selectors, so it runs only after the item data has
				// been loaded.
				DoSetCss();
				edit_Title.EditValue = ItemData.Properties["info/@title"];
				edit_HtmlTitle.EditValue = ItemData.Properties["info/@html_title"];
				edit_Comment.EditValue = ItemData.Properties["info/@comment"];
				edit_KeyWords.EditValue = ItemData.Properties["info/@meta_keywords"];
				edit_PageDescription.EditValue = ItemData.Properties["info/@meta_description"];
			}
			finally
			{
				_DependencyChangesTriggerDisable -= 1;
			}
		}

		protected override void InternalDataSave()
		{
			// Custom logic
			ItemData.Properties["info/@title"] = Convert.ToString(edit_Title.EditValue);
			ItemData.Properties["info/@html_title"] = Convert.ToString(edit_HtmlTitle.EditValue);
			ItemData.Properties["info/@comment"] = Convert.ToString(edit_Comment.EditValue);
			ItemData.Properties["info/@meta_keywords"] = Convert.ToString(edit_KeyWords.EditValue);
			ItemData.Properties["info/@meta_description"] = Convert.ToString(edit_PageDescription.EditValue);
			// The fields are written to Properties before this call so that they are part of the
			// saved data.
			ItemDataManager.SaveToComplexData(this, true);
			// Special logic
			// Ew Components
			EwComponentsManager.DataSaveToNamedFile(ItemDataManager.ComplexData.Files, "components");
			// Default logic
			base.InternalDataSave();
		}

		#endregion

		#region EVENTS HANDLERS

		private void Editor_HtmlPage_Load(object sender, EventArgs e)
		{
			// Prevent calling from Icarus designer
			if (!TortadexApplication.DesignMode)
			{
				// Handlers
				htmlEditor.ContentChanged += htmlEditor_ContentChanged;
				// Subscribed only at runtime and not under the designer. Every content or
				// component change marks the editor as modified.
				EwComponentsManager.Changed += EwComponentsManager_Changed;
			}
			// Focus
			htmlEditor.FocusEditor();
		}

		void EwComponentsManager_Changed(object sender, EventArgs e)
		{
			IsModifiedSet();
		}

		private void htmlEditor_ContentChanged(ITextContentEditor aSender)
		{
			IsModifiedSet();
		}

		void edit_ValueChanged(object sender, EventArgs e)
		{
			IsModifiedSet();
		}

		#endregion

		#region STATES

		protected override void StateActive()
		{
			// Builds the tool panels with the project browser when the editor becomes active;
			// StateInactive clears them again.
			Project.Instance.ConstructEditorToolPanels(panelsContainer, new string[] {"projectBrowser"});
		}

		protected override void StateInactive()
		{
			panelsContainer.ClearPanels();
		}

		#endregion

		#region CONTAINED CONTROLS EVENT HANDLERS

		/// <summary>
		/// Resolves the relations and parses the style and style version GUIDs. A value that fails
		/// to parse, such as a missing or empty one, makes new Guid throw; the exception is
		/// swallowed and the value stays null.
		/// </summary>
		private void DoSetCss()
		{
			_ResolvedRelations = ResolveRelations();
			Guid? styleGuid = null;
			Guid? styleVersion = null;
			// Style guid
			try
			{
				// Surrounding whitespace is trimmed here, but the version string is not trimmed.
				styleGuid = new Guid(Convert.ToString(_ResolvedRelations["style"]).Trim());
			}
			catch
			{ }
			// Style version
			if (_ResolvedRelations.Contains("style_version"))
			{
				try
				{
					styleVersion = new Guid(Convert.ToString(_ResolvedRelations["style_version"]));
				}
				catch
				{ }
			}
			// Load styles
			if (styleGuid != null || styleVersion != null)
				htmlEditor.LoadHtmlStyles(styleGuid, styleVersion);
			else
				htmlEditor.EditHtmlStyles = null;
		}

		/// <summary>
		/// Passes the language and the selected style, menu and template to the object function
		/// "resolve_relations". An empty selection is sent as an empty string.
		/// </summary>
		private Centaur.Data.Params ResolveRelations()
		{
			Centaur.Data.Params pars_in = new Centaur.Data.Params();
			pars_in["lang"] = LangContext;
			pars_in["style"] = Convert.ToString(depItem_Style.SelectedValue);
			pars_in["menu"] = Convert.ToString(depItem_Menu.SelectedValue);
			pars_in["template"] = Convert.ToString(depItem_Template.SelectedValue);
			Centaur.Data.Params pars_result = ObjectExecuteFunction("resolve_relations", pars_in);
			return pars_result;
		}

		/// <summary>
		/// Only the template and style selectors trigger a style refresh; a menu change only marks
		/// the editor as modified.
		/// </summary>
		private void depItem_Template_MemberDataChanged(Control aSender)
		{
			if (_DependencyChangesTriggerDisable != 0)
				return;
			DoSetCss();
		}

		private void depItem_Style_MemberDataChanged(Control aSender)
		{
			if (_DependencyChangesTriggerDisable != 0)
				return;
			DoSetCss();
		}
		#endregion

		public override bool ForceShowLanguageContextChangeTool
		{
			get { return true; }
		}

		#region: Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region: Code generated by WinForms Designer

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_HtmlPage));
			this.htmlEditor = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabPage_Content = new DevExpress.XtraTab.XtraTabPage();
			this.tabPage_Properties = new DevExpress.XtraTab.XtraTabPage();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_HtmlTitle = new DevExpress.XtraEditors.TextEdit();
			this.moduleIndex = new EasyWeb.Client.Standard.ModuleIndex();
			this.edit_PageDescription = new DevExpress.XtraEditors.MemoEdit();
			this.label7 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_KeyWords = new DevExpress.XtraEditors.MemoEdit();
			this.label6 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_Comment = new DevExpress.XtraEditors.MemoEdit();
			this.label5 = new Zenrilin.Windows.Forms.EditLabel();
			this.label4 = new Zenrilin.Windows.Forms.EditLabel();
			this.depItem_Style = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
			this.label2 = new Zenrilin.Windows.Forms.EditLabel();
			this.depItem_Menu = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
			this.label1 = new Zenrilin.Windows.Forms.EditLabel();
			this.depItem_Template = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
			this.label3 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_Title = new DevExpress.XtraEditors.TextEdit();
			this.tabPage_Containers = new DevExpress.XtraTab.XtraTabPage();
			this.ewComponentsContainer = new EasyWeb.Client.EwComponents.EwComponentsContainer();
			this.panelsContainer = new EasyWeb.Client.Panels.PanelsContainer();
			this.splitterTools = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPage_Content.SuspendLayout();
			this.tabPage_Properties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edit_HtmlTitle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_PageDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_KeyWords.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Comment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).BeginInit();
			this.tabPage_Containers.SuspendLayout();
			this.SuspendLayout();
			// 
			// htmlEditor
			// 
			this.htmlEditor.DisableLoadDefaultHtmlStyles = true;
			resources.ApplyResources(this.htmlEditor, "htmlEditor");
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
			this.tabPage_Content.Controls.Add(this.htmlEditor);
			this.tabPage_Content.Name = "tabPage_Content";
			resources.ApplyResources(this.tabPage_Content, "tabPage_Content");
			// 
			// tabPage_Properties
			// 
			this.tabPage_Properties.Controls.Add(this.label9);
			this.tabPage_Properties.Controls.Add(this.label8);
			this.tabPage_Properties.Controls.Add(this.edit_HtmlTitle);
			this.tabPage_Properties.Controls.Add(this.edit_PageDescription);
			this.tabPage_Properties.Controls.Add(this.label7);
			this.tabPage_Properties.Controls.Add(this.edit_KeyWords);
			this.tabPage_Properties.Controls.Add(this.label6);
			this.tabPage_Properties.Controls.Add(this.edit_Comment);
			this.tabPage_Properties.Controls.Add(this.label5);
			this.tabPage_Properties.Controls.Add(this.label4);
			this.tabPage_Properties.Controls.Add(this.depItem_Style);
			this.tabPage_Properties.Controls.Add(this.label2);
			this.tabPage_Properties.Controls.Add(this.depItem_Menu);
			this.tabPage_Properties.Controls.Add(this.label1);
			this.tabPage_Properties.Controls.Add(this.depItem_Template);
			this.tabPage_Properties.Controls.Add(this.label3);
			this.tabPage_Properties.Controls.Add(this.edit_Title);
			this.tabPage_Properties.Name = "tabPage_Properties";
			resources.ApplyResources(this.tabPage_Properties, "tabPage_Properties");
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = System.Drawing.Color.Gainsboro;
			this.label9.ForeColor = System.Drawing.Color.DimGray;
			this.label9.Name = "label9";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label8, "label8");
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Name = "label8";
			// 
			// edit_HtmlTitle
			// 
			resources.ApplyResources(this.edit_HtmlTitle, "edit_HtmlTitle");
			this.edit_HtmlTitle.Name = "edit_HtmlTitle";
			this.edit_HtmlTitle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.edit_HtmlTitle.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_HtmlTitle.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
			// 
			// edit_PageDescription
			// 
			resources.ApplyResources(this.edit_PageDescription, "edit_PageDescription");
			this.edit_PageDescription.Name = "edit_PageDescription";
			this.edit_PageDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.edit_PageDescription.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_PageDescription.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label7, "label7");
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Name = "label7";
			// 
			// edit_KeyWords
			// 
			resources.ApplyResources(this.edit_KeyWords, "edit_KeyWords");
			this.edit_KeyWords.Name = "edit_KeyWords";
			this.edit_KeyWords.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.edit_KeyWords.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_KeyWords.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Name = "label6";
			// 
			// edit_Comment
			// 
			resources.ApplyResources(this.edit_Comment, "edit_Comment");
			this.edit_Comment.Name = "edit_Comment";
			this.edit_Comment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.edit_Comment.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_Comment.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Name = "label5";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Name = "label4";
			// 
			// depItem_Style
			// 
			this.depItem_Style.ItemTypes = "i.std.htmlstyle";
			resources.ApplyResources(this.depItem_Style, "depItem_Style");
			this.depItem_Style.Name = "depItem_Style";
			this.depItem_Style.Nullable = false;
			this.depItem_Style.PropertyPath = "relations/style/@guid";
			this.depItem_Style.Root = null;
			this.depItem_Style.ToolTipText = null;
			this.depItem_Style.SelectedValueChanged += new System.EventHandler(this.edit_ValueChanged);
			this.depItem_Style.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.depItem_Style_MemberDataChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Name = "label2";
			// 
			// depItem_Menu
			// 
			this.depItem_Menu.ItemTypes = "i.std.htmlmenu";
			resources.ApplyResources(this.depItem_Menu, "depItem_Menu");
			this.depItem_Menu.Name = "depItem_Menu";
			this.depItem_Menu.Nullable = false;
			this.depItem_Menu.PropertyPath = "relations/menu/@guid";
			this.depItem_Menu.Root = null;
			this.depItem_Menu.ToolTipText = null;
			this.depItem_Menu.SelectedValueChanged += new System.EventHandler(this.edit_ValueChanged);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			// 
			// depItem_Template
			// 
			this.depItem_Template.ItemTypes = "i.std.htmltemplate";
			resources.ApplyResources(this.depItem_Template, "depItem_Template");
			this.depItem_Template.Name = "depItem_Template";
			this.depItem_Template.Nullable = false;
			this.depItem_Template.PropertyPath = "relations/template/@guid";
			this.depItem_Template.Root = null;
			this.depItem_Template.ToolTipText = null;
			this.depItem_Template.SelectedValueChanged += new System.EventHandler(this.edit_ValueChanged);
			this.depItem_Template.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.depItem_Template_MemberDataChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.IsMandatory = true;
			this.label3.Name = "label3";
			// 
			// edit_Title
			// 
			resources.ApplyResources(this.edit_Title, "edit_Title");
			this.edit_Title.Name = "edit_Title";
			this.edit_Title.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.edit_Title.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_Title.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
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
			// panelsContainer
			// 
			resources.ApplyResources(this.panelsContainer, "panelsContainer");
			this.panelsContainer.Name = "panelsContainer";
			// 
			// splitterTools
			// 
			resources.ApplyResources(this.splitterTools, "splitterTools");
			this.splitterTools.Name = "splitterTools";
			this.splitterTools.TabStop = false;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.splitterTools);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.panelsContainer);
			this.Name = "Editor_HtmlPage";
			this.Load += new System.EventHandler(this.Editor_HtmlPage_Load);
			((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPage_Content.ResumeLayout(false);
			this.tabPage_Properties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edit_HtmlTitle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_PageDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_KeyWords.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Comment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).EndInit();
			this.tabPage_Containers.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion

		/// <summary>
		/// Never assigned in the shown code; Dispose checks it for null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl htmlEditor;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraTab.XtraTabPage tabPage_Content;
		private DevExpress.XtraTab.XtraTabPage tabPage_Properties;
		private ModuleIndex moduleIndex;
		private DevExpress.XtraEditors.TextEdit edit_Title;
		private Zenrilin.Windows.Forms.EditLabel label3;
		private Components.Edits.EditSelectItemOfTypeTree depItem_Template;
		private Zenrilin.Windows.Forms.EditLabel label1;
		private Zenrilin.Windows.Forms.EditLabel label2;
		private Components.Edits.EditSelectItemOfTypeTree depItem_Menu;
		private Zenrilin.Windows.Forms.EditLabel label4;
		private Components.Edits.EditSelectItemOfTypeTree depItem_Style;
		private Zenrilin.Windows.Forms.EditLabel label5;
		private DevExpress.XtraEditors.MemoEdit edit_Comment;
		private Panels.PanelsContainer panelsContainer;
		private System.Windows.Forms.Splitter splitterTools;
		private DevExpress.XtraEditors.MemoEdit edit_PageDescription;
		private Zenrilin.Windows.Forms.EditLabel label7;
		private DevExpress.XtraEditors.MemoEdit edit_KeyWords;
		private Zenrilin.Windows.Forms.EditLabel label6;
		private DevExpress.XtraTab.XtraTabPage tabPage_Containers;
		private EasyWeb.Client.EwComponents.EwComponentsContainer ewComponentsContainer;
		private Zenrilin.Windows.Forms.EditLabel label8;
		private System.Windows.Forms.Label label9;
		private DevExpress.XtraEditors.TextEdit edit_HtmlTitle;
	}
}
