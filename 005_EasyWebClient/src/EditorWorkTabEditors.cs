/*
 * Single work tab that hosts editors as tab pages, one per editor instance key. Execute and
 * ExecuteFocus take an IEditorContext from their parameters, reuse the open editor with the same
 * key or create, initialize and add a new one, and then select its page. Each page's Tag holds its
 * editor; this is how the selected editor is found for the popup menu, the shortcuts and the close
 * button. _ActiveEditors lists the open editors for lookup, activity state and unsaved-change
 * checks, and closing the last editor closes the work tab itself.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using Tortadex.Application;
using Tortadex.SharedItems;
using Zenrilin.Windows.Forms;

// ReSharper disable once CheckNamespace
// ReSharper disable MemberCanBePrivate.Local

namespace EasyWeb.Client
{
    [PluginForm(Singleton = true)]
    public class EditorWorkTabEditors : ExecuteWorkTab, IEditorsContainer
    {
        #region Variables

        private IContainer components;
        private PopupMenu popupMenuTabs;
        private BarButtonItem btn_SaveAndClose;
        private BarButtonItem btn_Save;
        private BarButtonItem btn_Close;
        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private XtraTabControl tabControl;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_TabName;
        private LocalizableString Lang_TabNameFull;
        private LocalizableString Lang_ObjectsChanged;
        private LocalizableString Lang_ObjectsChangedCaption;

        /// <summary>
        /// Kept in step with the tab pages: CreateNewEditor adds to it and EditorClose removes from
        /// it.
        /// </summary>
        private readonly List<IEditorControl> _ActiveEditors = new List<IEditorControl>();

        #endregion

        #region Construction

        public EditorWorkTabEditors()
        {
            InitializeComponent();
        }

        #endregion

        #region Implement ExecuteWorkTab

        /// <summary>
        /// Both entry points expect the "EditorContext" parameter to hold an IEditorContext; a
        /// value of another type makes the cast throw.
        /// </summary>
        public override bool Execute(Zenrilin.NamedParams aParams)
        {
            bool wResult = base.Execute(aParams);
            ExecuteEditor((IEditorContext)aParams["EditorContext"]);
            return wResult;
        }

        public override bool ExecuteFocus(Zenrilin.NamedParams aParams)
        {
            bool wResult = base.ExecuteFocus(aParams);
            ExecuteEditor((IEditorContext)aParams["EditorContext"]);
            return wResult;
        }

        public void ExecuteEditor(IEditorContext aEditorContext)
        {
            IEditorControl wEditor = ForceEditor(aEditorContext);
            EditorFocus(wEditor);
        }

        /// <summary>
        /// UpdateIsActiveState is also called directly, which covers the case where the selected
        /// page does not change and so no SelectedPageChanged is raised.
        /// </summary>
        public void EditorFocus(IEditorControl aFocusToEditor)
        {
            XtraTabPage wTabPage = GetTabOfEditor(aFocusToEditor);
            tabControl.SelectedTabPage = wTabPage;
            UpdateIsActiveState();
        }

        /// <summary>
        /// Matches by reference against the Tag set in CreateNewEditor; returns null when the
        /// editor has no page.
        /// </summary>
        private XtraTabPage GetTabOfEditor(IEditorControl aEditor)
        {
            foreach (XtraTabPage tabPage in tabControl.TabPages)
            {
                if (tabPage.Tag == aEditor)
                {
                    return tabPage;
                }
            }
            return null;
        }

        #endregion

        private IEditorControl ForceEditor(IEditorContext aEditorContext)
        {
            IEditorControl wEditor = FindEditor(aEditorContext);
            if (wEditor == null)
            {
                wEditor = CreateNewEditor(aEditorContext);
            }

            return wEditor;
        }

        /// <summary>
        /// Matching is by EditorInstanceKey, so opening the same key twice focuses the existing tab
        /// instead of creating a second one.
        /// </summary>
        public IEditorControl FindEditor(IEditorContext aEditorContext)
        {
            foreach (IEditorControl editor in _ActiveEditors)
            {
                if (editor.EditorContext.EditorInstanceKey == aEditorContext.EditorInstanceKey)
                {
                    return editor;
                }
            }
            return null;
        }

        /// <summary>
        /// The context's EditorControlType must derive from EditorControlCustomBase and have a
        /// parameterless constructor. InitEditor loads data before the page exists, so a failed
        /// load throws before anything is added to the tab control.
        /// </summary>
        private IEditorControl CreateNewEditor(IEditorContext aEditorContext)
        {
            SuspendLayout();
            try
            {
                var wEditor = (EditorControlCustomBase)Activator.CreateInstance(aEditorContext.EditorControlType);
                wEditor.InitEditor(this, aEditorContext);

                //  Create TabPage with container and editor.
                //  The editor's layout stays suspended until InitDone: as the page shows (the first one
                //  as it is added, before it has its size), Mono measures the anchored fields' distances
                //  to the edges again, at the size the held-back editor has then.
                wEditor.SuspendLayout();
                var wContainer = new EditorControlContainer();
                wContainer.Editor = wEditor;

                var wTabPage = new XtraTabPage();
                // The top padding of 3 leaves a small gap between the tab headers and the editor
                // container.
                wTabPage.Padding = new Padding(0, 3, 0, 0);
                wTabPage.Margin = new Padding(0);
                wTabPage.Text = aEditorContext.EditTitle;
                // This Tag link is what GetTabOfEditor and SelectedEditor use to get from a page
                // to its editor.
                wTabPage.Tag = wEditor;
                wTabPage.Controls.Add(wContainer);
                tabControl.TabPages.Add(wTabPage);
                _ActiveEditors.Add(wEditor);

                // Ends the init phase only once the page is in the tab control and the editor is
                // registered, then releases the suspended layout.
                wEditor.InitDone();
                wEditor.ResumeLayout();
                return wEditor;
            }
            finally
            {
                ResumeLayout();
            }
        }
        #region Manage Tabs Actions

        /// <summary>
        /// In design mode the shared bar controller is left unassigned.
        /// </summary>
        private void EditorWorkTab_Editors_Load(object sender, EventArgs e)
        {
            if (!TortadexApplication.DesignMode)
            {
                barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
            }
        }

        /// <summary>
        /// Null when no page is selected.
        /// </summary>
        public IEditorControl SelectedEditor
        {
            get
            {
                IEditorControl wResult = null;
                if (tabControl.SelectedTabPage != null)
                {
                    wResult = (IEditorControl)tabControl.SelectedTabPage.Tag;
                }
                return wResult;
            }
        }

        private void btn_Close_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectedEditor != null)
            {
                SelectedEditor.EditorCloseWithQuery();
            }
        }

        private void btn_Save_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectedEditor != null)
            {
                EditorSave(SelectedEditor);
            }
        }

        /// <summary>
        /// EditorSave saves only a modified editor. Once saved, IsModified is false, so
        /// EditorCloseWithQuery closes without asking.
        /// </summary>
        private void btn_SaveAndClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectedEditor != null)
            {
                EditorSave(SelectedEditor);
                SelectedEditor.EditorCloseWithQuery();
            }
        }

        /// <summary>
        /// Removes the editor from the list first, then disposes the page's first child (the
        /// container built in CreateNewEditor) and removes the page. The first remaining page is
        /// then selected; when none remain, the whole work tab is closed.
        /// </summary>
        public void EditorClose(IEditorControl aEditor)
        {
            if (aEditor != null)
            {
                _ActiveEditors.Remove(aEditor);
                XtraTabPage wTabPage = GetTabOfEditor(aEditor);
                if (wTabPage != null)
                {
                    Control wContentCtrl = null;
                    if (wTabPage.Controls.Count > 0)
                    {
                        wContentCtrl = wTabPage.Controls[0];
                    }
                    if (wContentCtrl != null)
                    {
                        wContentCtrl.Dispose();
                    }
                    tabControl.TabPages.Remove(wTabPage);

                    if (tabControl.TabPages.Count > 0)
                    {
                        tabControl.SelectedTabPage = tabControl.TabPages[0];
                    }
                    else
                    {
                        //  进入最后一个编辑器的 Close
                        TortadexApplication.Workbench.TabClose(this);
                    }
                }
            }
        }

        /// <summary>
        /// Skips null and unmodified editors.
        /// </summary>
        public void EditorSave(IEditorControl aEditor)
        {
            if (aEditor != null)
            {
                if (aEditor.IsModified)
                {
                    aEditor.DataSave();
                }
            }
        }

        /// <summary>
        /// Runs before the popup opens, so Save is enabled only when the selected editor has
        /// changes.
        /// </summary>
        private void RefreshActions()
        {
            btn_Save.Enabled = SelectedEditor.IsModified;
        }

        #endregion

        #region Implement IWorkTab

        public override string TabName => Lang_TabName;

        public override string TabNameFull => Lang_TabNameFull;

        public override bool CanCloseByUser => true;

        public override void Close()
        {
            base.Close();
        }

        /// <summary>
        /// Interactive closing asks the user; non-interactive closing is refused while any open
        /// editor has unsaved changes.
        /// </summary>
        public override bool CloseQuery(bool aInteractive)
        {
            bool wResult = true;
            if (aInteractive)
            {
                wResult = AskToDiscardChanges();
            }
            else
            {
                foreach (IEditorControl editor in _ActiveEditors)
                {
                    if (editor.IsModified)
                    {
                        wResult = false;
                        break;
                    }
                }
            }
            return wResult;
        }

        /// <summary>
        /// Collects the titles of modified editors one per line, focuses the first of them, and
        /// shows all of them in one message; only Yes returns true. For editors titled A and B, the
        /// text formatted into the message is "A\r\nB\r\n". With no modified editor, it returns
        /// true without asking.
        /// </summary>
        public bool AskToDiscardChanges()
        {
            var wChangedObjects = string.Empty;
            var wEditorsChanges = new List<IEditorControl>();
            foreach (IEditorControl editor in _ActiveEditors)
            {
                if (editor.IsModified)
                {
                    wChangedObjects += editor.EditorContext.EditTitle + "\r\n";
                    wEditorsChanges.Add(editor);
                }
            }
            if (wEditorsChanges.Count > 0)
            {
                EditorFocus(wEditorsChanges[0]);
            }
            if (wChangedObjects != string.Empty)
            {
                if (MessageBox.Show(string.Format(Lang_ObjectsChanged, wChangedObjects), Lang_ObjectsChangedCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button3) == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        #region Tabs Activity  Selected Editor

        /// <summary>
        /// Only the selected editor is made active; the others get SetIsActive(false), which calls
        /// their hooks only on a change.
        /// </summary>
        private void UpdateIsActiveState()
        {
            var wSelectedEditor = SelectedEditor;
            foreach (IEditorControl editor in _ActiveEditors)
            {
                editor.SetIsActive(editor == wSelectedEditor);
            }
        }

        #endregion
        #endregion
        #region Controls Handling

        private void popupMenuTabs_BeforePopup(object sender, CancelEventArgs e)
        {
            RefreshActions();
        }

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            UpdateIsActiveState();
        }

        /// <summary>
        /// A right-click anywhere on the tab control opens the tab menu at the cursor.
        /// </summary>
        private void tabControl_MouseUp_1(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                popupMenuTabs.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Closes the selected editor by the same path as the Close menu item.
        /// </summary>
        private void tabControl_CloseButtonClick(object sender, EventArgs e)
        {
            if (SelectedEditor != null)
            {
                SelectedEditor.EditorCloseWithQuery();
            }
        }

        #endregion

        /// <summary>
        /// components owns the popup menu and the bar manager created in InitializeComponent.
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
        /// Builds the popup menu with Close (Ctrl+F4), Save (F2) and Save and Close, the bar
        /// manager hosting those items, and the tab control, and wires their events to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditorWorkTabEditors));
            this.popupMenuTabs = new PopupMenu(this.components);
            this.btn_Close = new BarButtonItem();
            this.btn_Save = new BarButtonItem();
            this.btn_SaveAndClose = new BarButtonItem();
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.tabControl = new XtraTabControl();
            this.localizable = new LocalizableStringsControl();
            this.Lang_TabName = new LocalizableString();
            this.Lang_TabNameFull = new LocalizableString();
            this.Lang_ObjectsChanged = new LocalizableString();
            this.Lang_ObjectsChangedCaption = new LocalizableString();
            ((ISupportInitialize)(this.popupMenuTabs)).BeginInit();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.tabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // popupMenuTabs
            // 
            this.popupMenuTabs.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.btn_Close),
                new LinkPersistInfo(this.btn_Save, true),
                new LinkPersistInfo(this.btn_SaveAndClose)});
            this.popupMenuTabs.Manager = this.barManager;
            this.popupMenuTabs.Name = "popupMenuTabs";
            this.popupMenuTabs.BeforePopup += new CancelEventHandler(this.popupMenuTabs_BeforePopup);
            // 
            // btn_Close
            // 
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Close.Glyph")));
            this.btn_Close.Id = 0;
            this.btn_Close.ItemShortcut = new BarShortcut((Keys.Control | Keys.F4));
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ItemClick += new ItemClickEventHandler(this.btn_Close_ItemClick);
            // 
            // btn_Save
            // 
            resources.ApplyResources(this.btn_Save, "btn_Save");
            this.btn_Save.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Save.Glyph")));
            this.btn_Save.Id = 1;
            this.btn_Save.ItemShortcut = new BarShortcut(Keys.F2);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.ItemClick += new ItemClickEventHandler(this.btn_Save_ItemClick);
            // 
            // btn_SaveAndClose
            // 
            resources.ApplyResources(this.btn_SaveAndClose, "btn_SaveAndClose");
            this.btn_SaveAndClose.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_SaveAndClose.Glyph")));
            this.btn_SaveAndClose.Id = 2;
            this.btn_SaveAndClose.Name = "btn_SaveAndClose";
            this.btn_SaveAndClose.ItemClick += new ItemClickEventHandler(this.btn_SaveAndClose_ItemClick);
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Items.AddRange(new BarItem[] {
                this.btn_Close,
                this.btn_Save,
                this.btn_SaveAndClose});
            this.barManager.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // tabControl
            // 
            this.tabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tabControl.AppearancePage.Header.Font")));
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedPageChanged += new TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            this.tabControl.CloseButtonClick += new EventHandler(this.tabControl_CloseButtonClick);
            this.tabControl.MouseUp += new MouseEventHandler(this.tabControl_MouseUp_1);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_TabName);
            this.localizable.Strings.Add(this.Lang_TabNameFull);
            this.localizable.Strings.Add(this.Lang_ObjectsChanged);
            this.localizable.Strings.Add(this.Lang_ObjectsChangedCaption);
            // 
            // Lang_TabName
            // 
            resources.ApplyResources(this.Lang_TabName, "Lang_TabName");
            // 
            // Lang_TabNameFull
            // 
            resources.ApplyResources(this.Lang_TabNameFull, "Lang_TabNameFull");
            // 
            // Lang_ObjectsChanged
            // 
            resources.ApplyResources(this.Lang_ObjectsChanged, "Lang_ObjectsChanged");
            // 
            // Lang_ObjectsChangedCaption
            // 
            resources.ApplyResources(this.Lang_ObjectsChangedCaption, "Lang_ObjectsChangedCaption");
            // 
            // EditorWorkTabEditors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EditorWorkTabEditors";
            this.Load += new EventHandler(this.EditorWorkTab_Editors_Load);
            ((ISupportInitialize)(this.popupMenuTabs)).EndInit();
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.tabControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
