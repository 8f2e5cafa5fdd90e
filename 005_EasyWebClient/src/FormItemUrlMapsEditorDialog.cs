/*
 * Shows one URL path per language for a single item and saves the edited paths. Execute stores the
 * object identifier and start language, and LoadData seeds a row per language from the shared
 * language table (or only the start language), then fills paths from the query by matching Lang.
 * SelectStartLanguage then focuses a row. OK passes every row to Project.Instance.SetUrlMapsPath
 * and keeps the dialog open if any call reports an existing path. While typing, the mask handler
 * runs the resulting text through UrlUtils.GetUrlAutoIdentifierLike and narrows the insertion to
 * match.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms.DevExpress;


namespace EasyWeb.Client
{
    public partial class FormItemUrlMapsEditorDialog
        : Tortadex.Application.PluginForm
    {
        /// <summary>
        /// Language code passed to Execute; any value whose length is not 2 is replaced by
        /// Project.Instance.LangDefault in both LoadData and SelectStartLanguage.
        /// </summary>
        private string _LanguageContextStart = string.Empty;
        /// <summary>
        /// When true, LoadData seeds only the language equal to the start language, ignoring case.
        /// </summary>
        private bool _OneLanguageOnly = false;
        private string _EwObjectIdentifier;

        /// <summary>
        /// Lets the Shown handler open the cell editor only on the first showing.
        /// </summary>
        private bool _FirstShow = true;

        public FormItemUrlMapsEditorDialog()
        {
            InitializeComponent();
        }

        public static bool ExecuteUrlMapDialogForOnlyOneLanguage(IProjectTreeNode aProjectTreeNode, string aLangContext)
        {
            using (FormItemUrlMapsEditorDialog aDlg = new FormItemUrlMapsEditorDialog())
            {
                // Set before Execute, because LoadData reads it while building the rows.
                aDlg._OneLanguageOnly = true;
                return aDlg.Execute(EwObjectIdentifier.GetEwItemObjectIdentifier(aProjectTreeNode.GuidItem), aLangContext, aProjectTreeNode.NameWithPath);
            }
        }


        public static bool ExecuteUrlMapDialog(IProjectTreeNode aProjectTreeNode, string aLangContext)
        {
            using (FormItemUrlMapsEditorDialog aDlg = new FormItemUrlMapsEditorDialog())
            {
                return aDlg.Execute(EwObjectIdentifier.GetEwItemObjectIdentifier(aProjectTreeNode.GuidItem), aLangContext, aProjectTreeNode.NameWithPath);
            }
        }

        /// <summary>
        /// The order matters: LoadData needs the identifier and start language, and
        /// SelectStartLanguage needs the rows it loads. Returns true only when btnOk_Click ended
        /// with DialogResult.OK.
        /// </summary>
        public bool Execute(string aEwObjectIdentifier, string aLangContext, string aTitle)
        {
            _EwObjectIdentifier = aEwObjectIdentifier;
            _LanguageContextStart = aLangContext;
            labelProjectItem.Text = aTitle;
            LoadData();
            SelectStartLanguage();
            gridControl.Focus();
            gridViewMain.FocusedColumn = colUrlPath;
            var aRes = this.ShowDialog();
            return (aRes == DialogResult.OK);
        }

        /// <summary>
        /// Scans the view's rows, which are sorted by Lang ascending, and focuses the first exact,
        /// case-sensitive match. For example, with "en" and rows "cs", "de", "en", row 2 gets
        /// focus; with no match, the first row does.
        /// </summary>
        private void SelectStartLanguage()
        {
            var aLng = _LanguageContextStart;
            if (aLng.Length != 2)
                aLng = Project.Instance.LangDefault;
            for (int i = 0; i < gridViewMain.DataRowCount; i++)
            {
                var aDR = gridViewMain.GetDataRow(i);
                var aLang = Convert.ToString(aDR["Lang"]);
                if (aLang == aLng)
                {
                    gridViewMain.SelectRow(i);
                    gridViewMain.FocusedRowHandle = i;
                    return;
                }
            }
            gridViewMain.MoveFirst();
        }

        private void LoadData()
        {            
            var aLng = _LanguageContextStart;
            if (aLng.Length != 2)
                aLng = Project.Instance.LangDefault;
            // Called before the shared language table is read.
            SharedDataSelectLanguage.Instance.DataControler.UseDataNow();
            tableUrlMaps.BeginLoadData();
            try
            {
                tableUrlMaps.Clear();
                foreach (DataRow aDataRowLang in SharedDataSelectLanguage.Instance.Table.Rows)
                {
                    string aLang = Convert.ToString(aDataRowLang["Lang"]);
                    // With _OneLanguageOnly false every language gets a row; with it true, only
                    // the row whose Lang matches the start language.
                    if (!_OneLanguageOnly || (_OneLanguageOnly && String.Equals(aLng, aLang, StringComparison.OrdinalIgnoreCase)))
                    {
                        DataRow aSetupRow = tableUrlMaps.NewRow();
                        aSetupRow["Lang"] = aLang;
                        aSetupRow["UrlPath"] = string.Empty;
                        tableUrlMaps.Rows.Add(aSetupRow);
                    }
                }
                qxQueryGrid.Params["ObjectIdentifier"] = _EwObjectIdentifier;
                using (IDataReader aR = qxQueryGrid.ExecuteReader())
                {
                    while (aR.Read())
                    {
                        // Each query record overwrites UrlPath on every seeded row with the same
                        // Lang. Records for languages without a row are ignored, and rows without
                        // a record keep the empty string.
                        foreach (DataRow aDataRowLang in tableUrlMaps.Rows)
                        {
                            if ((Convert.ToString(aDataRowLang["Lang"]) == Convert.ToString(aR["Lang"])))
                            {
                                aDataRowLang["UrlPath"] = Convert.ToString(aR["UrlPath"]);
                            }
                            
                        }
                    }
                }
                // Marks the loaded rows as unchanged, so only the user's edits count as
                // modifications.
                tableUrlMaps.AcceptChanges();
            }
            finally
            {
                tableUrlMaps.EndLoadData();
            }
            // Resetting the data source to null first makes the grid bind again to the refilled
            // table.
            gridControl.DataSource = null;
            gridControl.DataSource = tableUrlMaps;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            //update maps
            List<Tuple<string, string>> aMapsErrors = new List<Tuple<string, string>>();
            foreach (DataRow aDataRowLang in tableUrlMaps.Rows)
            {
                // LoadData puts a string into both columns of each row, which these casts read.
                string aPath = (string)aDataRowLang["UrlPath"];                
                string aLangD = (string)aDataRowLang["Lang"];

                // Every row is saved, unchanged and empty ones too. A true result means the path
                // already exists, and that language and path are gathered for one message.
                if (Project.Instance.SetUrlMapsPath(_EwObjectIdentifier, aLangD, aPath))
                    aMapsErrors.Add(new Tuple<string, string>(aLangD, aPath));
            }

            //is some error?
            if (aMapsErrors.Count > 0)
            {
                //create error massage for user and show error...
                if (aMapsErrors.Count == 1)
                {
                    var aError = aMapsErrors[0];
                    string aMessage = String.Format(Properties.Resources.FormItemUrlMapsEditorDialog_UrlPathsExistAlreadyErrorMessageFormatString, aError.Item1, aError.Item2);
                    ErrorHandlingManager.ShowMessageBox(aMessage);
                }
                else
                {
                    // The list starts with two line breaks so that it sits below the main message,
                    // one line per language and path.
                    StringBuilder aErrorsMessage = new StringBuilder(Environment.NewLine + (Environment.NewLine));
                    foreach (var aErrorItem in aMapsErrors)
                    {
                        aErrorsMessage.AppendLine(String.Format(Properties.Resources.FormItemUrlMapsEditorDialog_UrlPathExistAlreadyErrorItemMessage_FormatString, aErrorItem.Item1, aErrorItem.Item2));
                    }
                    string aMessage = Properties.Resources.FormItemUrlMapsEditorDialog_UrlPathsExistAlreadyErrorMainMessage + aErrorsMessage;
                    ErrorHandlingManager.ShowMessageBox(aMessage);
                }
                // None keeps the dialog open for corrections. SetUrlMapsPath has already been
                // called for every row, including those without an error.
                DialogResult = DialogResult.None;
                return;
            }
            DialogResult = DialogResult.OK;
        }


        private void FormItemUrlMapsEditorDialog_Load(object sender, EventArgs e)
        {
        }

        private void FormItemUrlMapsEditorDialog_Shown(object sender, EventArgs e)
        {
            if (_FirstShow)
            {
                // Opens the editor on the focused cell; Execute focused the UrlPath column.
                this.gridViewMain.ShowEditor();
                _FirstShow = false;
            }
        }


        /// <summary>
        /// Builds the text as it would look once the insertion replaces the selection. If filtering
        /// changes that text, ea.Insertion is cut down to the filtered text minus the untouched
        /// left and right parts.
        /// </summary>
        private void MaskEditUrlTextOnMaskEditTextHandling(object sender, EventArgsText ea)
        {
            //get current state
            var aCursorPosition = ea.CurrentState.CursorPosition;
            var aSelectionAnchor = ea.CurrentState.SelectionAnchor;
            var aText = StringUtils.SafeToString(ea.CurrentState.EditText);

            string aTextWithNewInsertion;
            if (aText.Length > 0)
            {
                // The current text is sliced as shown in the editor, so the cursor and anchor
                // index it directly.
                var aPrefixStr = aText.Substring(0, Math.Min(aCursorPosition, aSelectionAnchor));
                // Everything right of the selection stays; the cursor and anchor may be in either
                // order.
                var aRightStr = aText.Substring(Math.Max(aCursorPosition, aSelectionAnchor));
                aCursorPosition = aPrefixStr.Length;
                // From here on, aSelectionAnchor holds the length of the right part, not a
                // position.
                aSelectionAnchor = aRightStr.Length;
                aTextWithNewInsertion = aPrefixStr + ea.Insertion + aRightStr;
            }
            else
            {
                // With empty text, nothing is kept, and the cursor and anchor keep their incoming
                // values.
                aTextWithNewInsertion = StringUtils.SafeToString(ea.Insertion);
            }


            //filter new text
            
            var aFilteredStr = UrlUtils.GetUrlAutoIdentifierLike(aTextWithNewInsertion);

            //correct insertion
            if (!String.Equals(aTextWithNewInsertion, aFilteredStr, StringComparison.InvariantCulture))
            {
                // Example: text "abc" with "b" selected gives prefix "a" (1) and right "c" (1);
                // inserting "X Y" yields "aX Yc". If the filter returns a string of length L, the
                // insertion becomes its L − 2 middle characters starting at index 1.
                ea.Insertion = aFilteredStr.Substring(aCursorPosition, aFilteredStr.Length - (aSelectionAnchor + aCursorPosition));
            }
        }
    }
}
