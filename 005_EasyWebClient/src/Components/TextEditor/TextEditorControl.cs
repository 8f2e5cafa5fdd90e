/*
 * Hosts an editor created in code, docks it under the two DevExpress toolbars built in the
 * designer part, and exposes its text, highlighting mode, read-only flag and events through the
 * ITextContentEditor interfaces. Toolbar buttons and the keyboard shortcuts in TextArea_KeyDown
 * lead to the same private actions for undo and redo, clipboard, find and replace, HTML cleaning
 * and JSON reformatting. RefreshActions is the one place that syncs toolbar visibility with the
 * enabled state of the buttons. It runs at construction and on enabled changes, and, once Load has
 * subscribed it, on selection and undo-stack changes. Read-only mode hides editing buttons except
 * Copy and Find, and makes cut, paste, replace and cleaning do nothing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;
using Tortadex.SharedItems;
using Tortadex.Application;
using Tortadex.Application.Profiles;
using EasyWeb.Client.Components.HtmlEditor.Dialogs;
using EasyWeb.Interfaces.HtmlFormatting;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin.Windows.Forms.TextEditor.SearchAndReplace;
using Newtonsoft.Json.Linq;

namespace EasyWeb.Client.Components.TextEditor
{
    //========================================
    public partial class TextEditorControl :
            UserControl,
            ITextContentEditor,
            ITextContentEditorModeSwitch,
            ISupportInitialize
    {
        /// <summary>
        /// The inner editor is created in InitializeEditor rather than by the designer, so every
        /// member below assumes the constructor has already run that method.
        /// </summary>
        private TextEditorControlEasyWeb _TextEdit;
        /// <summary>
        /// Controls whether the HTML clean button is shown and gates the Ctrl+Shift+V and
        /// Ctrl+Shift+C shortcuts; GetClipboardContent also uses it to choose HTML over plain
        /// clipboard text.
        /// </summary>
        private bool _HtmlCleanFunctionsEnabled;
        /// <summary>
        /// Backing value for ShowModeSwitchIcon; RefreshActions reads it again to restore the mode
        /// bar after the control is re-enabled.
        /// </summary>
        private bool _ShowModeSwitchIcon;
        /// <summary>
        /// The initial value matches the DefaultValue on HighlightParser, but it only reaches the
        /// document when the setter runs, which Load forces.
        /// </summary>
        private string _HightlightParser = "HTML";

        //-------------------------------------
        public TextEditorControl()
        {
            // Order matters: the toolbars must exist before InitializeEditor docks the editor
            // beside them, and InitializeButtons and RefreshActions both read _TextEdit, which
            // would still be null before InitializeEditor.
            this.InitializeComponent();
            this.InitializeEditor();
            this.InitializeButtons();
            this.RefreshActions();
        }

        //-------------------------------------
        private void InitializeEditor()
        {
            _TextEdit = new TextEditorControlEasyWeb();
            _TextEdit.BracketMatchingStyle = BracketMatchingStyle.Before;
            _TextEdit.Encoding = null;
            _TextEdit.Name = "textEdit";
            _TextEdit.AutoScroll = true;
            _TextEdit.ShowEOLMarkers = true;
            _TextEdit.ShowInvalidLines = false;
            _TextEdit.ShowSpaces = true;
            _TextEdit.ShowTabs = true;
            _TextEdit.ShowVRuler = true;
            _TextEdit.TabIndex = 13;
            // Shortcuts are caught on the inner text area, not on this control, because that is
            // where key presses arrive while the user types.
            _TextEdit.ActiveTextAreaControl.TextArea.KeyDown += new KeyEventHandler(this.TextArea_KeyDown);
            // Attached to the inner editor, yet RefreshActions reads this control's own Enabled,
            // so the toolbars follow the enabled state of the whole control.
            _TextEdit.EnabledChanged += new EventHandler(this.TextEditorControl_EnabledChanged);
            _TextEdit.Dock = DockStyle.Fill;
            this.Controls.Add(_TextEdit);
            // Added after the toolbars' dock controls: in front of them, it fills what they leave
            // instead of lying under them (its first lines were hidden).
            _TextEdit.BringToFront();
        }

        //-------------------------------------
        private void TextEditorControl_EnabledChanged(object sender, EventArgs e)
        {
            this.RefreshActions();
        }

        //-------------------------------------
        private void InitializeButtons()
        {
            // Shown only when cleaning is enabled and the editor is writable; this runs at
            // construction and again each time HtmlCleanFunctionsEnabled is set.
            btn_HtmlClean.Visibility = (_HtmlCleanFunctionsEnabled && !_TextEdit.IsReadOnly)
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;
        }

        //-------------------------------------
        private void TextArea_KeyDown(object sender, KeyEventArgs e)
        {
            // Only plain Ctrl combinations count here, so Ctrl+Shift+C and Ctrl+Shift+V skip this
            // switch and reach the cleaning branch below.
            if (e.Control && !e.Shift && !e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        this.DialogFind();
                        e.Handled = true;
                        break;
                    // Ctrl+H and Ctrl+R both open the replace dialog.
                    case Keys.H:
                    case Keys.R:
                        this.DialogReplace();
                        e.Handled = true;
                        break;
                    case Keys.C:
                        this.ClipboardActionCopy();
                        e.Handled = true;
                        break;
                    case Keys.V:
                        this.ClipboardActionPaste();
                        e.Handled = true;
                        break;
                    case Keys.X:
                        this.ClipboardActionCut();
                        e.Handled = true;
                        break;
                }
            }
            // ctrl + insert -> copy and shift + insert -> paste
            if (!e.Shift && !e.Alt && e.Control && e.KeyCode == Keys.Insert)
            {
                this.ClipboardActionCopy();
            }
            if (e.Shift && !e.Alt && !e.Control && e.KeyCode == Keys.Insert)
            {
                this.ClipboardActionPaste();
            }
            // These two shortcuts are active only when cleaning is enabled; otherwise Ctrl+Shift+V
            // and Ctrl+Shift+C are left to the editor.
            if (_HtmlCleanFunctionsEnabled)
            {
                if (e.Control && e.Shift && !e.Alt && e.KeyCode == Keys.V)
                {
                    this.ApplyCleanerOnClipboardAndPaste();
                }
                if (e.Control && e.Shift && !e.Alt && e.KeyCode == Keys.C)
                {
                    this.CleanSelection();
                }
            }
            // F3 is matched with any modifiers, so Shift+F3 or Ctrl+F3 also run find-next.
            if (e.KeyCode == Keys.F3)
            {
                SearchReplaceManager.ExecuteFindNext(_TextEdit);
                e.Handled = true;
            }
        }

        //-------------------------------------
        #region обработчики кнопок на панели редактирования

        private void TextEditor_Load(object sender, EventArgs e)
        {
            // Profile paths, the shared bar controller and the change notification are set up only
            // at run time, so ContentChanged is never raised in the designer.
            if (!TortadexApplication.DesignMode)
            {
                SearchOptions.PropertiesSetFileName(UserProfile.ActiveProfile.ProfilePath + @"search_and_replace_options.xml");

                this.barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;

                _TextEdit.Document.DocumentChanged += new DocumentEventHandler(this.Document_DocumentChanged);
            }

            // These settings are assigned after those from InitializeEditor and turn the
            // whitespace and end-of-line markers back off.
            DefaultTextEditorProperties textEditorProperties = new DefaultTextEditorProperties();
            textEditorProperties.ShowEOLMarker = false;
            textEditorProperties.ShowInvalidLines = false;
            textEditorProperties.ShowTabs = false;
            textEditorProperties.ShowSpaces = false;
            
            textEditorProperties.ShowMatchingBracket = true;
            textEditorProperties.EnableFolding = true;
            textEditorProperties.LineViewerStyle = LineViewerStyle.None;
            textEditorProperties.BracketMatchingStyle = BracketMatchingStyle.Before;

            _TextEdit.TextEditorProperties = textEditorProperties;

            _TextEdit.AllowDrop = true;

            // Runs the setter again so the highlighting strategy for the current name is applied
            // to the document once the new properties are in place.
            HighlightParser = HighlightParser;

            var textAreaControl = _TextEdit.ActiveTextAreaControl;
            if (textAreaControl != null)
            {
                // Selection and undo-stack events keep the enabled state of Undo, Redo, Copy, Cut
                // and HtmlClean current; Paste is only re-checked on these same events, so a
                // clipboard change elsewhere is not seen until one of them fires.
                textAreaControl.SelectionManager.SelectionChanged += this.RefreshActions;
                textAreaControl.Document.UndoStack.OperationPushed += this.RefreshActions;
                textAreaControl.Document.UndoStack.ActionRedone += this.RefreshActions;
                textAreaControl.Document.UndoStack.ActionUndone += this.RefreshActions;
            }
        }

        private void RefreshActions(object sender, EventArgs e)
        {
            this.RefreshActions();
        }

        private void btn_Undo_ItemClick(object sender, ItemClickEventArgs e)
        {
            _TextEdit.Undo();
        }

        private void btn_Redo_ItemClick(object sender, ItemClickEventArgs e)
        {
            _TextEdit.Redo();
        }

        #endregion
        //-------------------------------------
        #region ITextContentEditor Members

        [Browsable(false)]
        public string Content
        {
            get { return _TextEdit.Document.TextContent; }
            set { _TextEdit.Document.TextContent = value; }
        }

        //-------------------------------------
        [Category("EasyWeb")]
        [DefaultValue("HTML")]
        public string HighlightParser
        {
            get { return _HightlightParser; }
            set
            {
                _HightlightParser = value;
                // Each assignment replaces the document's highlighting strategy immediately,
                // looked up by the given name.
                _TextEdit.Document.HighlightingStrategy = SyntaxHighlightDefinitions.GetStrategyByName(_HightlightParser);
            }
        }

        //-------------------------------------
        private void Document_DocumentChanged(object sender, DocumentEventArgs e)
        {
            this.DoContentChanged();
        }

        //-------------------------------------
        [Category("EasyWeb")]
        public event TextContentEditorNotifyHandler ContentChanged;

        private void DoContentChanged()
        {
            if (ContentChanged != null)
                ContentChanged(this);
        }

        //-------------------------------------
        private void RefreshActions()
        {
            // Without an active text area there is nothing to read the undo stack or selection
            // from, so nothing is updated.
            TextAreaControl textAreaControl = _TextEdit.ActiveTextAreaControl;
            if (textAreaControl == null)
                return;

            if (this.Enabled)
            {
                // базовое тулбар принудительно отображаем всякий раз, когда обновляем действия
                toolBar_editBase.Visible = true;

                // Item visibility is applied again here because showing the bar does not by itself
                // restore the read-only rules for its items.
                this.SetToolBarEditBaseItemsVisible();

                // панель переключения делаем видимой в соответствии со свойством ShowModeSwitchIcon
                toolBar_modeSwitch.Visible = this.ShowModeSwitchIcon;
            }
            else
            {
                this.toolBar_editBase.Visible = false;
                this.toolBar_modeSwitch.Visible = false;
            }

            this.btn_Redo.Enabled = textAreaControl.Document.UndoStack.CanRedo;
            this.btn_Undo.Enabled = textAreaControl.Document.UndoStack.CanUndo;

            string selectedText = textAreaControl.SelectionManager.SelectedText;

            this.btn_HtmlClean.Enabled = !string.IsNullOrEmpty(selectedText);

            this.btn_Copy.Enabled = !string.IsNullOrEmpty(selectedText);
            this.btn_Cut.Enabled = !string.IsNullOrEmpty(selectedText);
            // Paste follows whether the clipboard holds text at refresh time, not whether the
            // editor is read-only; in read-only mode ClipboardActionPaste returns early anyway.
            this.btn_Paste.Enabled = Clipboard.ContainsText();
        }

        //-------------------------------------
        [Category("EasyWeb")]
        [DefaultValue(false)]
        public bool HtmlCleanFunctionsEnabled
        {
            get { return _HtmlCleanFunctionsEnabled; }
            set
            {
                _HtmlCleanFunctionsEnabled = value;
                // Re-evaluates the clean button at once, so setting this property at design time
                // or at run time takes effect without waiting for a refresh.
                this.InitializeButtons();
            }
        }

        //-------------------------------------
        [Category("EasyWeb")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _TextEdit.IsReadOnly; }
            set
            {
                _TextEdit.IsReadOnly = value;

                // Both the tooltip and the item visibility depend on IsReadOnly, so they are
                // recomputed after every assignment.
                this.SetControlsByReadOnly();
            }
        }

        //-------------------------------------
        private void SetControlsByReadOnly()
        {
            this.SetBtnSwitchModeToolTip();

            this.SetToolBarEditBaseItemsVisible();
        }

        private void SetBtnSwitchModeToolTip()
        {
            // Only the first title item of an existing, non-empty super tip is changed; with no
            // super tip the call does nothing.
            var superTip = this.btn_SwitchMode.SuperTip;
            if (superTip != null && !superTip.IsEmpty)
            {
                var titleItem = superTip.Items.OfType<DevExpress.Utils.ToolTipTitleItem>().FirstOrDefault();
                if (titleItem != null)
                {
                    // In read-only mode the tooltip uses the switch-to-WYSIWYG string, otherwise
                    // the switch-from-WYSIWYG one.
                    titleItem.Text = _TextEdit.IsReadOnly ? Lang_SwithToWysiwyg : Lang_SwithFromWysiwyg;
                }
            }
        }

        private void SetToolBarEditBaseItemsVisible()
        {
            var visibility = _TextEdit.IsReadOnly ? BarItemVisibility.Never : BarItemVisibility.Always;

            // Copy and Find are left out so that they stay visible in read-only mode, and items
            // already at the target visibility are skipped; every other link, including HtmlClean
            // and JSONValidate, is set to the same visibility.
            var barItems = toolBar_editBase.LinksPersistInfo
                .Cast<LinkPersistInfo>()
                .Where(it => it.Item.Visibility != visibility 
                    & it.Item.Id != btn_Copy.Id
                    & it.Item.Id != btn_Find.Id);

            foreach (var barItem in barItems)
            {
                barItem.Item.Visibility = visibility;
            }
        }

        //-------------------------------------
        [Category("EasyWeb")]
        [DefaultValue(false)]
        public bool ShowModeSwitchIcon
        {
            get { return _ShowModeSwitchIcon; }
            set
            {
                _ShowModeSwitchIcon = value;

                // Sets the bar directly as well as the stored flag; RefreshActions later overrides
                // this and hides the bar whenever the control is disabled.
                this.toolBar_modeSwitch.Visible = value;
            }
        }

        //-------------------------------------
        [Category("EasyWeb")]
        public event TextContentEditorNotifyHandler ModeSwitch;

        private void DoModeSwitch()
        {
            if (ModeSwitch != null)
                ModeSwitch(this);
        }

        #endregion
        //-------------------------------------
        #region Обработчики кнопок панели переключения режимов

        private void btn_SwitchMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DoModeSwitch();
        }
        
        #endregion
        //-------------------------------------
        #region ISupportInitialize Members

        public void BeginInit()
        {
        }

        /// <remarks>
        /// Этот метод вызывается ПОСЛЕ присвоения свойств из формы.
        /// </remarks>
        public void EndInit()
        {
            // Runs the setter again so the bar's visibility matches the flag once the designer has
            // assigned all properties.
            this.ShowModeSwitchIcon = this.ShowModeSwitchIcon;
        }

        #endregion
        //-------------------------------------
        #region Операции с диалогами

        //-------------------------------------

        private void btn_Find_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DialogFind();
        }

        private void brn_Replace_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DialogReplace();
        }

        //-------------------------------------
        public void DialogFind()
        {
            SearchReplaceManager.ExecuteDialogFind(_TextEdit);
        }

        //-------------------------------------
        public void DialogReplace()
        {
            // Replacing would change the text, so it is blocked in read-only mode, while find
            // stays available.
            if (this.ReadOnly) return;
            SearchReplaceManager.ExecuteDialogReplace(_TextEdit);
        }
        #endregion
        //-------------------------------------
        #region Операции с буфером обмена

        private void ApplyCleanerOnClipboardAndPaste()
        {
            if (this.ReadOnly) return;
            // This path is only reached when cleaning is enabled, so it reads HTML through
            // ClipboardHelper; an empty result or a clipboard failure ends the method without
            // opening the dialog.
            string text = GetClipboardContent("html");
            if (string.IsNullOrEmpty(text)) return;

            using (var dialog = new DialogHtmlCleaner())
            {
                var dr = dialog.Execute(false);
                // A result of 0 applies the cleaner and the leave-unchanged button pastes the text
                // as it is. Cancel leaves the document as it is.
                if (dr == 0)
                {
                    _TextEdit.PasteText(HtmlCleaner.Clean(text, dialog.Options, dialog.Format));
                }
                else if (dr == DialogHtmlCleanerResult.PasteOriginal)
                {
                    _TextEdit.PasteText(text);
                }
            }
        }
        #endregion
        //-------------------------------------
        #region Обработчики кнопок на панели инструментов
        private void btn_HtmlClean_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CleanSelection();
        }

        private void CleanSelection()
        {
            if (this.ReadOnly) return;

            using (var dialog = new DialogHtmlCleaner())
            {
                // Only a result of 0 changes the text; the cleaned copy of the current selection
                // is passed to PasteText.
                var dr = dialog.Execute(true);
                if (dr == 0)
                {
                    var text = _TextEdit.ActiveTextAreaControl.SelectionManager.SelectedText;
                    _TextEdit.PasteText(HtmlCleaner.Clean(text, dialog.Options, dialog.Format));
                }
            }
        }

        private void ClipboardActionCopy()
        {
            var dataObject = new DataObject();
            // Three formats are placed together: a ClipboardRecognizer object, Unicode text that
            // may be converted to other text formats, and an HTML form built by ClipboardHelper;
            // passing true to SetDataObject keeps the data on the clipboard after the application
            // exits.
            dataObject.SetData(new ClipboardRecognizer());
            dataObject.SetData(DataFormats.UnicodeText, true, _TextEdit.ActiveTextAreaControl.SelectionManager.SelectedText);
            ClipboardHelper.SetHtmlToDataObject(dataObject, _TextEdit.ActiveTextAreaControl.SelectionManager.SelectedText);
            Clipboard.SetDataObject(dataObject, true);
        }

        private void ClipboardActionCut()
        {
            // With nothing selected or in read-only mode a cut does nothing, so the clipboard is
            // not overwritten.
            if (this.ReadOnly || string.IsNullOrEmpty(_TextEdit.ActiveTextAreaControl.SelectionManager.SelectedText)) return;

            // The copy must come first, since removing the selection below clears the text it
            // reads.
            this.ClipboardActionCopy();

            _TextEdit.ActiveTextAreaControl.TextArea.BeginUpdate();
            // Moving the caret to the start of the first selection before the removal leaves it
            // where the cut text was; BeginUpdate and EndUpdate around both steps group the
            // changes into one update of the text area.
            _TextEdit.ActiveTextAreaControl.TextArea.Caret.Position = _TextEdit.ActiveTextAreaControl.TextArea.SelectionManager.SelectionCollection[0].StartPosition;
            _TextEdit.ActiveTextAreaControl.TextArea.SelectionManager.RemoveSelectedText();
            _TextEdit.ActiveTextAreaControl.TextArea.EndUpdate();
        }

        private string GetClipboardContent(string aClipboardType = "text")
        {
            try
            {
                // The html kind reads HTML only when cleaning is enabled; with cleaning off it
                // falls back to plain text, like every other kind.
                if (aClipboardType == "html")
                {
                    return _HtmlCleanFunctionsEnabled
                        ? ClipboardHelper.GetHtmlFromClipboard()
                        : Clipboard.GetText();
                }
                else
                {
                    return Clipboard.GetText();
                }
            }
            catch
            {
                // Any clipboard error, such as the clipboard being held open by another process,
                // becomes an empty string, which callers treat as nothing to paste.
                return string.Empty;
            }
        }

        private void ClipboardActionPaste()
        {
            if (this.ReadOnly) return;

            // A normal paste always uses plain text, even when the clipboard also holds HTML.
            var text = GetClipboardContent();
            if (string.IsNullOrEmpty(text)) return;

            _TextEdit.PasteText(text);
        }

        private void btn_Copy_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ClipboardActionCopy();
        }

        private void btn_Cut_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ClipboardActionCut();
        }

        private void btn_Paste_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ClipboardActionPaste();
        }

        private void btn_JSONValidate_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Parsing and re-serialising with indentation both checks and reformats the text,
                // so {"a":1} becomes three lines with "a": 1 indented by two spaces.
                Func<string, string> validateAction = (i) => JToken.Parse(i).ToString(Newtonsoft.Json.Formatting.Indented);

                var textToValidate = string.Empty;
                var startSelectionOffset = 0;
                var selectionLength = 0;

                var textAreaControl = _TextEdit.ActiveTextAreaControl;

                var selections = textAreaControl.SelectionManager.SelectionCollection;
                // Exactly one selection is reformatted in place; with no selection or several, the
                // whole document from offset 0 to TextLength is used instead.
                if (textAreaControl.SelectionManager.HasSomethingSelected && selections.Count == 1)
                {
                    textToValidate = textAreaControl.SelectionManager.SelectedText;
                    startSelectionOffset = selections[0].Offset;
                    selectionLength = selections[0].Length;
                }
                else
                {
                    textToValidate = this.Content;
                    startSelectionOffset = 0;
                    selectionLength = textAreaControl.Document.TextLength;
                }
                textToValidate = validateAction(textToValidate);
                // The replacement happens only after parsing has succeeded, so invalid JSON leaves
                // the document unchanged.
                textAreaControl.Document.Replace(startSelectionOffset, selectionLength, textToValidate);
            }
            catch (Exception ex)
            {
                // Every failure, including empty text that cannot be parsed, is rethrown as
                // EasyWebClientException carrying the localized message and the original
                // exception.
                throw new EasyWebClientException(Lang_JSONStringValidationError, ex);
            }
        }
        #endregion
    }
}
