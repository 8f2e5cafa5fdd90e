/*
 * Base user control for an editor hosted in an editor container. InitEditor binds the control to a
 * container and a context and loads its data; InitDone then lets through the layout that was held
 * back until then. Subclasses fill the InternalDataLoad and InternalDataSave hooks, and DataLoad
 * and DataSave wrap them in load and save flags so that changes reported by ItemDataManager during
 * those phases do not mark the editor modified. Every change to the modified state raises
 * IsModifiedChanged. Key messages reach the control through an application message filter that is
 * added on Enter and removed on Leave or disposal; Ctrl+S saves and Ctrl+W closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EasyWeb.Interfaces;
using JetBrains.Annotations;
using Zenrilin.Windows.Forms;
using ItemComplexData = EasyWeb.Interfaces.ItemComplexData;

namespace EasyWeb.Client
{
    public class EditorControlCustomBase : Tortadex.Application.UserControlWithState, IEditorControl, IMessageFilter
    {
        /// <summary>
        /// Starts true, so layout, resize and size-change handling are suppressed from construction
        /// until InitDone clears it.
        /// </summary>
        private bool _InInitTransaction = true;

        private IEditorsContainer _EditorContainer;
        private IEditorContext _EditorContext;

        private bool _IsModified;
        private bool _InLoadTransaction;
        private bool _InSaveTransaction;

        private ItemComplexData _ItemData;
        private Components.ItemComplexDataManager _ItemDataManager;
        private Control _ContainerControl;
        private bool _IsActive;

        [UsedImplicitly]
        private IContainer components;
        private LocalizableStringsControl localizable;
        private LocalizableString Exception_CantInit;
        private LocalizableString Lang_UnsavedChangesMessage;
        private LocalizableString Lang_UnsavedChangesCaption;

        public EditorControlCustomBase()
        {
            InitializeComponent();
        }

        ~EditorControlCustomBase()
        {
            Application.RemoveMessageFilter(this);
        }

        #region Init

        /// <summary>
        /// Throws if a context is already set, so each control can be initialized only once. The
        /// context is stored and linked back to this control before DataLoad runs, so
        /// InternalDataLoad overrides can already use EditorContext and LangContext.
        /// </summary>
        public virtual void InitEditor(IEditorsContainer aEditorContainer, IEditorContext aEditorContext)
        {
            if (_EditorContext != null)
            {
                throw new EasyWebClientException(Exception_CantInit);
            }
            _EditorContainer = aEditorContainer;
            _EditorContext = aEditorContext;
            _EditorContext.EditorControl = this;
            _EditorContext.LanguageContextChanged += VersionEditContextLangContextChanged;

            DataLoad();
        }

        /// <summary>
        /// Clears the init flag and forces the layout pass that the overrides below skipped while
        /// the flag was set.
        /// </summary>
        public void InitDone()
        {
            _InInitTransaction = false;
            PerformLayout();
        }

        /// <summary>
        /// Skipping base handling while initializing keeps anchored children from being measured at
        /// an interim size; the two overrides that follow do the same for size changes and resizes.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            if (!_InInitTransaction)
            {
                base.OnLayout(e);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!_InInitTransaction)
            {
                base.OnSizeChanged(e);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            if (!_InInitTransaction)
            {
                base.OnResize(e);
            }
        }

        #region LangContext

        private void VersionEditContextLangContextChanged(VersionEditContext aSender)
        {
            LangContextChanged();
        }

        /// <summary>
        /// Hook for subclasses, called each time the context raises LanguageContextChanged; the
        /// base does nothing.
        /// </summary>
        protected virtual void LangContextChanged()
        {
        }

        /// <summary>
        /// Reads through the editor context, so it is only usable after InitEditor.
        /// </summary>
        protected string LangContext => _EditorContext.LangContext;

        public virtual bool ForceShowLanguageContextChangeTool => false;

        #endregion

        #endregion

        public IEditorsContainer EditorContainer => _EditorContainer;

        public IEditorContext EditorContext => _EditorContext;

        protected void IsModifiedReset()
        {
            _IsModified = false;
            DoIsModifiedChanged();
        }

        /// <summary>
        /// Ignored during DataLoad and DataSave, so member changes made while loading or saving do
        /// not count as user edits.
        /// </summary>
        protected void IsModifiedSet()
        {
            if (!InLoadTransaction && !InSaveTransaction)
            {
                _IsModified = true;
                DoIsModifiedChanged();
            }
        }

        public bool InInitTransaction => _InInitTransaction;

        public bool InLoadTransaction => _InLoadTransaction;

        public bool InSaveTransaction => _InSaveTransaction;

        /// <summary>
        /// The finally block clears the modified flag and notifies even if InternalDataLoad throws,
        /// so a failed load still leaves the editor unmodified.
        /// </summary>
        public void DataLoad()
        {
            _InLoadTransaction = true;
            try
            {
                InternalDataLoad();
            }
            finally
            {
                _IsModified = false;
                _InLoadTransaction = false;
                DoIsModifiedChanged();
            }
        }

        /// <summary>
        /// On success, IsModifiedReset clears the flag and notifies, and the finally block notifies
        /// again, so listeners get two events. If InternalDataSave throws, the flag keeps its
        /// earlier value, the save flag is cleared, and the exception propagates.
        /// </summary>
        public void DataSave()
        {
            _InSaveTransaction = true;
            try
            {
                InternalDataSave();
                IsModifiedReset();
            }
            finally
            {
                _InSaveTransaction = false;
                DoIsModifiedChanged();
            }
        }

        public void Save()
        {
            if (IsModified)
            {
                DataSave();
            }
        }

        public ItemComplexData ItemData
        {
            get { return _ItemData; }

            // Unhooks the previous manager, then wraps the new value in a fresh manager whose
            // MemberDataChanged events call IsModifiedSet.
            protected set
            {
                if (_ItemDataManager != null)
                {
                    _ItemDataManager.MemberDataChanged -= _ItemDataManager_MemberDataChanged;
                    _ItemDataManager = null;
                }
                _ItemData = value;
                _ItemDataManager = new Components.ItemComplexDataManager(ItemData);
                if (_ItemDataManager != null)
                {
                    _ItemDataManager.MemberDataChanged += _ItemDataManager_MemberDataChanged;
                }
            }
        }

        protected Components.ItemComplexDataManager ItemDataManager => _ItemDataManager;

        protected virtual void InternalDataLoad()
        {
        }

        protected void _ItemDataManager_MemberDataChanged(Control aSender)
        {
            IsModifiedSet();
        }

        protected virtual void InternalDataSave()
        {
        }

        /// <summary>
        /// Virtual so subclasses can add their own sources of change. Save, EditorCloseWithQuery
        /// and the Ctrl+S handler all read this property.
        /// </summary>
        public virtual bool IsModified => _IsModified;

        public Control ContainerControl
        {
            get { return _ContainerControl; }

            set { _ContainerControl = value; }
        }

        #region IsModifiedChanged

        public event PropertyChangedEventHandler IsModifiedChanged;

        private void DoIsModifiedChanged()
        {
            if (IsModifiedChanged != null)
            {
                IsModifiedChanged(this, new PropertyChangedEventArgs("IsModified"));
            }
        }

        #endregion

        public void EditorClose()
        {
            EditorContainer.EditorClose(this);
        }

        /// <summary>
        /// Only a Yes answer closes the editor; No and Cancel both leave it open. An unmodified
        /// editor closes without asking.
        /// </summary>
        public virtual void EditorCloseWithQuery()
        {
            if (IsModified)
            {
                if (MessageBox.Show(Lang_UnsavedChangesMessage, Lang_UnsavedChangesCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
                {
                    EditorClose();
                }
            }
            else
            {
                EditorClose();
            }
        }

        /// <summary>
        /// Calls StateActive or StateInactive only when the state changes. Because the flag starts
        /// false, a first call with false does nothing.
        /// </summary>
        public void SetIsActive(bool aIsActive)
        {
            if (_IsActive != aIsActive)
            {
                if (aIsActive)
                {
                    StateActive();
                }
                else
                {
                    StateInactive();
                }
                _IsActive = aIsActive;
            }
        }

        protected virtual void StateActive()
        {
        }

        protected virtual void StateInactive()
        {
        }

        /// <summary>
        /// Ctrl+S is marked handled even when there is nothing to save, so the keystroke goes no
        /// further.
        /// </summary>
        private void EditorControlBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.S)
                {
                    if (IsModified)
                    {
                        DataSave();
                    }
                    e.Handled = true;
                }

                if (e.KeyCode == Keys.W)
                {
                    EditorCloseWithQuery();
                    e.Handled = true;
                }
            }
        }

        #region Keys Messages Filter   IMessageFilter

        private const int WM_KEYDOWN = 0x0100;

        private const int WM_KEYUP = 0x0101;

        private const int WM_SYSKEYDOWN = 0x0104;

        private const int WM_SYSKEYUP = 0x0105;

        /// <summary>
        /// Returning true stops further dispatch of the message. That happens only for the four key
        /// messages, and only when ProcessKeyEventArgs, which raises this control's key events such
        /// as KeyDown, reports them handled.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            return ((m.Msg == WM_KEYUP || m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN || m.Msg == WM_SYSKEYUP) && ProcessKeyEventArgs(ref m));
        }

        public void RegisterKeysMessageFilter()
        {
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// The filter is active only while focus is inside the control; Leave and Dispose remove it
        /// again.
        /// </summary>
        private void EditorControlBase_Enter(object sender, EventArgs e)
        {
            Application.AddMessageFilter(this);
        }

        private void EditorControlBase_Leave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(this);
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Loads the three localized strings from resources and wires Enter, KeyDown and Leave to
        /// the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditorControlCustomBase));
            this.localizable = new LocalizableStringsControl();
            this.Exception_CantInit = new LocalizableString();
            this.Lang_UnsavedChangesMessage = new LocalizableString();
            this.Lang_UnsavedChangesCaption = new LocalizableString();
            this.SuspendLayout();
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Exception_CantInit);
            this.localizable.Strings.Add(this.Lang_UnsavedChangesMessage);
            this.localizable.Strings.Add(this.Lang_UnsavedChangesCaption);
            // 
            // Exception_CantInit
            // 
            resources.ApplyResources(this.Exception_CantInit, "Exception_CantInit");
            // 
            // Lang_UnsavedChangesMessage
            // 
            resources.ApplyResources(this.Lang_UnsavedChangesMessage, "Lang_UnsavedChangesMessage");
            // 
            // Lang_UnsavedChangesCaption
            // 
            resources.ApplyResources(this.Lang_UnsavedChangesCaption, "Lang_UnsavedChangesCaption");
            // 
            // EditorControlCustomBase
            // 
            this.Name = "EditorControlCustomBase";
            this.Enter += new EventHandler(this.EditorControlBase_Enter);
            this.KeyDown += new KeyEventHandler(this.EditorControlBase_KeyDown);
            this.Leave += new EventHandler(this.EditorControlBase_Leave);
            this.ResumeLayout(false);
        }
    }
}
