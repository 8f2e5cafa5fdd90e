/*
 * Opens a modal dialog that edits the per-language values of an XmlPropertiesLangContextData
 * together with its default text. Execute creates the form, and ExecuteInternal works on a copy of
 * the caller's data, writing it back only when the dialog closes with OK. On Load, one line
 * control is built per language from the shared language table, in the order given by the priority
 * string that OnStateRead loads and OnStateWrite saves. The default editor and the data copy stay
 * in step through the DefaultChanged event, and _DisableDefaultChange stops the editor from being
 * rewritten while it is the source of the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Interfaces;
using Tortadex.Application;


namespace EasyWeb.Client.Components.Edits
{
    // Singleline or multiline text editor
    public partial class FormCtxLanguages : PluginForm
    {
        private bool                               _ReadOnly;
        private XmlPropertiesLangContextData       _LangContextData;
        private readonly List<string>              _Languages = new List<string>();
        /// <summary>
        /// Maps each lowercase language code to its line control, so the line of the active
        /// language can be found and focused when the form is shown.
        /// </summary>
        private readonly Dictionary<string, EditLangContextLineOfForm> _LangEditLines = new Dictionary<string, EditLangContextLineOfForm>();
        /// <summary>
        /// Reentrancy counter: it is above zero only while edit_Text is pushing its text into
        /// _LangContextData, and LangContextData_DefaultChanged leaves the editor alone during that
        /// time.
        /// </summary>
        private int                                _DisableDefaultChange;
        private string                             _ActiveLanguageContext = string.Empty;
        private int                                _MaxLength;
        /// <summary>
        /// Semicolon-separated lowercase codes, highest priority first, in the format written by
        /// FormCtxLanguages_OnStateWrite; it stays empty until state is read.
        /// </summary>
        private string                             _LangsPriority = string.Empty;


        protected FormCtxLanguages()
        {
            InitializeComponent();

            // Collects the Lang column of every row of the shared language table as it stands,
            // without lowercasing.
            foreach (DataRow dataRow in SharedDataSelectLanguage.Instance.Table.Rows)
            {
                _Languages.Add(Convert.ToString(dataRow["Lang"]));
            }
        }


        private void ExecuteInternal(XmlPropertiesLangContextData aLangContextData, string aActiveLanguageContext, int maxLength, bool readOnly)
        {
            _MaxLength = maxLength;
            edit_Text.Properties.MaxLength = _MaxLength;
            _ReadOnly = readOnly;

            // Works on a private copy built from the same LangDefault, so Cancel or closing the
            // window leaves the caller's data untouched.
            _LangContextData = new XmlPropertiesLangContextData(aLangContextData.LangDefault);
            _LangContextData.AssignFrom(aLangContextData);
            _ActiveLanguageContext = aActiveLanguageContext;

            Shown += FormCtxLanguages_Shown;
            // Subscribed only for the lifetime of the modal loop; the finally below detaches it
            // even if ShowDialog throws.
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


        // Creates the language controls, for all the languages supported on the system.
        // Adds those lines at the panel with control panel_Items (each name may
        // by a language code or a description).
        private void CreateLanguageControls()
        {
            var languagesPriority = new List<string>();
            var languageNames = new Dictionary<string, string>();

            // An empty stored priority splits into one empty entry; no table row has that code, so
            // the filter below drops it.
            languagesPriority.AddRange(_LangsPriority.Split(';'));

            // Compose list of languages in the priority given by the priority.
            foreach (DataRow dataRow in SharedDataSelectLanguage.Instance.Table.Rows)
            {
                // Codes are lowercased so they match the lowercase codes stored by OnStateWrite,
                // because List.Contains compares case-sensitively.
                var lang = Convert.ToString(dataRow["Lang"]).ToLower();

                if (!languagesPriority.Contains(lang))
                { 
                    // Append to the priority, as the lowest one.
                    languagesPriority.Add(lang);
                }
                // Dictionary.Add throws ArgumentException if two rows have the same code after
                // lowercasing.
                languageNames.Add(lang, Convert.ToString(dataRow["Name"]));
            }

            // Example: with priority "de;xx;en" and table rows en, fr, de, languagesPriority is
            // de, xx, en, fr, and langsList keeps de, en, fr, because xx has no table row and fr
            // was appended last.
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
                var             langLine = new EditLangContextLineOfForm(_MaxLength);

                langLine.ValueChanged += langLine_ValueChanged;
                langLine.PriorityChangeRequest += langLine_PriorityChangeRequest;
                langLine.TabIndex = start++;
                // The caption shows the language name followed by its code in brackets.
                langLine.InitLangContext(_LangContextData, lang, string.Format("{0}  [ {1} ]", languageNames[lang], lang));

                _LangEditLines.Add(lang, langLine);

                langLine.Dock = System.Windows.Forms.DockStyle.Top;

                langLine.ReadOnly = _ReadOnly;
                panel_Items.Controls.Add(langLine);
                // BringToFront moves each new line to index 0 of panel_Items.Controls, so the
                // collection ends up in the reverse of langsList: index 0 holds the
                // lowest-priority line and the last index holds the highest. The reordering,
                // status and state-saving code all rely on this.
                langLine.BringToFront();
            }

            edit_Text.Properties.ReadOnly = _ReadOnly;
            btnOk.Enabled = !_ReadOnly;

            edit_Text.Text = _LangContextData.DefaultValue;
        }


        // Found a line with the language-context wanted to be replaced
        // to a higher or lower order on the list.
        private void langLine_PriorityChangeRequest(EditLangContextLineOfForm aSender, bool aHigher)
        {
            var index = 0;

            foreach (var c in panel_Items.Controls)
            {
                // Index is the line's position in panel_Items.Controls, where a higher index means
                // a higher priority. Promoting a line at index 1 of 3 moves it to index 2;
                // demoting a line at index 0 stops, because it is already the lowest.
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
                    // Stops enumerating right after SetChildIndex, because the collection has just
                    // been reordered; the status refresh below still runs after either break.
                    break;
                }
                ++index;
            }
        
            // Refresh edit lines status, to recknowledge if the controls are first/last, etc..
            RefreshEditLinesStatus();
        }


        private void langLine_ValueChanged(EditLangContextLineOfForm aSender)
        {
            // Any value change in a line refreshes the first/last flags and status of every line.
            RefreshEditLinesStatus();
        }


        private void LangContextData_DefaultChanged(XmlPropertiesLangContextData aSender)
        {
            // This is skipped while edit_Text_EditValueChanged is setting the default itself, so
            // the text being typed is not assigned back into the same editor.
            if (_DisableDefaultChange == 0)
            {
                edit_Text.Text = _LangContextData.DefaultValue;
                RefreshEditLinesStatus();
            }
        }


        private void FormCtxLanguages_Shown(object sender, EventArgs e)
        {
            // Focuses the active language's line if one exists. If IsLangAny also accepts the
            // active context, the default editor's Focus below runs last and wins.
            if (_LangEditLines.ContainsKey(_ActiveLanguageContext))
            {
                _LangEditLines[_ActiveLanguageContext].FocusToTextEdit();
            }

            if (EwUtils.IsLangAny(_ActiveLanguageContext))
            {   // Active default text, we must force focus to the default text editor.
                edit_Text.Focus();
            }
        }


        /// <summary>
        /// The dialog is disposed when this returns, and aLangContextData changes only if the user
        /// confirmed with OK.
        /// </summary>
        public static void Execute(XmlPropertiesLangContextData aLangContextData, string aActiveLanguageContext, int maxLength, bool readOnly)
        {
            using (var dialog = new FormCtxLanguages())
            {
                dialog.ExecuteInternal(aLangContextData, aActiveLanguageContext, maxLength, readOnly);
            }
        }

        private void edit_Text_EditValueChanged(object sender, EventArgs e)
        {
            // Raises the guard while the new default goes into _LangContextData; the finally
            // lowers it again even if SetDefaultValue throws.
            _DisableDefaultChange++;
            try
            { 
                _LangContextData.SetDefaultValue(Convert.ToString(edit_Text.EditValue));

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
            EditLangContextLineOfForm firstControl = null;

            foreach (var c in panel_Items.Controls)
            {
                // Walks the collection from lowest to highest priority: the line at index 0 gets
                // IsLast, and the last one visited becomes firstControl.
                var lc = c as System.Windows.Forms.Control as EditLangContextLineOfForm;
                if (lc != null)
                {
                    firstControl = lc;
                    lc.IsLast = (index == 0);
                    lc.IsFirst = false;
                    lc.RefreshStatus();

                    // Tab order runs from highest to lowest priority. For example, with three
                    // lines and nothing else in panel_Items, indexes 0, 1 and 2 get TabIndex 3, 2
                    // and 1.
                    lc.TabIndex = panel_Items.Controls.Count - index;

                    ++index;
                }
            }
            if (firstControl != null)
            {
                firstControl.IsFirst = true;
                // Called again because IsFirst changed after the loop had already refreshed this
                // line.
                firstControl.RefreshStatus();
            }
        }


        private void FormCtxLanguages_OnStateWrite(StateReadWriteEventArgs e)
        {
            var langsOrder = new List<string>();

            foreach (var c in panel_Items.Controls)
            {
                var lc = c as System.Windows.Forms.Control as EditLangContextLineOfForm;
                if (lc != null)
                {
                    langsOrder.Add(lc.LanguageContext.ToLower());
                }
            }

            // Reversed because collection order runs from lowest to highest priority; the result
            // is the highest-first list that CreateLanguageControls reads back.
            langsOrder.Reverse();

            e.StateReadWrite.Write("languages", "priority", String.Join(";", langsOrder.ToArray()));
        }
        
        
        private void FormCtxLanguages_OnStateRead(StateReadWriteEventArgs e)
        {
            // The list is only stored here; it takes effect when CreateLanguageControls runs on
            // Load.
            _LangsPriority = e.StateReadWrite.ReadString("languages", "priority", String.Empty);
        }


        private void FormCtxLanguages_Load(object sender, EventArgs e)
        {
            CreateLanguageControls();
        }


        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            var keysArgs = new System.Windows.Forms.KeyEventArgs(keyData);

            // Ctrl+S with neither Shift nor Alt closes the dialog as OK; returning true stops
            // further processing of the key.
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
            base.Dispose(disposing);
        }
    }
}
