using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraBars;

using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.Components.TextEditor
{
    partial class TextEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextEditorControl));
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
            this.toolBar_editBase = new DevExpress.XtraBars.Bar();
            this.btn_Undo = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Redo = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Copy = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Cut = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Paste = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Find = new DevExpress.XtraBars.BarButtonItem();
            this.brn_Replace = new DevExpress.XtraBars.BarButtonItem();
            this.btn_HtmlClean = new DevExpress.XtraBars.BarButtonItem();
            this.btn_JSONValidate = new DevExpress.XtraBars.BarButtonItem();
            this.toolBar_modeSwitch = new DevExpress.XtraBars.Bar();
            this.btn_SwitchMode = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.localizable = new LocalizableStringsControl();
            this.Lang_SwithToWysiwyg = new LocalizableString();
            this.Lang_SwithFromWysiwyg = new LocalizableString();
            this.Lang_JSONStringValidationError = new LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new Bar[] {
            this.toolBar_editBase,
            this.toolBar_modeSwitch});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Items.AddRange(new BarItem[] {
            this.btn_Undo,
            this.btn_Redo,
            this.btn_Cut,
            this.btn_Copy,
            this.btn_Paste,
            this.btn_SwitchMode,
            this.btn_Find,
            this.brn_Replace,
            this.btn_HtmlClean,
            this.btn_JSONValidate});
            this.barManager.MaxItemId = 10;
            // 
            // toolBar_editBase
            // 
            this.toolBar_editBase.BarName = "editBase";
            this.toolBar_editBase.CanDockStyle = BarCanDockStyle.Top;
            this.toolBar_editBase.DockCol = 1;
            this.toolBar_editBase.DockRow = 0;
            this.toolBar_editBase.DockStyle = BarDockStyle.Top;
            this.toolBar_editBase.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btn_Undo),
            new LinkPersistInfo(this.btn_Redo),
            new LinkPersistInfo(this.btn_Copy, true),
            new LinkPersistInfo(this.btn_Cut),
            new LinkPersistInfo(this.btn_Paste),
            new LinkPersistInfo(this.btn_Find, true),
            new LinkPersistInfo(this.brn_Replace),
            new LinkPersistInfo(this.btn_HtmlClean),
            new LinkPersistInfo(this.btn_JSONValidate)});
            this.toolBar_editBase.OptionsBar.AllowQuickCustomization = false;
            this.toolBar_editBase.OptionsBar.DisableClose = true;
            this.toolBar_editBase.OptionsBar.DisableCustomization = true;
            resources.ApplyResources(this.toolBar_editBase, "toolBar_editBase");
            // 
            // btn_Undo
            // 
            resources.ApplyResources(this.btn_Undo, "btn_Undo");
            this.btn_Undo.Glyph = global::EasyWeb.Client.Properties.Resources.undo;
            this.btn_Undo.Id = 0;
            this.btn_Undo.Name = "btn_Undo";
            this.btn_Undo.ItemClick += new ItemClickEventHandler(this.btn_Undo_ItemClick);
            // 
            // btn_Redo
            // 
            resources.ApplyResources(this.btn_Redo, "btn_Redo");
            this.btn_Redo.Glyph = global::EasyWeb.Client.Properties.Resources.redo;
            this.btn_Redo.Id = 1;
            this.btn_Redo.Name = "btn_Redo";
            this.btn_Redo.ItemClick += new ItemClickEventHandler(this.btn_Redo_ItemClick);
            // 
            // btn_Copy
            // 
            resources.ApplyResources(this.btn_Copy, "btn_Copy");
            this.btn_Copy.Glyph = global::EasyWeb.Client.Properties.Resources.copy;
            this.btn_Copy.Id = 3;
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.ItemClick += new ItemClickEventHandler(this.btn_Copy_ItemClick);
            // 
            // btn_Cut
            // 
            resources.ApplyResources(this.btn_Cut, "btn_Cut");
            this.btn_Cut.Glyph = global::EasyWeb.Client.Properties.Resources.cut;
            this.btn_Cut.Id = 2;
            this.btn_Cut.Name = "btn_Cut";
            this.btn_Cut.ItemClick += new ItemClickEventHandler(this.btn_Cut_ItemClick);
            // 
            // btn_Paste
            // 
            resources.ApplyResources(this.btn_Paste, "btn_Paste");
            this.btn_Paste.Glyph = global::EasyWeb.Client.Properties.Resources.paste;
            this.btn_Paste.Id = 4;
            this.btn_Paste.Name = "btn_Paste";
            this.btn_Paste.ItemClick += new ItemClickEventHandler(this.btn_Paste_ItemClick);
            // 
            // btn_Find
            // 
            resources.ApplyResources(this.btn_Find, "btn_Find");
            this.btn_Find.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Find.Glyph")));
            this.btn_Find.Id = 6;
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ItemClick += new ItemClickEventHandler(this.btn_Find_ItemClick);
            // 
            // brn_Replace
            // 
            resources.ApplyResources(this.brn_Replace, "brn_Replace");
            this.brn_Replace.Glyph = ((System.Drawing.Image)(resources.GetObject("brn_Replace.Glyph")));
            this.brn_Replace.Id = 7;
            this.brn_Replace.Name = "brn_Replace";
            this.brn_Replace.ItemClick += new ItemClickEventHandler(this.brn_Replace_ItemClick);
            // 
            // btn_HtmlClean
            // 
            resources.ApplyResources(this.btn_HtmlClean, "btn_HtmlClean");
            this.btn_HtmlClean.Glyph = global::EasyWeb.Client.Properties.Resources.htmlclean;
            this.btn_HtmlClean.Id = 8;
            this.btn_HtmlClean.Name = "btn_HtmlClean";
            this.btn_HtmlClean.ItemClick += new ItemClickEventHandler(this.btn_HtmlClean_ItemClick);
            // 
            // btn_JSONValidate
            // 
            resources.ApplyResources(this.btn_JSONValidate, "btn_JSONValidate");
            this.btn_JSONValidate.Glyph = global::EasyWeb.Client.Properties.Resources.json;
            this.btn_JSONValidate.Id = 9;
            this.btn_JSONValidate.Name = "btn_JSONValidate";
            this.btn_JSONValidate.ItemClick += new ItemClickEventHandler(this.btn_JSONValidate_ItemClick);
            // 
            // toolBar_modeSwitch
            // 
            this.toolBar_modeSwitch.BarName = "modeSwitch";
            this.toolBar_modeSwitch.CanDockStyle = BarCanDockStyle.Top;
            this.toolBar_modeSwitch.DockCol = 0;
            this.toolBar_modeSwitch.DockRow = 0;
            this.toolBar_modeSwitch.DockStyle = BarDockStyle.Top;
            this.toolBar_modeSwitch.FloatLocation = new System.Drawing.Point(482, 125);
            this.toolBar_modeSwitch.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btn_SwitchMode)});
            this.toolBar_modeSwitch.OptionsBar.AllowQuickCustomization = false;
            this.toolBar_modeSwitch.OptionsBar.DisableClose = true;
            this.toolBar_modeSwitch.OptionsBar.DisableCustomization = true;
            resources.ApplyResources(this.toolBar_modeSwitch, "toolBar_modeSwitch");
            // 
            // btn_SwitchMode
            // 
            resources.ApplyResources(this.btn_SwitchMode, "btn_SwitchMode");
            this.btn_SwitchMode.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_SwitchMode.Glyph")));
            this.btn_SwitchMode.Id = 5;
            this.btn_SwitchMode.Name = "btn_SwitchMode";
            this.btn_SwitchMode.ItemClick += new ItemClickEventHandler(this.btn_SwitchMode_ItemClick);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_SwithToWysiwyg);
            this.localizable.Strings.Add(this.Lang_SwithFromWysiwyg);
            this.localizable.Strings.Add(this.Lang_JSONStringValidationError);
            // 
            // Lang_SwithToWysiwyg
            // 
            resources.ApplyResources(this.Lang_SwithToWysiwyg, "Lang_SwithToWysiwyg");
            // 
            // Lang_SwithFromWysiwyg
            // 
            resources.ApplyResources(this.Lang_SwithFromWysiwyg, "Lang_SwithFromWysiwyg");
            // 
            // Lang_JSONStringValidationError
            // 
            resources.ApplyResources(this.Lang_JSONStringValidationError, "Lang_JSONStringValidationError");
            // 
            // TextEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TextEditorControl";
            this.Load += new System.EventHandler(this.TextEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btn_Undo;
        private DevExpress.XtraBars.BarButtonItem btn_Redo;
        private DevExpress.XtraBars.BarButtonItem btn_Cut;
        private DevExpress.XtraBars.BarButtonItem btn_Copy;
        private DevExpress.XtraBars.BarButtonItem btn_Paste;
        private DevExpress.XtraBars.Bar toolBar_editBase;
        private DevExpress.XtraBars.BarButtonItem btn_SwitchMode;
        private DevExpress.XtraBars.Bar toolBar_modeSwitch;
        private DevExpress.XtraBars.BarButtonItem btn_Find;
        private DevExpress.XtraBars.BarButtonItem btn_HtmlClean;
        private DevExpress.XtraBars.BarButtonItem brn_Replace;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_SwithToWysiwyg;
        private LocalizableString Lang_SwithFromWysiwyg;
        private DevExpress.XtraBars.BarButtonItem btn_JSONValidate;
        private LocalizableString Lang_JSONStringValidationError;
    }
}
