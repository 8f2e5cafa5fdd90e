/*
 * Opens a modal dialog that edits the per-language HTML values of an XmlPropertiesLangContextData
 * plus its default content, using an HTML editor of the kind the caller chooses. Execute stores
 * that editor kind on the new form before ExecuteInternal copies the caller's data, and only an OK
 * close writes the copy back. On Load, one line per language is created in the order read from
 * saved state, and OnStateWrite saves the order the user leaves. The default editor and the data
 * copy stay in step through ContentChanged and DefaultChanged, guarded by _DisableDefaultChange,
 * and OnDispose detaches the line handlers when the form is disposed.
 */
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Interfaces;
using Tortadex.Application;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace EasyWeb.Client.Components.Edits
{
    public partial class FormCtxLanguagesHtmlText : PluginForm
    {
        /// <summary>
        /// Set by Execute before ExecuteInternal runs, then applied to the default editor in
        /// ExecuteInternal and to each line on Load.
        /// </summary>
        private HtmlEditorKind _HtmlEditorKind;
        private bool                               _ReadOnly;
        private XmlPropertiesLangContextData       _LangContextData;
        private readonly List<string>              _Languages = new List<string>();
        private readonly Dictionary<string, EditLangContextTextHtmlLineOfForm> _LangEditLines = new Dictionary<string, EditLangContextTextHtmlLineOfForm>();
        /// <summary>
        /// Above zero only while htmlEditorDetail is pushing its content into _LangContextData;
        /// LangContextData_DefaultChanged does nothing during that time.
        /// </summary>
        private int                                _DisableDefaultChange;
        private string                             _ActiveLanguageContext = string.Empty;
        /// <summary>
        /// Semicolon-separated lowercase codes, highest priority first, as saved by
        /// FormCtxLanguagesHtmlText_OnStateWrite.
        /// </summary>
        private string                             _LangsPriority = string.Empty;


        public FormCtxLanguagesHtmlText()
        {
            InitializeComponent();

            foreach (DataRow dataRow in SharedDataSelectLanguage.Instance.Table.Rows)
            {
                _Languages.Add(Convert.ToString(dataRow["Lang"]));
            }
        }


        /// <summary>
        /// Runs from Dispose whatever the disposing flag is, and unhooks this form's handlers from
        /// every line still in panel_Items. The null check covers panel_Items never having been
        /// assigned.
        /// </summary>
        private void OnDispose(bool disposing)
        {
            if (panel_Items != null)
            {
                foreach (var langLine in panel_Items.Controls.OfType<EditLangContextTextHtmlLineOfForm>())
                {
                    langLine.ValueChanged -= langLine_ValueChanged;
                    langLine.PriorityChangeRequest -= langLine_PriorityChangeRequest;
                }
            }
        }

        // Creates the language controls, for all the languages supported on the system.
        // Adds those lines at the panel with control panel_Items (each name may
        // by a language code or a description).
        private void CreateLanguageControls()
        {
            var languagesPriority = new List<string>();
            var languageNames = new Dictionary<string, string>();

            // A stored priority that is empty yields a single empty entry, which matches no table
            // code and is filtered out below.
            languagesPriority.AddRange(_LangsPriority.Split(';'));

            // Compose list of languages in the priority given by the priority.
            foreach (DataRow dataRow in SharedDataSelectLanguage.Instance.Table.Rows)
            {
                // Lowercased to match the lowercase codes the state writer stores, since Contains
                // is case-sensitive.
                var lang = Convert.ToString(dataRow["Lang"]).ToLower();

                if (!languagesPriority.Contains(lang))
                { 
                    // Append to the priority, as the lowest one.
                    languagesPriority.Add(lang);
                }
                // A duplicate code after lowercasing makes Dictionary.Add throw ArgumentException.
                languageNames.Add(lang, Convert.ToString(dataRow["Name"]));
            }

            // Example: with priority "fr;it" and table rows de, fr, languagesPriority is fr, it,
            // de, and langsList is fr, de, because it has no table row.
            var langsList = new List<string>();
            foreach (var langCode in languagesPriority)
            {
                if (languageNames.ContainsKey(langCode))
                {
                    // Language valid on the system.
                    langsList.Add(langCode);
                }     
                // We ignore the languages not supported on the system.
            }


            int start = 5;
            // Create language lines.
            foreach (var lang in langsList)
            {
                var             langLine = new EditLangContextTextHtmlLineOfForm();

                langLine.ValueChanged += langLine_ValueChanged;
                langLine.PriorityChangeRequest += langLine_PriorityChangeRequest;
                langLine.TabIndex = start++;
                langLine.InitLangContext(_LangContextData, lang, string.Format("{0}  [ {1} ]", languageNames[lang], lang));

                _LangEditLines.Add(lang, langLine);

                langLine.Dock = System.Windows.Forms.DockStyle.Top;
                // Each HTML line gets a fixed height of 200 and the same editor kind as the
                // default editor.
                langLine.Height = 200;
                langLine.EditorKind = _HtmlEditorKind;
                langLine.ReadOnly = _ReadOnly;
                panel_Items.Controls.Add(langLine);
                // BringToFront puts the newest line at index 0, so panel_Items.Controls holds the
                // lines in reverse of langsList, with the lowest priority first.
                langLine.BringToFront();
            }

            htmlEditorDetail.ReadOnly = _ReadOnly;
            btnOk.Enabled = !_ReadOnly;

            htmlEditorDetail.Content = _LangContextData.DefaultValue;
        }


        // Found a line with the language-context wanted to be replaced
        // to a higher or lower order on the list.
        private void langLine_PriorityChangeRequest(EditLangContextTextHtmlLineOfForm aSender, bool aHigher)
        {
            var index = 0;

            foreach (var c in panel_Items.Controls)
            {
                // A higher collection index means a higher priority. Promoting moves the line one
                // index up; demoting a line already at index 0 is refused.
                if (c as System.Windows.Forms.Control == aSender && c as System.Windows.Forms.Control != null)
                { 
                    // Found the corresponding line.
                    if (aHigher)
                    {
                        // Desired to promote the line 1 step up.
                        if (index >= panel_Items.Controls.Count)
                        {
                            // Line already at highest position.
                            break;
                        }
                        // Change 
                        panel_Items.Controls.SetChildIndex(c as System.Windows.Forms.Control, index + 1);

                    }
                    else
                    {
                        // Desired to demote the line 1 step down.
                        if (index <= 0)
                        {
                            // Line already at lowest position.
                            break;
                        }
                        // Change 
                        panel_Items.Controls.SetChildIndex(c as System.Windows.Forms.Control, index - 1);
                    }
                    // Leaves the loop immediately because the collection was just reordered;
                    // RefreshEditLinesStatus still runs afterwards.
                    break;
                }
                ++index;
            }
        
            // Refresh edit lines status, to recknowledge if the controls are first/last, etc..
            RefreshEditLinesStatus();
        }

        
        private void langLine_ValueChanged(EditLangContextTextHtmlLineOfForm aSender)
        {
        }


        private void ExecuteInternal(XmlPropertiesLangContextData aLangContextData, string aActiveLanguageContext, bool readOnly)
        {
            _ReadOnly = readOnly;
            // The dialog edits this copy, so the caller's object changes only on an OK close.
            _LangContextData = new XmlPropertiesLangContextData(aLangContextData.LangDefault);
            _LangContextData.AssignFrom(aLangContextData);
            _ActiveLanguageContext = aActiveLanguageContext;

            // The editor kind is set before ShowDialog, so the default editor is configured before
            // Load builds the lines.
            htmlEditorDetail.EditorKind = _HtmlEditorKind;

            Shown += FormCtxLanguagesHtmlText_Shown;
            // Attached only while the dialog is open; the finally detaches it even if ShowDialog
            // throws.
            _LangContextData.DefaultChanged += LangContextData_DefaultChanged;
            try
            {
                // Show the form to receive the context.
                if (ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Return the received context to the caller.
                    aLangContextData.AssignFrom(_LangContextData);
                }
            }
            finally
            {
                _LangContextData.DefaultChanged -= LangContextData_DefaultChanged;
            }
        }


        private void LangContextData_DefaultChanged(XmlPropertiesLangContextData aSender)
        {
            // When the change came from htmlEditorDetail itself, its content is not assigned back
            // into it.
            if (_DisableDefaultChange == 0)
            {
                htmlEditorDetail.Content = _LangContextData.DefaultValue;
                RefreshEditLinesStatus();
            }
        }


        private void FormCtxLanguagesHtmlText_Shown(object sender, EventArgs e)
        {
            // Focuses the active language's line if it exists; when IsLangAny also accepts the
            // context, the default editor's focus below comes last and wins.
            if (_LangEditLines.ContainsKey(_ActiveLanguageContext))
            {
                _LangEditLines[_ActiveLanguageContext].FocusToTextEdit();
            }

            if (EwUtils.IsLangAny(_ActiveLanguageContext))
            {   // Active default text, we must force focus to the default text editor.
                htmlEditorDetail.FocusEditor();
            }
        }


        /// <summary>
        /// The dialog is created, used once and disposed here; the editor kind must be stored
        /// before ExecuteInternal reads it.
        /// </summary>
        public static void Execute(XmlPropertiesLangContextData aLangContextData, string aActiveLanguageContext, HtmlEditorKind aHtmlEditorKind, bool readOnly)
        {
            using (var dialog = new FormCtxLanguagesHtmlText())
            {
                dialog._HtmlEditorKind = aHtmlEditorKind;
                dialog.ExecuteInternal(aLangContextData, aActiveLanguageContext, readOnly);
            }
        }


        private void htmlEditorDetail_OnContentChanged(ITextContentEditor sender)
        {
            // The guard stays raised while the content is stored and the lines are refreshed; the
            // finally restores it even on an exception.
            _DisableDefaultChange++;
            try
            {
                _LangContextData.SetDefaultValue(htmlEditorDetail.Content);
                RefreshEditLinesStatus();
            }
            finally
            {
                _DisableDefaultChange--;
            }
        }


        // Refresh edit lines status, to recknowledge if the controls are first/last, etc..
        private void RefreshEditLinesStatus()
        {
            var             index = 0;
            EditLangContextTextHtmlLineOfForm firstControl = null;

            // OfType yields only the line controls, in collection order from lowest to highest
            // priority. Unlike the plain-text form, the lines are not asked to refresh their
            // status here.
            foreach (var lc in panel_Items.Controls.OfType<EditLangContextTextHtmlLineOfForm>())
            {
                firstControl = lc;
                lc.IsLast = (index == 0);
                lc.IsFirst = false;

                // Reverses the tab order against collection order. For example, three lines at
                // indexes 0, 1 and 2 get TabIndex 3, 2 and 1, so the highest-priority line is
                // tabbed to first.
                lc.TabIndex = panel_Items.Controls.Count - index;

                ++index;
            }
            if (firstControl != null)
            {
                // The last line visited has the highest priority.
                firstControl.IsFirst = true;
            }
        }


        private void FormCtxLanguagesHtmlText_OnStateWrite(StateReadWriteEventArgs e)
        {
            var langsOrder = new List<string>();

            foreach (var c in panel_Items.Controls)
            {
                var lc = c as System.Windows.Forms.Control as EditLangContextTextHtmlLineOfForm;
                if (lc != null)
                {
                    langsOrder.Add(lc.LanguageContext.ToLower());
                }
            }

            // Turns the lowest-first collection order into the highest-first string that
            // CreateLanguageControls expects.
            langsOrder.Reverse();

            e.StateReadWrite.Write("languages", "priority", String.Join(";", langsOrder.ToArray()));
        }
        
        
        private void FormCtxLanguagesHtmlText_OnStateRead(StateReadWriteEventArgs e)
        {
            // Only stored; it is used when the lines are built on Load.
            _LangsPriority = e.StateReadWrite.ReadString("languages", "priority", String.Empty);
        }


        private void FormCtxLanguagesHtmlText_Load(object sender, EventArgs e)
        {
            CreateLanguageControls();
        }


        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            var keysArgs = new System.Windows.Forms.KeyEventArgs(keyData);

            // Ctrl+S without Shift or Alt closes as OK, the same way btnOk_Click does; returning
            // true consumes the key.
            if (keysArgs.KeyCode == System.Windows.Forms.Keys.S && !keysArgs.Shift && keysArgs.Control && !keysArgs.Alt)
            {   
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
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

            // Runs before base.Dispose, while panel_Items and its lines can still be reached.
            OnDispose(disposing);

            base.Dispose(disposing);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The form has no AcceptButton and btnOk carries no DialogResult, so this handler sets
            // OK itself before closing.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
